/*
 * Handles events on the main form for three areas: the user-info grids, the device list tab, and
 * the card-issuing tab for door and lift access. The grids run in virtual mode. A handler rebuilds
 * a DataTable held in ClsUserTB.UserInfoShowTB or ClsDeviceTB.DevShowTB, sets the grid's RowCount
 * and calls Refresh, and CellValueNeeded then reads each cell from that table by row index, so
 * grid row i is table row i. DeviceRefresh rebuilds the device table and runs after every edit,
 * check and menu action. On the issuing tab, selecting a user row runs ShowUserInfo, which finds
 * the card chosen in column 7 and copies its stored validity, card type, region and device or
 * floor lists into the editors. A toggle button starts two worker threads that poll devices and
 * refresh the grid until ChekOpenStop is set.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using MySkins;
using System.Threading;
namespace Lift
{
    public partial class FrmMain : MyForm
    {
        /// <summary>
        /// Several user grids share this handler. Each grid's Tag holds the index of the
        /// ClsUserTB.UserInfoShowTB table that feeds it, so Tag "1" reads UserInfoShowTB[1]. The
        /// Tag must be a parseable integer, or int.Parse throws.
        /// </summary>
        private void GridUserInfo_CellValueNeeded(object sender, DataGridViewCellValueEventArgs e)
        {
            DataGridView dg = (DataGridView)(sender);
            int I = int.Parse(dg.Tag.ToString());
            ClsUserTB.CellValueNeeded(ClsUserTB.UserInfoShowTB[I], sender, e);
        }

        /// <summary>
        /// Writes the card picked in the floating combo into the current row of the user grid on
        /// the active MainTab3 page: page 1 goes to GridUserInfo0, page 2 to GridUserInfo1 and page
        /// 3 to GridUserInfo2. The card is stored as the NullValue of column 7's style, not as a
        /// cell value, because the virtual grids take their values from the table. Other pages
        /// change nothing, but the combo is still hidden.
        /// </summary>
        private void CmbCardid_SelectedIndexChanged(object sender, EventArgs e)
        {
            int i = 0;
            switch (MainTab3.SelectedIndex)
            {                
                case 1:
                    if (GridUserInfo0.RowCount <= 0) return;
                    i = GridUserInfo0.CurrentRow.Index;
                    if (i < 0) return;
                    GridUserInfo0.CurrentRow.Cells[7].Style.NullValue = CmbUserCardid0.SelectedItem.ToString();
                    break;
                case 2:
                    if (GridUserInfo1.RowCount <= 0) return;
                    i = GridUserInfo1.CurrentRow.Index;
                    if (i < 0) return;
                    GridUserInfo1.CurrentRow.Cells[7].Style.NullValue = CmbUserCardid0.SelectedItem.ToString();
                    break;
                case 3:
                    if (GridUserInfo2.RowCount <= 0) return;
                    i = GridUserInfo2.CurrentRow.Index;
                    if (i < 0) return;
                    GridUserInfo2.CurrentRow.Cells[7].Style.NullValue = CmbUserCardid0.SelectedItem.ToString();
                    break;
                default:
                    break;
            }
            CmbUserCardid0.Visible = false;
        }

        /// <summary>
        /// After ModiyUser's edit, data is reloaded for MainTab3.SelectedIndex - 1, the same
        /// page-to-grid offset used in CmbCardid_SelectedIndexChanged.
        /// </summary>
        private void GridUserInfo_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            DataGridView dg = (DataGridView)(sender);
            ClsUserTB.ModiyUser(dg,this);
            LoadUserInfodata(MainTab3.SelectedIndex - 1);
        }

        private void GridUserInfo_MouseUp(object sender, MouseEventArgs e)
        {
            ClsUserTB.ShowCardCmbLst(sender, e, CmbUserCardid0, null);
        }

        /// <summary>
        /// Passes the grid's table by ref, so ColumnHeaderOperate can replace the UserInfoShowTB
        /// entry that this grid then reads.
        /// </summary>
        private void GridUserInfo0_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            DataGridView dg = (DataGridView)(sender);
            int I = int.Parse(dg.Tag.ToString());
            ClsTable.ColumnHeaderOperate(ref ClsUserTB.UserInfoShowTB[I], sender, e);
        }

        private void BtnAccess_Click(object sender, EventArgs e)
        {
            FrmUserAccess.ShowMe(this);
            LoadUserInfodata(0);
        }
        /// <summary>
        /// Setting SelectedIndex to the value it already has raises no SelectedIndexChanged. So
        /// when page 0 is already shown, the refresh is called directly; otherwise the event
        /// handler does it. Only root level 0 may add devices.
        /// </summary>
        public void IniMainTab1()
        {
            if (MainTab1.SelectedIndex == 0) DeviceRefresh();
            MainTab1.SelectedIndex = 0;
            BtnAddDev.Enabled = clsmain.CurUserRoot == 0;
        }
        /// <summary>
        /// Moves the device group box onto the selected page, so one grid serves every device type.
        /// Setting ChekOpenStop ends the polling loops started from CheckOpen_Click, and
        /// clsmain.AbortLoop is raised as well.
        /// </summary>
        private void MainTab1_SelectedIndexChanged(object sender, EventArgs e)
        {
            GpDev.Parent = MainTab1.SelectedTab;
            DeviceRefresh();
            ChekOpenStop = true;
            clsmain.AbortLoop = true;
        }

        /// <summary>
        /// Only page 0 shows the connect and check buttons and columns 4 to 6; columns 9 and 10
        /// also need ComPortEnable[3]. The device table is filtered to rows whose DeviceType equals
        /// the page index (page 2 shows DeviceType = 2), sorted by region code, ID and status, then
        /// copied with ToTable into DevShowTB. Because DevShowTB is a copy, changes to Alltable
        /// show only after this rebuild, and GridDevices row indexes then line up with DevShowTB
        /// rows.
        /// </summary>
        private void DeviceRefresh()
        {
            BtnCnnDev.Visible = MainTab1.SelectedIndex == 0;
            BtnCheckOpen.Visible = MainTab1.SelectedIndex == 0;
            DevCol_4.Visible = MainTab1.SelectedIndex == 0;
            DevCol_5.Visible = MainTab1.SelectedIndex == 0;
            DevCol_6.Visible = MainTab1.SelectedIndex == 0;
            DevCol_9.Visible = MainTab1.SelectedIndex == 0 && clsmain.MySet.ComPortEnable[3];
            DevCol_10.Visible = MainTab1.SelectedIndex == 0 && clsmain.MySet.ComPortEnable[3];
            DataView dv = ClsDeviceTB.Alltable.DefaultView;
            dv.RowFilter = "DeviceType = null";
            dv.RowFilter = "DeviceType =" + MainTab1.SelectedIndex;
            dv.Sort = "RegionCode,ID,status ASC";
            ClsDeviceTB.DevShowTB = dv.ToTable();
            GridDevices.RowCount = ClsDeviceTB.DevShowTB.Rows.Count;
            GridDevices.Refresh();
        }

        /// <summary>
        /// A new, empty device opens the editor in mode 0. A double-click opens it in mode 1 with
        /// the row's data.
        /// </summary>
        private void BtnAddDevice_Click(object sender, EventArgs e)
        {
            ClsDevice DevObj = new ClsDevice();
            EditDevice(DevObj, 0);
        }

        private void GridDevices_CellContentDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
              // Header clicks (row -1) are ignored. Double-clicks on DevCol_4 are also ignored,
              // because a single click there already runs a status check in
              // GridDevices_CellContentClick.
              if (e.RowIndex < 0||GridDevices.Columns[e.ColumnIndex].Name=="DevCol_4") return;
                ClsDevice DevObj = new ClsDevice();
                // The clicked grid row index is used directly as a DevShowTB row, which holds only
                // because DeviceRefresh sets RowCount from that table.
                DevObj.SetMeInfo(ClsDeviceTB.DevShowTB.Rows[e.RowIndex]);
                EditDevice(DevObj,1);
        }

        /// <summary>
        /// The dialog gets the current page index as its device type. Notify is wired to
        /// DeviceRefresh so the dialog can refresh the list while it is open, and the list is
        /// refreshed once more after the dialog closes.
        /// </summary>
        private void EditDevice(ClsDevice DevObj, byte EditMode)
        {
            FrmDeviceEdit fde = new FrmDeviceEdit(DevObj, EditMode, (byte)MainTab1.SelectedIndex);
            fde.Notify += DeviceRefresh;
            fde.ShowDialog(this);
            DeviceRefresh();
        }

        private void GridDevices_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Passes DevShowTB by ref, so a header operation can swap the table; the grid then
            // reads whatever DevShowTB holds.
            ClsTable.ColumnHeaderOperate(ref ClsDeviceTB.DevShowTB, sender, e);
        }

        private void GridDevices_CellValueNeeded(object sender, DataGridViewCellValueEventArgs e)
        {
            ClsDeviceTB.CellValueNeeded(ClsDeviceTB.DevShowTB, sender, e);
        }

        /// <summary>
        /// Acts only on page 0 and only for a click in the DevCol_4 column. The clicked row is
        /// wrapped in a one-element array, checked in mode 0 with an empty string, and the list is
        /// rebuilt to show the new status. The RowCount test rejects an index past the grid's rows.
        /// </summary>
        private void GridDevices_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0||MainTab1.SelectedIndex!=0) return;
            if (e.RowIndex >= GridDevices.RowCount) return;
            DataRow[] selectRows = new DataRow[1];
            selectRows[0] = ClsDeviceTB.DevShowTB.Rows[e.RowIndex];
            if (GridDevices.Columns[e.ColumnIndex].Name == "DevCol_4")
            {
                ClsDeviceTB.DevicesCheckStatus(this, 0, ref selectRows,"");
                DeviceRefresh();
            }
        }

        /// <summary>
        /// Checks, in one call on the UI thread, every listed device with a non-negative ID,
        /// passing clsmain.SysInfo[29]. The button is disabled for the duration of the call. Only a
        /// button whose Tag is "0" runs the check; any other only refreshes the list.
        /// </summary>
        private void BtnCnnDevices_Click(object sender, EventArgs e)
        {
            Button btn = (Button)(sender);
            if (ClsDeviceTB.DevShowTB.Rows.Count < 0) return;            
                    DataRow[] selectRows = ClsDeviceTB.DevShowTB.Select("ID>=0");
                    btn.Enabled = false;
                    if (btn.Tag.ToString() == "0")
                    {
                        ClsDeviceTB.DevicesCheckStatus(this, 0, ref selectRows,clsmain.SysInfo[29]);
                    }
                    btn.Enabled = true;
                    DeviceRefresh();
        }

        /// <summary>
        /// Each click flips ChekOpenStop. When the flag becomes false, two new threads start: one
        /// polls devices through TCPDevCheckOpen and one refreshes the grid, both every 300 ms, and
        /// the button shows SysInfo[305]. When it becomes true, both loops end at their next test
        /// and the button shows SysInfo[304]. Exceptions here are swallowed, and the list is
        /// refreshed in either case.
        /// </summary>
        private void CheckOpen_Click(object sender, EventArgs e)
        {
            try
            {
                Button btn = (Button)(sender);
                if (ClsDeviceTB.DevShowTB.Rows.Count < 0) return;
                ChekOpenStop = !ChekOpenStop;
                       
                    if (!ChekOpenStop)
                    {
                        Thread CloseTH = new Thread(this.ChekOpenCloseTH);
                        if (CloseTH.ThreadState != ThreadState.Running) CloseTH.Start();
                        Thread DevRefeshTH = new Thread(this.RefeshTH);
                        if (DevRefeshTH.ThreadState != ThreadState.Running) DevRefeshTH.Start();
                        BtnCheckOpen.Text = clsmain.SysInfo[305];
                    }
                    else
                    {
                        BtnCheckOpen.Text = clsmain.SysInfo[304];
                    }
            }
            catch { }
            DeviceRefresh();
        }
        /// <summary>
        /// Runs on a worker thread until ChekOpenStop is true. The caption is then reset through
        /// BeginInvoke, because the button belongs to the UI thread.
        /// </summary>
        private void ChekOpenCloseTH()
        {
            while (!ChekOpenStop)
            {
                ClsDeviceTB.TCPDevCheckOpen(this);
                Thread.Sleep(300);
                Application.DoEvents();
            }
            try { BeginInvoke(new MethodInvoker(delegate { BtnCheckOpen.Text = clsmain.SysInfo[304]; })); }
            catch (InvalidOperationException) { }      //窗口已关闭
        }
        /// <summary>
        /// Refreshes the device grid every 300 ms while polling runs. When it sets the flag on a
        /// closed form, it also ends the poll loop in ChekOpenCloseTH, since both loops test the
        /// same field.
        /// </summary>
        private void RefeshTH()
        {
            while (!ChekOpenStop)
            {
                Thread.Sleep(300);
                try { BeginInvoke(new MethodInvoker(DeviceRefresh)); }      //控件只在界面线程中改
                catch (InvalidOperationException) { ChekOpenStop = true; }      //窗口已关闭: 停止检测
                Application.DoEvents();
            }
        }

        /// <summary>
        /// Shows menu items by permission. Item 0 needs exactly one selected row and root level 0.
        /// Item 1 needs one or more selected rows and level 0. Item 2 needs level 0 or 1. Item 3
        /// needs at least one row and level 0 or 1.
        /// </summary>
        private void RbDevices_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            RbDevices0.Visible = GridDevices.SelectedRows.Count == 1 && clsmain.CurUserRoot == 0;
            RbDevices1.Visible = GridDevices.SelectedRows.Count >= 1 && clsmain.CurUserRoot == 0;
            RbDevices2.Visible = clsmain.CurUserRoot < 2;
            RbDevices3.Visible = GridDevices.RowCount>0 && clsmain.CurUserRoot < 2;
        }

        private void RbDevices_Click(object sender, EventArgs e)
        {
            // All menu items share this handler; RBMnu_Click receives the sender, the grid and the
            // current device type and acts on them.
            ClsDeviceTB.RBMnu_Click(sender, e, GridDevices, (byte)MainTab1.SelectedIndex,this);
            DeviceRefresh();
        }
        /// <summary>
        /// Prepares the issuing tab: 28 rows of door device checkboxes, 9 lift rows, default card
        /// types 1 and 2, an all-day time window from 00:00:00 to 23:59:59, and validity ending at
        /// the last second of today. For example, today plus one day minus one second gives
        /// 23:59:59 today.
        /// </summary>
        private void IniMainTab0()
        {
            CkSelAllDev.Checked = false;
            DeviceList1.RowCount = 28;
            DeviceList2.RowCount = 9;
            CmbCMD1.SelectedIndex = 1;
            CmbCMD2.SelectedIndex = 2;
            RegIOST.Value = clsmain.CDate("00:00:00");
            RegIOET.Value = clsmain.CDate("23:59:59");
            RegValidData.Value = DateTime.Today.Date.AddDays(1).AddSeconds(-1);      
            for (int i = 0; i < 9; i++)
            {
                // Columns 0 and 2 of each lift row hold the captions of the pick buttons handled
                // in DeviceList2_CellContentClick. Columns 1 and 3 hold the chosen lift and
                // floors.
                DeviceList2.Rows[i].Cells[0].Value = clsmain.SysInfo[62];
                DeviceList2.Rows[i].Cells[2].Value = clsmain.SysInfo[63];
                
            }  
            // As in IniMainTab1, reselecting page 0 raises no event, so the setup is called
            // directly.
            if ( MainTab0.SelectedIndex == 0) MainTab0SelectedIndexChanged(0);                
                 MainTab0.SelectedIndex = 0;             
        }      
        private void txtUserInfo_TextChanged(object sender, EventArgs e)
        {
            TextBox ctl = (TextBox)(sender);
            // Clearing the search box, or leaving only spaces, reloads the issuing list with the
            // current filters, which are no longer narrowed by this text.
            if(ctl.Text.Trim()=="")
            {
                LoadRegUserInfo();
            }
        }

        /// <summary>
        /// Sends the chosen building to the door filter box on page 0 and to the lift filter box
        /// otherwise.
        /// </summary>
        private void BtnSelBuild_Click(object sender, EventArgs e)
        {
            string sbuild = FrmBuilds.ShowMe(this);
            if (MainTab0.SelectedIndex == 0) TxtDoorBuild.Text = sbuild;
            else TxtLiftBuild.Text = sbuild;
        }

        /// <summary>
        /// While the start button shows SysInfo[51], any switch of issuing page is cancelled with a
        /// warning, so the page stays fixed while the button is in that state.
        /// </summary>
        private void MainTab0_Selecting(object sender, TabControlCancelEventArgs e)
        {
            if (BtnRegStart.Text == clsmain.SysInfo[51])
            {
               MessageBox.Show(this, clsmain.SysInfo[61], clsmain.SysInfo[4], MessageBoxButtons.OK, MessageBoxIcon.Warning);
                e.Cancel = true;
            }
        }
       /// <summary>
       /// One set of filter, grid and combo controls serves both the door and lift pages and is
       /// reparented here into the page's group box. The region list and the default region code
       /// come from the page. Users load into table Index + 3 (3 for doors, 4 for lifts) with empty
       /// filters. Only the door card-type combo is visible on page 0, and only the lift one
       /// elsewhere.
       /// </summary>
       private void MainTab0SelectedIndexChanged(int Index)
        {
            GPRegUser.Parent = MainTab0.SelectedTab;            
            ClsDeviceTB.FillRegionCodes(this, CmbRegRegionCode, Index);           
            DGRegUser.Rows.Clear();
            DGRegUser.RowCount = 0;
            switch (Index)
            {           
                case 0://门禁部分
                    TxtRegDoorinfo.Text = "";
                    TxtDoorBuild.Text = "";
                    CmbRegRegionCode.Text = clsmain.MySet.RegeionCode1.ToString();
                    CmbCMD1.SelectedIndex = 1;
                    CmbRegCardID.Visible = false;
                    CmbRegDate.Visible = false;
                    BtnRegFind.Parent = GPRegDoor0;
                    BtnSelBuild.Parent = GPRegDoor0;
                    LblReginfo.Parent = GPRegDoor0;
                    LblRegBuild.Parent = GPRegDoor0;
                    CmbRegCardID.Parent = GPRegDoor0;
                    CmbRegDate.Parent = GPRegDoor0;
                    DGRegUser.Parent = GPRegDoor0;
                    CgCommand1();
                    break;
                case 1://电梯部分
                    TxtRegLiftinfo.Text = "";
                    TxtLiftBuild.Text = "";
                    CmbRegRegionCode.Text = clsmain.MySet.RegeionCode2.ToString();
                    CmbCMD2.SelectedIndex = 2;
                    CmbRegCardID.Parent = GPReglift0;
                    CmbRegDate.Parent = GPReglift0;
                    BtnRegFind.Parent = GPReglift0;
                    BtnSelBuild.Parent = GPReglift0;
                    LblReginfo.Parent = GPReglift0;
                    LblRegBuild.Parent = GPReglift0;
                    DGRegUser.Parent = GPReglift0;                  
                    CgCommand2();
                    break;                
                case 2:
                    break;
            }   
            ClsUserTB.LoadUserWithCardComb(this, "", "", (byte)(Index + 3));
            CmbRegCardID.Visible=false;
            CmbRegDate.Visible = false;
            CmbCMD1.Visible = Index == 0;
            CmbCMD2.Visible = !CmbCMD1.Visible ;
            RefRegUserShow();
            // When users are loaded, row 0 is selected so ShowUserInfo has a current row to show.
            if(DGRegUser.RowCount>0)
            {
            DGRegUser.FirstDisplayedScrollingRowIndex = 0;
            DGRegUser.Rows[0].Selected = true;
            DGRegUser.CurrentCell = DGRegUser.Rows[0].Cells[1];
            }
            ShowUserInfo();
         }
        private void MainTab0_SelectedIndexChanged(object sender, EventArgs e)
        {
            MainTab0SelectedIndexChanged(MainTab0.SelectedIndex);
        }

        /// <summary>
        /// Sets the virtual row count from UserInfoShowTB[3 + page] and repaints. When that table
        /// is null the grid keeps its old count. Errors are ignored.
        /// </summary>
        private void RefRegUserShow()
        {
            try
            {
                if (ClsUserTB.UserInfoShowTB[3 + MainTab0.SelectedIndex] != null)
                {
                    DGRegUser.RowCount = ClsUserTB.UserInfoShowTB[3 + MainTab0.SelectedIndex].Rows.Count;
                    ClsUserTB.CellUserObj.ID = "";
                    DGRegUser.Refresh();              
                }
            }
            catch
            {
            }
        }
        private void DGRegCard_CellValueNeeded(object sender, DataGridViewCellValueEventArgs e)
        {
            // Skips null tables and tables with no columns, and passes the page index so cells are
            // drawn for door or lift data.
            if (ClsUserTB.UserInfoShowTB[3 + MainTab0.SelectedIndex] != null) 
            {
                if (ClsUserTB.UserInfoShowTB[3 + MainTab0.SelectedIndex].Columns.Count > 0)
                    ClsUserTB.CellValueNeeded(ClsUserTB.UserInfoShowTB[3 + MainTab0.SelectedIndex], sender, e, (byte)MainTab0.SelectedIndex);
            }
        }

        private void BtnRegFind_Click(object sender, EventArgs e)
        {
            LoadRegUserInfo();       
            ShowUserInfo();         
        }
        /// <summary>
        /// Resets current values on the grid, then reloads the page's table with that page's text
        /// and building filters before recounting rows.
        /// </summary>
        private void LoadRegUserInfo()
        {
            ClsUserTB.ClearCurValue(DGRegUser);
            if (MainTab0.SelectedIndex == 0)
            {
                ClsUserTB.LoadUserWithCardComb(this, TxtRegDoorinfo.Text, TxtDoorBuild.Text, (byte)(MainTab0.SelectedIndex + 3));
            }
            else
            {
                ClsUserTB.LoadUserWithCardComb(this, TxtRegLiftinfo.Text, TxtLiftBuild.Text , (byte)(MainTab0.SelectedIndex + 3));
            }           
            RefRegUserShow();
            
        }

        /// <summary>
        /// The expiry date is editable only when the card is not marked permanent and both R_Type0
        /// and CkForever are enabled.
        /// </summary>
        private void CkForever_CheckedChanged(object sender, EventArgs e)
        {
            RegValidData.Enabled = !CkForever.Checked&&R_Type0.Enabled&&CkForever.Enabled;
        }

        /// <summary>
        /// Matches the issuing editors to the selected user and card. The selected row index is
        /// used directly as a row of UserInfoShowTB[page + 3] to fill CurRegUser. The rest runs
        /// only while the start button shows SysInfo[50]; otherwise only CurRegUser changes. An
        /// exception stops the method and leaves the editors as they are at that point.
        /// </summary>
        private void ShowUserInfo()
        {
            try
            {
                int i = 0;
                if (DGRegUser.RowCount < 1) return;
                i = DGRegUser.CurrentRow.Index;
                if (i < 0) return;
                ClsUserTB.CurRegUser.SetMeAllInfo(ClsUserTB.UserInfoShowTB[MainTab0.SelectedIndex + 3].Rows[i]);
                if(BtnRegStart.Text!=clsmain.SysInfo[50])return;
                string SerchCardid = "";
                // A row's selected card is stored as the NullValue of column 7's style, set by the
                // card combos. A blank or missing value becomes a fixed placeholder before the
                // search, so it is not compared as blank against CardID.
                if (DGRegUser[7, i].Style.NullValue != null) SerchCardid = DGRegUser[7, i].Style.NullValue.ToString(); else SerchCardid = "";
                if (SerchCardid == null) SerchCardid = "Selevan";
                if (SerchCardid == "") SerchCardid = "Selevan";
                // CD is the position of the matching card in CurRegUser.Card, or -1 when no card
                // matches or Card is null.
                int CD=-1;
                if(ClsUserTB.CurRegUser.Card != null)
                for (int j = 0; j < ClsUserTB.CurRegUser.Card.Length;j++)
                {
                    if ( ClsUserTB.CurRegUser.Card[j].CardID == SerchCardid)
                    {
                        CD = j;
                        break;
                    }
                }
                if (CD>=0)
                {
                    if (MainTab0.SelectedIndex == 0)
                    {                        
                        DeviceList1.ClearSelection();
                        // An empty Devices1 means the card has no door list, so the checklist is
                        // cleared and the default door region is used.
                        if (ClsUserTB.CurRegUser.Card[CD].Devices1 != "")
                        {
                                RegValidData.Value = ClsUserTB.CurRegUser.Card[CD].EndDate1;                                
                                RegIOST.Value = DateTime.Parse(ClsUserTB.CurRegUser.Card[CD].InOutSTime1.ToString());
                                RegIOET.Value= DateTime.Parse(ClsUserTB.CurRegUser.Card[CD].InOutETime1.ToString());
                                txtvalidTimes.Text = ClsUserTB.CurRegUser.Card[CD].Times1.ToString();
                                CmbCMD1.SelectedIndex=ClsUserTB.CurRegUser.Card[CD].CardType1;
                                // The region is set before any box is ticked. A changed text fires
                                // CmbRegRegionCode_TextChanged, which fills DeviceList1 with that
                                // region's device IDs, so the IDs below come from the card's
                                // region.
                                CmbRegRegionCode.Text =ClsUserTB.CurRegUser.Card[CD].RegionCode1.ToString();
                                 // Columns come in pairs: even column j is the checkbox and j + 1
                                 // is the device ID. A box is ticked when LstDevice1.IndexOf finds
                                 // the trimmed ID; read-only or empty slots are set to false.
                                 for (int ii = 0; ii < DeviceList1.RowCount; ii++)
                                {
                                    for (int j = 0; j < DeviceList1.ColumnCount - 1; j += 2)
                                    {
                                        if (DeviceList1.Rows[ii].Cells[j + 1].Value != null && !DeviceList1.Rows[ii].Cells[j].ReadOnly)
                                        {
                                            DeviceList1.Rows[ii].Cells[j].Value = ClsUserTB.CurRegUser.Card[CD].LstDevice1.IndexOf(DeviceList1.Rows[ii].Cells[j + 1].Value.ToString().Trim()) >= 0;
                                        }
                                        else
                                        {
                                            DeviceList1.Rows[ii].Cells[j].Value = false;
                                        }
                                    }
                                }

                        }
                        else
                        {
                                for (int ii = 0; ii < DeviceList1.RowCount; ii++)
                                {
                                    for (int j = 0; j < DeviceList1.ColumnCount - 1; j += 2)
                                    {

                                        DeviceList1.Rows[ii].Cells[j].Value = false;
                                    }
                                }
                                CmbRegRegionCode.Text = clsmain.MySet.RegeionCode1.ToString();
                        }
                            DeviceList1.Focus();
                            DGRegUser.Focus();
                    }
                    else if (MainTab0.SelectedIndex == 1)
                    {
                        DeviceList2.ClearSelection();
                        DeviceList2.Focus();
                        if (ClsUserTB.CurRegUser.Card[CD].Devices2 != "")
                        {
                            RegValidData.Value = ClsUserTB.CurRegUser.Card[CD].EndDate2;
                            RegIOST.Value = DateTime.Parse(ClsUserTB.CurRegUser.Card[CD].InOutSTime2.ToString());
                            RegIOET.Value = DateTime.Parse(ClsUserTB.CurRegUser.Card[CD].InOutETime2.ToString());
                            txtvalidTimes.Text = ClsUserTB.CurRegUser.Card[CD].Times2.ToString();
                            CmbCMD2.SelectedIndex = ClsUserTB.CurRegUser.Card[CD].CardType2;
                            CmbRegRegionCode.Text = ClsUserTB.CurRegUser.Card[CD].RegionCode2.ToString();
                            // Each of the 9 lift rows gets the card's lift at that position in
                            // column 1 and its floors in column 3, and is blank past the list's
                            // end. With two lifts, rows 0 and 1 are filled and rows 2 to 8 are
                            // blank.
                            for (int j = 0; j < 9; j++)
                            {
                                DeviceList2.Rows[j].Cells[1].Value = ClsUserTB.CurRegUser.Card[CD].LstDevice2.Count > j ? ClsUserTB.CurRegUser.Card[CD].LstDevice2[j] : "";
                                DeviceList2.Rows[j].Cells[3].Value = ClsUserTB.CurRegUser.Card[CD].LstFloors.Count > j ? ClsUserTB.CurRegUser.Card[CD].LstFloors[j] : "";
                            }
                        }
                        else
                        {
                            for (int j = 0; j < 9; j++)
                            {
                                DeviceList2.Rows[j].Cells[1].Value ="" ;
                                DeviceList2.Rows[j].Cells[3].Value ="" ;
                            }
                            CmbRegRegionCode.Text = clsmain.MySet.RegeionCode2.ToString();
                        }
                    }
                }
                else
                {
                    // With no matching card, the editors reset to the defaults used by
                    // IniMainTab0: door type 1 or lift type 2, the default region, and expiry at
                    // the end of today.
                    if(MainTab0.SelectedIndex == 0)
                    {
                        for (int ii = 0; ii < DeviceList1.RowCount; ii++)
                        {
                            for (int j = 0; j < DeviceList1.ColumnCount - 1; j+=2)
                            {                               
                                    DeviceList1.Rows[ii].Cells[j].Value =false;                                
                            }
                        }
                                     RegValidData.Value = DateTime.Now.Date.AddDays(1).AddSeconds(-1);
                                    CmbRegRegionCode.Text = clsmain.MySet.RegeionCode1.ToString();
                                    CmbCMD1.SelectedIndex = 1;
                    }
                    else
                    {
                        for (int j = 0; j < 9; j++)
                        {
                            DeviceList2.Rows[j].Cells[1].Value = "";
                            DeviceList2.Rows[j].Cells[3].Value = "";
                        }
                        RegValidData.Value = DateTime.Now.Date.AddDays(1).AddSeconds(-1);
                        
                                    CmbRegRegionCode.Text = clsmain.MySet.RegeionCode2.ToString();
                                    CmbCMD2.SelectedIndex = 2;
                        
                    }
                }
            }
            catch
            { }
        }

        /// <summary>
        /// The card and date combos are parallel lists: the date at a card's index belongs to that
        /// card. Picking card index 2, for example, writes that card into column 7 and date
        /// Items[2] into column 8, then reloads the editors. An error such as a null selection
        /// skips the writes, but ShowUserInfo still runs.
        /// </summary>
        private void CmbRegCardID_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (DGRegUser.CurrentRow.Index < 0) return;
            try
            {
              DGRegUser.CurrentRow.Cells[7].Style.NullValue = CmbRegCardID.SelectedItem.ToString();
              DGRegUser.CurrentRow.Cells[8].Style.NullValue = CmbRegDate.Items[CmbRegCardID.SelectedIndex].ToString();
            }
            catch { }
            ShowUserInfo();
        }       
        /// <summary>
        /// Works like the card combo in the other direction: the card at the chosen date's index is
        /// written into column 7.
        /// </summary>
        private void CmbDate_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (DGRegUser.CurrentRow.Index < 0) return;
            try
            {

                DGRegUser.CurrentRow.Cells[8].Style.NullValue =  CmbRegDate.SelectedItem.ToString();
                DGRegUser.CurrentRow.Cells[7].Style.NullValue = CmbRegCardID.Items[CmbRegDate.SelectedIndex].ToString();
            }
            catch { }
            ShowUserInfo();
        }
        /// <summary>
        /// ShowCardCmbLst places the card and date combos for the clicked row on the current page.
        /// Errors are shown in a message box rather than swallowed.
        /// </summary>
        private void DGRegCard_MouseUp(object sender, MouseEventArgs e)
        {
            try
            {
                ClsUserTB.ShowCardCmbLst(sender, e, CmbRegCardID, CmbRegDate, MainTab0.SelectedIndex); 
            }
            catch (Exception Err)
            {
                MessageBox.Show(this, Err.Message, Err.Source, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            
        }

        private void DGRegCard_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Down || e.KeyCode == Keys.Up)
            {

                FindUserByCard = true;
            }
        }

        /// <summary>
        /// Every selection change, including one made with the arrow keys, reruns ShowUserInfo so
        /// the editors follow the row.
        /// </summary>
        private void DGRegCard_SelectionChanged(object sender, EventArgs e)
        {
            ShowUserInfo();
        }

        private void CmbRegRegionCode_TextChanged(object sender, EventArgs e)
        {
            IniDeviceList();
        }
        /// <summary>
        /// Only the door page fills this checklist. A region text that is not an integer throws in
        /// int.Parse, and the list is left unchanged.
        /// </summary>
        private void IniDeviceList()
        {
            try
            {
                int RegionCode = int.Parse(CmbRegRegionCode.Text.Trim());
                DataTable dtLift = ClsDeviceTB.LoadRegionDev(this, RegionCode, (byte)MainTab0.SelectedIndex, -1, -1, null);
                if (MainTab0.SelectedIndex == 0)
                {
                    for (int i = 0; i < DeviceList1.RowCount; i++)
                    {
                        for (int j = 0; j < DeviceList1.ColumnCount; j += 2)
                        {
                            // Devices are laid out row by row, ColumnCount / 2 per row. With 10
                            // columns, row 2 and j = 4 give 2 * 5 + 2 = 12, the 13th device. Slots
                            // with a device turn white and editable, with the address as tooltip.
                            // The rest turn grey, read-only and unchecked, and ShowUserInfo relies
                            // on that to skip them.
                            int DevIndex = i * (DeviceList1.ColumnCount / 2) + j / 2;
                            if (DevIndex < dtLift.Rows.Count)
                            {
                                DeviceList1.Rows[i].Cells[j + 1].Value = dtLift.Rows[DevIndex]["ID"];
                                DeviceList1.Rows[i].Cells[j + 1].ToolTipText = dtLift.Rows[DevIndex]["Address"].ToString();
                                DeviceList1.Rows[i].Cells[j].ReadOnly = false;
                                DeviceList1.Rows[i].Cells[j].Style.BackColor = Color.White;
                                DeviceList1.Rows[i].Cells[j + 1].Style.BackColor = Color.White;
                            }
                            else
                            {
                                DeviceList1.Rows[i].Cells[j + 1].Value = "";
                                DeviceList1.Rows[i].Cells[j + 1].ToolTipText = "";
                                DeviceList1.Rows[i].Cells[j].ReadOnly = true;
                                DeviceList1.Rows[i].Cells[j].Value = false;
                                DeviceList1.Rows[i].Cells[j].Style.BackColor = Color.Gray;
                                DeviceList1.Rows[i].Cells[j + 1].Style.BackColor = Color.Gray;
                            }
                        }
                    }
                }
            }
            catch { }
        }
        private void DeviceList2_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0) return;
            try
            {
                // Region -1 loads lift devices of every region for the pickers. Column 0 picks a
                // lift into column 1, and column 2 picks floors into column 3.
                DataTable dtLift = ClsDeviceTB.LoadRegionDev(this, -1, (byte)MainTab0.SelectedIndex, -1, -1, null);//加载本地标准电梯设备表信息;    
                if (e.ColumnIndex == 0)
                {
                    string LiftNo=FrmFloor.ShowMe(0, dtLift,"",false,this);
                    // A lift already present in any of the 9 rows, including the clicked row, is
                    // refused with a warning. An empty result from the picker is written as is and
                    // clears the cell.
                    if (LiftNo  != "")//选了电梯
                    {
                       for (int i = 0; i < 9; i++)
                        {
                            if (DeviceList2.Rows[i].Cells[e.ColumnIndex + 1].Value == null) continue;
                            if (DeviceList2.Rows[i].Cells[e.ColumnIndex + 1].Value.ToString() == LiftNo)
                            {
                                MessageBox.Show(clsmain.SysInfo[188], clsmain.SysInfo[4], MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                return;
                            }
                        }
                    }
                    DeviceList2.Rows[e.RowIndex].Cells[e.ColumnIndex + 1].Value = LiftNo;   
                }

                // The floor picker opens with the row's current floors. Its fourth argument is
                // true only when lift card type index 1 is selected, and the returned string
                // replaces the floors.
                if (e.ColumnIndex == 2)
                {
                    string oldDevice = "";
                    if(DeviceList2.Rows[e.RowIndex].Cells[e.ColumnIndex + 1].Value!=null)oldDevice= DeviceList2.Rows[e.RowIndex].Cells[e.ColumnIndex + 1].Value.ToString();
                    if (CmbCMD2.SelectedIndex == 1)
                      DeviceList2.Rows[e.RowIndex].Cells[e.ColumnIndex + 1].Value=FrmFloor.ShowMe(1, dtLift,oldDevice, true,this);
                    else
                       DeviceList2.Rows[e.RowIndex].Cells[e.ColumnIndex + 1].Value = FrmFloor.ShowMe(1, dtLift,oldDevice, false,this);
                }


            }
            catch { }
        }



    }
}
