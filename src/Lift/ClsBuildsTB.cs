/*
 * Manages the tree of build locations. Each Builds row holds a full path such as A\B\C, and a
 * TreeView shows one node per path segment. AllDTbuilds is the shared in-memory copy: LoadAllData
 * fills it, and the add, rename and import paths pass it to ClsBuilds so the cache stays in step
 * with the database. RBMnu_Click dispatches a context-menu item by its numeric Tag to add a
 * sibling, add a child, rename, delete, export or import. Node FullPath values are compared with
 * stored keys, so the TreeView's path separator must be the backslash used in the keys.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data;
using System.Drawing;
namespace Lift
{
    class ClsBuildsTB
    {
      
        /// <summary>
        /// Starts with no columns. Until LoadAllData has run, ClsBuilds.AddNew writes to the
        /// database but skips adding the row here.
        /// </summary>
        public static DataTable AllDTbuilds = new DataTable();
        public static DataTable LoadAllData(IWin32Window Owner)
        {
             string Err = "";

             // Ordering by KeyValue puts a parent path such as A before A\B, which ShowTrees needs
             // in order to find the parent node when it adds a child.
             string sCmd = "select * from Builds order by KeyValue";
	        AllDTbuilds  = ClsDataBase.LoadData(Owner, sCmd, 0, ref Err);
	     return AllDTbuilds;
        }
     /// <summary>
     ///按树列对象的节点内容，树列重新显示
     /// </summary>
     /// <param name="TV"></param>
        public static void ShowTrees(TreeView TV, DataTable table)
        {
            string sBuild = "";
        
            // Rebuilds the tree from column 0 of table. A key without a backslash becomes a root
            // node. For a deeper key, each segment is added under the node whose FullPath equals
            // the text before it, unless that node already has a child with the same key. A
            // segment whose parent node is not in the tree yet adds nothing, so rows must arrive
            // parents first.
            TV.Nodes.Clear();
            for (int j = 0; j < table.Rows.Count; j++)
            {
             sBuild =   table.Rows[j][0].ToString();
             int vPath=  sBuild.IndexOf('\\');
             int COUNT = 0;
             if (vPath < 0)
             {
                 TV.Nodes.Add(sBuild, sBuild);
                 continue;
             }
              string FullPath = "";
              string KeyValue = "";
              bool bSeek = false;
              
               
              // A key that starts with a backslash gives vPath 0, so the loop is skipped and the
              // row adds nothing. Example A\B\C: the first pass has vPath 1, FullPath A and
              // KeyValue B, added under root A; the second pass has vPath 3, FullPath A\B and
              // KeyValue C, found through SeekNode under A.
              while (vPath > 0)
              {
              int vPath1 = sBuild.IndexOf('\\',vPath+1);

              FullPath = sBuild.Substring(0, vPath);
              if (vPath1 < 0)
              {
                  KeyValue = sBuild.Substring(vPath + 1);
                  
              }
              else
              {
                  KeyValue = sBuild.Substring(vPath + 1, vPath1-vPath-1);
              }
                  
              foreach (TreeNode T in TV.Nodes) 
              {
              // At the first level only a root node can be the parent; deeper levels search each
              // root's subtree with SeekNode.
              if (COUNT > 0)
              {
                  bSeek= SeekNode(T, FullPath, KeyValue);
              }
                  else
                  {
                      if (T.FullPath == FullPath && T.Nodes.IndexOfKey(KeyValue) < 0)
                      {
                          T.Nodes.Add(KeyValue, KeyValue );
                          break;
                      }
                  }
                 
                
              if (bSeek)
                  break;
              }
              // vPath1 below zero means the last segment has just been handled.
              if (vPath1 < 0)
              {
                  break;
              }
             vPath =vPath1;
             COUNT++;
              }
            }
        }
     #region

        /// <summary>
        /// Walks Tn's descendants depth first and adds skey under the first one whose FullPath is
        /// sPath and that lacks that key. It returns true only when the match is a direct child of
        /// Tn. A match reached through the recursive call still adds the node but reports false, so
        /// ShowTrees goes on through the remaining roots.
        /// </summary>
        static private bool SeekNode(TreeNode Tn, string sPath,string skey)
        {
            if (Tn.Nodes.Count == 0)
                return false;
            foreach (TreeNode Tv in Tn.Nodes)
            {
                if (Tv.FullPath == sPath && Tv.Nodes.IndexOfKey(skey) < 0)
                {
                    Tv.Nodes.Add(skey, skey);
                    return true;
                }
                SeekNode(Tv, sPath, skey);
            }
            return false;
        }

#endregion
        public static void DeleteNodes( IWin32Window Owner,TreeView TV)
        {
           
             // Deletes the selected node's row and every row under it. The LIKE pattern is the
             // node path plus a backslash and %, and LikeText keeps any % _ ! in the path literal.
             // The node is removed from the tree, and AllDTbuilds reloaded, only when the delete
             // succeeded.
             TreeNode Nd= TV.SelectedNode ;
            if (Nd != null)
            {
               string iCmd = "delete from Builds  where KeyValue like'"+ ClsBuilds.LikeText(Nd.FullPath)+"\\%' escape '!' or KeyValue ='"+ ClsBuilds.SqlText(Nd.FullPath) + "'";
                string iErr = "";
		        iErr = ClsDataBase.ModifyData(Owner, iCmd, 0,CommandType.Text ,null);
		        if(iErr=="")
		        {
                     Nd.Remove();
                     LoadAllData(Owner);
		        }

            }
        }
        public static void AddNodes(TreeView TV,IWin32Window owner)
        {
           
            // Adds a node at the selected node's level. It becomes a root when nothing or a root
            // is selected; otherwise it becomes a sibling under the same parent, stored with the
            // parent's FullPath, a backslash and the name as its key.
            TreeNode Nd = TV.SelectedNode;
             string s = InputBox.ShowInputBox(clsmain.SysInfo[176],clsmain.SysInfo[177],"",owner);
            // The name is trimmed and passed through clsmain.ToDBC; an empty result ends the
            // method without changes.
            s = s.Trim();
            s = clsmain.ToDBC(s);
             if (s == "")
                 return;
             bool bExe = false;
             ClsBuilds cBuilds = new ClsBuilds();
            if (Nd != null)
            {
                TreeNode Pnd = Nd.Parent  ;
                // A name already present at the target level sets bExe, which shows the repeat
                // message at the end instead of calling AddNew.
                if (Pnd == null)
                {
                    if (TV.Nodes.IndexOfKey(s) < 0)
                    {
                        cBuilds.KeyValue = s;
                        // AddNew also checks the database and inserts into AllDTbuilds; the tree
                        // node is added only when it returns no error.
                        string er = cBuilds.AddNew(owner, ref AllDTbuilds);
                        if (er == "")
                        {
                            TV.Nodes.Add(s, s);
                        }
                        else
                        {
                            FrmNotice.ShowMe(owner, er, Color.Red);
                        }
                    }
                    else
                    {
                       bExe= true;
                    }
                   

                }
                else
                {
                    if (Pnd.Nodes.IndexOfKey(s) < 0)
                    {
                        cBuilds.KeyValue = Pnd.FullPath + "\\" + s;
                       string er = cBuilds.AddNew(owner, ref AllDTbuilds);
                       if (er == "")
                       {
                           Pnd.Nodes.Add(s, s);
                       }
                       else
                       {
                           FrmNotice.ShowMe(owner, er, Color.Red);
                       }
                        
                    }
                    
                    else
                    {
                       bExe= true;
                    }
                }
             }
            else
            {
                int isel=0;
               isel=TV.Nodes.IndexOfKey(s);
               if (isel < 0)
               {
                   cBuilds.KeyValue = s;
                   string er = cBuilds.AddNew(owner, ref AllDTbuilds);
                   if (er == "")
                   {
                       TV.Nodes.Add(s, s);
                   }
                   else
                   {
                       FrmNotice.ShowMe(owner, er, Color.Red);
                   }
               }
               else
               {
                 bExe= true;
               }
           
             }
            if (bExe)
            {
                FrmNotice.ShowMe(owner, clsmain.SysInfo[179] + s + clsmain.SysInfo[180], Color.Red);
            }
        }
        public static void AddCNodes(TreeView TV, IWin32Window owner)
        {

           // Adds a child under the selected node, keyed by its FullPath, a backslash and the
           // name; nothing happens when no node is selected. A name already used by one of its
           // children is reported without calling AddNew.
           TreeNode Nd = TV.SelectedNode;
              if (Nd!= null)
               {
                string s = InputBox.ShowInputBox(clsmain.SysInfo[176],clsmain.SysInfo[178],"",owner);
                s = s.Trim();
                s =clsmain.   ToDBC(s);
                if (s == "")
                    return;
                if (Nd.Nodes.IndexOfKey(s) < 0)
                {
                    ClsBuilds cbuilds = new ClsBuilds();
                    cbuilds.KeyValue = Nd.FullPath + "\\" + s;
                   string er = cbuilds.AddNew(owner, ref AllDTbuilds);
                   if (er == "")
                   {
                       Nd.Nodes.Add(s, s);
                   }
                   else
                   {
                       FrmNotice.ShowMe(owner, er, Color.Red);
                   }
                }
                else
                {
                    FrmNotice.ShowMe(owner, clsmain.SysInfo[179] + s + clsmain.SysInfo[180], Color.Red);
                }
               
            }

        }
        public static void ModifyNodes(TreeView TV, IWin32Window owner)
        {
            // Renames the selected node together with every stored key below it, because each row
            // holds its full path.
            TreeNode Nd = TV.SelectedNode;
            string Err = "";
            if (Nd != null)
            {
                string sKey = Nd.FullPath;
                string sUpdatekey = "";
                string sNewName = InputBox.ShowInputBox(clsmain.SysInfo[181] + Nd.Text+"\"",clsmain.SysInfo[182], Nd.Text,owner).Trim();
                
                try
                {
                     if (sNewName != "")
                    {
                        ClsBuilds cbuilds = new ClsBuilds();
                        cbuilds.KeyValue = sKey;
                //循环遍历、集中修改构建名字
                string sNewPath = (Nd.Parent == null ? "" : Nd.Parent.FullPath + "\\") + sNewName;
                // sNewPath keeps the parent prefix, so renaming B in A\B to X gives A\X, while a
                // root's new path is the name alone. i is the old key's length, used to cut the
                // old prefix off each row.
                int i = sKey.Length;
                // An unchanged path leaves everything as it is.
                if (sKey != sNewPath)
                {
                        // Refuses the rename when the new path or anything under it already exists
                        // in the database.
                        string ICmd = "select KeyValue from Builds where KeyValue='" + ClsBuilds.SqlText(sNewPath) + "' or KeyValue like'" + ClsBuilds.LikeText(sNewPath) + "\\%' escape '!'";
                        if (ClsDataBase.CheckExsit(owner, ICmd, ref Err))
                        {
                            FrmNotice.ShowMe(owner, clsmain.SysInfo[179] + sNewPath + clsmain.SysInfo[180], Color.Red);
                            return;
                        }
                        ICmd = "select KeyValue from Builds where KeyValue='" + ClsBuilds.SqlText(sKey) + "' or KeyValue like'" + ClsBuilds.LikeText(sKey) + "\\%' escape '!'";
                        // Loads the node's own row and all rows beneath it from the database, not
                        // from AllDTbuilds.
                        DataTable TB = ClsDataBase.LoadData(owner, ICmd,0, ref Err);

                        for (int j = 0; j < TB.Rows.Count; j++)
                        {
                            cbuilds.KeyValue = TB.Rows[j][0].ToString();
                            // With old key A\B (i = 3) and new path A\X, row A\B\C becomes A\X
                            // plus \C, which is A\X\C. UpdateMe renames each row in the database
                            // and in AllDTbuilds.
                            sUpdatekey = sNewPath + cbuilds.KeyValue.Substring(i);
                            Err = cbuilds.UpdateMe(owner, ref AllDTbuilds, sUpdatekey);
                            // The loop stops at the first error; rows already renamed stay
                            // renamed, and the node text is left unchanged.
                            if (Err != "")
                            {
                                FrmNotice.ShowMe(owner, Err, Color.Red);
                                return;
                            }
                        }
                        Nd.Text = sNewName;
                    
                }
                    }

            }
            catch (Exception Exc)
            {
                FrmNotice.ShowMe(owner, Exc.Message, Color.Red);
            }
            }
      }

        /// <summary>
        /// The sender must be a ToolStripMenuItem whose Tag parses as an integer. Tag 0 adds a
        /// sibling, 1 adds a child, 2 renames, 3 deletes, 4 exports and 5 imports; any other value
        /// does nothing. The item stays disabled while the action runs.
        /// </summary>
        public static void RBMnu_Click(object sender, EventArgs e, TreeView TV, IWin32Window Owner)
        {
            ToolStripMenuItem MnuItem =(ToolStripMenuItem ) sender;
            int Tag = int.Parse(MnuItem.Tag.ToString());
            MnuItem.Enabled = false;
            switch (Tag)
            {
                case 0:
                    AddNodes(TV, Owner);
                    break;
                 
                case 1:
                    AddCNodes(TV, Owner);
                    break;
                case 2:
                    ModifyNodes(TV, Owner);
                    break;
                case 3:
                    DeleteNodes( Owner,TV);
                    break;
                case 5:
                    // After an import the cache is reloaded from the database and the whole tree
                    // is rebuilt from it.
                    ImportDT(Owner);
                    LoadAllData(Owner);
                    ShowTrees(TV, AllDTbuilds);
                    break;
                case 4:
                    ExportExcel(Owner, AllDTbuilds);
                    break;
                
            }
            MnuItem.Enabled = true;

        }

        /// <summary>
        /// 将构建中心记录导出到Excel
        /// </summary>
        /// <param name="Owner"></param>
        /// <param name="ExportDT"></param>
        /// <returns></returns>
        public static bool ExportExcel(IWin32Window Owner, DataTable ExportDT)
        {
            try
            {
                // Copies column 0 of each row into a one-column string table headed by
                // SysInfo[136] and passes it to ClsExImPort.SaveExcel; any exception makes the
                // method return false.
                DataTable TB = new DataTable();
                TB.Columns.Add(clsmain.SysInfo[136],typeof(string));
                for (int j = 0; j < ExportDT.Rows.Count; j++)
                {
                    DataRow DR = TB.NewRow();
                    DR[0] = ExportDT.Rows[j][0].ToString();
                    TB.Rows.Add(DR);
                }
                ClsExImPort.SaveExcel(Owner, "organization", TB, false, false, null);
            }
            catch
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// 导入构建中心
        /// </summary>
        /// <param name="Owner"></param>
        /// <returns></returns>
        public static bool ImportDT(IWin32Window Owner)
        {
            // Returns false for a sheet with no rows, or one whose column count is not exactly 1;
            // only the wrong-count case shows a notice.
            DataTable TB=ClsExImPort.ImportExcel(Owner);
            if (TB.Rows.Count < 1)
            {
                
                return false;
            }
            if (TB.Columns.Count != 1)
            {
                FrmNotice.ShowMe(Owner, clsmain.SysInfo[71] + " 1", Color.Red);
                return false;
            }
            string sValue = "";
            int iwrong = 0;
            int iALL = TB.Rows.Count ;

             // A progress form tracks the row count. clsmain.AbortLoop is cleared here and checked
             // after each row, and Application.DoEvents keeps the UI responsive while the loop
             // runs on its thread.
             FrmMsg frmMsg = new FrmMsg(clsmain.SysInfo[92], true, iALL, true, false, 100);//提示信息
            frmMsg.iProgvalue = 0;
            frmMsg.Show(Owner);
             clsmain.AbortLoop = false;
            Application.DoEvents();
           


             DataRow[] iDR;
             ClsBuilds cbuilds = new ClsBuilds();
            for (int i = 0; i < iALL; i++)
            {
                try
                {
                    sValue = TB.Rows[i][0].ToString();
                    // Blank cells are skipped without counting as failures, but they are still
                    // included in iALL.
                    if (sValue == "")
                        continue;
                    //判断该记录是否已存在,有则计为失败
                    iDR = AllDTbuilds.Select("KeyValue ='" + ClsBuilds.SqlText(sValue) + "'");
                    if (iDR.Length != 0)
                    {
                        iwrong++;
                        continue;
                    }

                    // AddNew inserts each new key into AllDTbuilds, so a value that appears again
                    // later in the same file is caught by the check above.
                    cbuilds.KeyValue = sValue;
                    string cl = cbuilds.AddNew(Owner, ref AllDTbuilds);
                    if(cl!="")
                        iwrong++;
                }
                catch
                {
                    iwrong++;
                }
              
                frmMsg.iProgvalue = i + 1;
                Application.DoEvents();
                if (clsmain.AbortLoop)
                {

                    break;
                }
            }
            if (frmMsg != null) frmMsg.Close();
            // The summary reports iALL, the full row count including rows never reached after an
            // abort, and iwrong, the failures.
            FrmNotice.ShowMe(Owner, clsmain.SysInfo[75]+iALL+clsmain.SysInfo[76]+iwrong, Color.DarkBlue);
            return true;
        }

    }
}
