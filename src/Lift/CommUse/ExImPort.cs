using System;
using System.Windows.Forms;
using System.Data;
using System.Data.OleDb;
using System.IO;
using System.Data.Sql;

namespace Lift
{
    public class ClsExImPort
    {
        public static bool SaveExcel(IWin32Window Owner, string FileName, DataTable SourceTable, bool SkipFirst, bool SkipLast, DataGridView DG)
        {

        SaveFileDialog sf = new SaveFileDialog();
        sf.Filter = "Excel Files(*.xls)|*.xls";
        sf.FilterIndex = 0;
        sf.RestoreDirectory = true;
        sf.CreatePrompt = false;
        sf.OverwritePrompt = false;
        sf.Title = clsmain.SysInfo[98];
        sf.FileName = FileName;
        if(sf.ShowDialog(Owner) == DialogResult.Cancel) return false;

        FileName = sf.FileName;
        if(File.Exists(FileName))
        {
            if(MessageBox.Show(Owner, clsmain.SysInfo[100],clsmain.SysInfo[4],MessageBoxButtons.YesNo,MessageBoxIcon.Question) == DialogResult.No)
            {
                return false;
            }
        }
        try
        {
                File.Delete(FileName);
        }
        catch( Exception )
        {
            MessageBox.Show(Owner, clsmain.SysInfo[102], clsmain.SysInfo[4], MessageBoxButtons.OK, MessageBoxIcon.Error);
            return false;
        }
        FrmMsg frm = new FrmMsg(clsmain.SysInfo[103], false, SourceTable.Rows.Count, false, false, 100);
        frm.BringToFront();
        frm.iProgvalue = 0;
        frm.Show(Owner);
        DataTable TB = new DataTable();

        if(DG != null)
        {
          for(int i=0; i<DG.ColumnCount; i++)
          {
            if(DG.Columns[i].Visible )
            {
                TB.Columns.Add(DG.Columns[i].HeaderText, System.Type.GetType("System.String"));
            }
          }
          for(int i=0; i<SourceTable.Rows.Count; i++)
          {
            DataRow drow = TB.NewRow();
            for(int j=0; j<DG.ColumnCount; j++)
            {
                if (DG.Columns[j].Visible == true) drow[DG.Columns[j].HeaderText]=SourceTable.Rows[i][j].ToString();
            }
            TB.Rows.Add(drow);
          }
        }
        else
        {
            TB = SourceTable;
        }
        if(SkipLast) TB.Columns.RemoveAt(TB.Columns.Count-1);
        if(SkipFirst) TB.Columns.RemoveAt(0);
        Application.DoEvents();

        try
        {
            string connNiceString = @"Provider=Microsoft.Jet.OLEDB.4.0;Data Source="""+FileName+@""";Extended Properties=""Excel 8.0;HDR=YES""";
            OleDbConnection conn_excel = new OleDbConnection();
            conn_excel.ConnectionString = connNiceString;
            OleDbCommand cmd_excel = new OleDbCommand();
            string sqls=SqlCreate(TB, "Sheet1");

            conn_excel.Open();
            cmd_excel.Connection=conn_excel;
            cmd_excel.CommandText=sqls;
            cmd_excel.ExecuteNonQuery();
            conn_excel.Close();

            OleDbDataAdapter da=new OleDbDataAdapter("Select * From [Sheet1$]",conn_excel);
            da.Fill(TB);//此步是必须的，否则掉不出InsertComman
            da.InsertCommand=SqlInsert("Sheet1",TB,conn_excel);//绑定InsertCommand属性
            da.Update(TB);//此句得到的执行结果是在此数据库中插入步骤中“SqlInsert”所定义的那条sqlInsert语句
            //关闭数据库
            if (conn_excel.State==ConnectionState.Open) conn_excel.Close();
            frm.Close();
            return true;
        }
        catch(Exception e)
        {
            MessageBox.Show(e.Message);
            frm.Close();
            return false;
        }
        }

        // Excel 汇出用 Function //

        //动态改变类型转成Excel表的列类型
        private static string GetDataType(System.Type i)
        {
               switch (i.Name)
               {
                        case "String":
                   return "Text";
                       case "Int32":
                   return "Int";
                       case "Int64":
                   return "Int";
                       case "Int16":
                   return "Int";
                       case "Double":
                   return "Double";
                       case "Decimal":
                   return "Double";
                        case "Byte":
                   return "TinyInt";
                       default:
                   return "Text";
               }
        }

        //动态改变类型转成OleDb类型
        private static OleDbType StringToOleDbType(System.Type i)
        {
               switch (i.Name)
               {
                       case "String":
                   return OleDbType.LongVarChar;
                       case "Int32":
                   return OleDbType.Integer;
                       case "Int64":
                   return OleDbType.Integer;
                       case "Int16":
                   return OleDbType.Integer;
                       case "Double":
                   return OleDbType.Double ;
                       case "Decimal":
                   return OleDbType.Decimal;
                        case "Byte":
                   return OleDbType.TinyInt;
                       default:
                   return OleDbType.LongVarChar;
               }
        }

        //动态生成新建表的Sql
        private static string SqlCreate(DataTable dt, string SheetName)
        {
               string sql="CREATE TABLE "+SheetName+" (";
               foreach (DataColumn dc in dt.Columns)
               {
                        sql = sql + "["+dc.ColumnName + "] " +GetDataType(dc.DataType)+ " ,";
               }

               //去掉后一"，"
               sql=sql.Substring(0,sql.Length-1);
               sql+=")";
               return sql;
        }

        //动态生成插入对应的Sql
        private static OleDbCommand SqlInsert(string SheetName, DataTable dt, OleDbConnection conn_excel)
        {
            OleDbCommand da;
            string sql="INSERT INTO ["+SheetName+"$] (";
            foreach (DataColumn dc in dt.Columns)
            {
                    sql = sql + "[" + dc.ColumnName+"] ";
                    sql+=",";
            }
            //去掉后一"，"
            sql = sql.Substring(0,sql.Length-1);
            sql+=") VALUES (";
            foreach (DataColumn dc in dt.Columns)
            {
                    sql+="?,";
            }
            //去掉后一"，"
            sql=sql.Substring(0,sql.Length-1);
            sql+=")";
            //实例化OleDbCommand对象
            da = new OleDbCommand( sql, conn_excel );
            //循环增加da对象的命令
            foreach (DataColumn dc in dt.Columns)
            {
                //将当前行添加到da命令中并绑定类型
                da.Parameters.Add( "@"+dc.Caption,StringToOleDbType(dc.DataType), 0 ,dc.Caption);
             }

            return da;
        }

        public static DataTable ImportExcel(IWin32Window Owner)
        {
            DataTable TB = new DataTable();
            int FileType = 0;
            try
            {
                OpenFileDialog openFileDialog1 = new OpenFileDialog();
                
                TB.Reset();
                openFileDialog1.Filter = "Excel文件(*.xls)|*.xls|txt files (*.txt)|*.txt|CSV files (*.csv)|*.csv";
                openFileDialog1.FilterIndex = 0;
                openFileDialog1.RestoreDirectory = true;
                openFileDialog1.Title = clsmain.SysInfo[104];
                if (openFileDialog1.ShowDialog(Owner) != DialogResult.OK) return TB;

                string strFileName = openFileDialog1.FileName;

                if(strFileName == "") return TB;

                string fileExtend = Path.GetExtension(strFileName);//得到文件扩展名
                string folderName = strFileName.Substring(0, strFileName.LastIndexOf('\\'));//得到文件夹名（适用于非Excel文件导入）

                string fileName = Path.GetFileName(strFileName);//得到文件名

                //确定文件类型(0:Excel文件; 1:文本文件)
                if(fileExtend.IndexOf("xls") >= 0 )
                    FileType = 0;//Excel文件
                else
                    FileType = 1;//非Excel文件

                OleDbDataAdapter da;
                OleDbConnection conn;
                if(FileType == 0)
                {
                    //Excel文件连接方法（目前所掌握的连接方法最多）
                    //HDR=NO中的“NO”代表无抬头，此时，Query分析器显示查询结果的列名为F1，F2，……。也可将NO改为YES
                    //IMEX参数:IMEX模式支持三个值0、1和2.模式0是默认的，相当于什么都不做；模式1表示导出模式;模式2表示链接模式【读取混合值确保一致性】

                    conn = new OleDbConnection("Provider=Microsoft.Jet.OLEDB.4.0;Data Source="
                        + strFileName + ";Extended Properties='Excel 8.0;HDR=YES;IMEX=1'");
                    da = new OleDbDataAdapter("Select * from [Sheet1$]", conn);
                }
                else
                {
                    conn = new OleDbConnection("Provider=Microsoft.Jet.OLEDB.4.0;Data Source="
                    + folderName + ";Extended Properties='Text;HDR=NO;IMEX=1'");
                    da = new OleDbDataAdapter("select  * from [" + fileName + "]", conn);
                }
                da.Fill(TB);

                if (conn.State == ConnectionState.Open) conn.Close();

                if (TB.Rows.Count <= 0)
                {
                    MessageBox.Show(clsmain.SysInfo[105], clsmain.SysInfo[4], MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                return TB;
            }
            catch (Exception Error)
            {
                MessageBox.Show(clsmain.SysInfo[101], Error.Source);
                return TB;
            }

        }
        public static void GridExportCVS(IWin32Window Owner, DataGridView DGList, int SkipCols, string VisbleFalseSplit = "")
        {
            SaveFileDialog saveFileDialog1 = new SaveFileDialog();
            saveFileDialog1.Filter = "Execl files (*.csv)|*.csv";
            saveFileDialog1.FilterIndex = 0;
            saveFileDialog1.RestoreDirectory = true;
            saveFileDialog1.CreatePrompt = true;
            saveFileDialog1.Title = "保存为CSV文件";
            saveFileDialog1.CreatePrompt = false;
            int i,j;
            Stream myStream = Stream.Null;
            if (saveFileDialog1.ShowDialog(Owner) == DialogResult.OK)
            {
                myStream = saveFileDialog1.OpenFile();
                StreamWriter sw = new StreamWriter(myStream, System.Text.Encoding.GetEncoding(0));
                string strLine = "";
                string str = "";
                FrmMsg frm = new FrmMsg(clsmain.SysInfo[103], false, DGList.Rows.Count, false, false, 100);
                frm.BringToFront();
                frm.iProgvalue = 0;
                frm.Show(Owner);
                try
                {
                    for (i = 0; i < DGList.Columns.Count - SkipCols; i++)
                    {
                        if (!DGList.Columns[i].Visible && VisbleFalseSplit == "")
                            strLine = strLine + VisbleFalseSplit;
                        else
                            strLine = strLine + DGList.Columns[i].HeaderText + ",";
                    }
                    sw.WriteLine(strLine);
                    frm.BringToFront();
                    frm.iProgvalue = 0;
                    Application.DoEvents();

                    for (i = 0; i < DGList.RowCount; i++)
                    {
                        str = "";
                        for (j = 0; j < DGList.ColumnCount - SkipCols; j++)
                        {
                            if (DGList.Rows[i].Cells[j].Value == null)
                            {
                                if (!DGList.Rows[i].Cells[j].Visible && VisbleFalseSplit == "")
                                {
                                    str = str + VisbleFalseSplit;
                                }
                                else
                                {
                                    str = str + ",";
                                }
                            }
                            else
                            {
                                if (!DGList.Rows[i].Cells[j].Visible && VisbleFalseSplit == "")
                                {
                                    str = str + VisbleFalseSplit;
                                }
                                else
                                {
                                    str = str + DGList.Rows[i].Cells[j].Value.ToString() + ",";
                                }
                            }
                        }
                        frm.iProgvalue = i;
                        sw.WriteLine(str);
                    }
                    frm.Close();
                }
                catch (Exception Error)
                {
                    MessageBox.Show(Error.ToString());
                    frm.Close();
                }
                sw.Close();
                myStream.Close();
            }
        }





    }
}
