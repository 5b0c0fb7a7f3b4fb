/*
 * Runs a modal dialog for picking card holders and access devices, then granting, revoking or
 * clearing their access on networked controllers. Four DataTables back four virtual-mode grids: a
 * left "available" list and a right "selected" list for users and for devices. Rows move between
 * the two sides with the add and remove buttons, and GridRef must run after every change so that
 * deleted rows are committed, grid sizes match and buttons are enabled correctly. BtnEnabled_Click
 * sends commands to each selected device in turn. It polls each controller's reply for up to one
 * second and saves each card's updated access record.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using MySkins.Controls;

namespace Lift
{
    /// <summary>
    /// Most controls sit on the base form's contentPanel; InitializeComponent also sets the base
    /// properties Ctrbox, ShowBottom and SizeAble.
    /// </summary>
    public class FrmUserAccess : MySkins.MyForm
    {
        private Button BtnDisable;
        private Button btnClear;
        private Button BtnEnabled;
        private Button BtnRemove1;
        private Button BtnAdd1;
        private Label LblDevices1;
        private Button btnClear1;
        private TextBox TxtTimes;
        private DateTimePicker ValidDT;
        private DataGridView RDevices;
        private DataGridView LDevices;
        private GroupBox GP0;
        private Button BtnSelBuild;
        private DataGridView LUser;
        private TextBox txtUser1;
        private Label lblUser1;
        private TextBox txtUser0;
        private Label lblUser0;
        private DataGridView RUser;
        private Button BtnRemove;
        private Button BtnAdd;
        private Label LblSelUser;
        private ComboBox CmbRegion;
        private Label lblRegion;
        private CheckBox CkIOSpan;
        private DateTimePicker Span1;
        private DateTimePicker Span0;
        private CheckBox CkTimes;
        private CheckBox CkDate;
        private GroupBox GpSpe;
        private Button BtnCopyAccess;
        private DataGridViewTextBoxColumn RDevCol_0;
        private DataGridViewTextBoxColumn RDevCol_1;
        private DataGridViewTextBoxColumn RDevCol_2;
        private DataGridViewTextBoxColumn RDevCol_3;
        private DataGridViewButtonColumn RDevCol_4;
        private DataGridViewTextBoxColumn RDevCol_5;
        private DataGridViewTextBoxColumn RDevCol_6;
        private DataGridViewTextBoxColumn RDevCol_7;
        private DataGridViewTextBoxColumn RDevCol_8;
        private DataGridViewTextBoxColumn RDevCol_9;
        private DataGridViewTextBoxColumn RDevCol_10;
        private DataGridViewTextBoxColumn LDevCol_0;
        private DataGridViewTextBoxColumn LDevCol_1;
        private DataGridViewTextBoxColumn LDevCol_2;
        private DataGridViewTextBoxColumn LDevCol_3;
        private DataGridViewButtonColumn LDevCol_4;
        private DataGridViewTextBoxColumn LDevCol_5;
        private DataGridViewTextBoxColumn LDevCol_6;
        private DataGridViewTextBoxColumn LDevCol_7;
        private DataGridViewTextBoxColumn LDevCol_8;
        private DataGridViewTextBoxColumn LDevCol_9;
        private DataGridViewTextBoxColumn LDevCol_10;
        private DataGridViewTextBoxColumn RUserCol0;
        private DataGridViewTextBoxColumn RUserCol1;
        private DataGridViewTextBoxColumn RUserCol2;
        private DataGridViewTextBoxColumn LUserCol0;
        private DataGridViewTextBoxColumn LUserCol1;
        private DataGridViewTextBoxColumn LUserCol2;
        private System.Windows.Forms.Label LblUserCount;
        private CheckBox Ckdq;

        /// <summary>
        /// Value that ShowMe returns to the caller after the dialog closes.
        /// </summary>
        private string ret = "";
        private int Ind = 0;

        /// <summary>
        /// Users still available to add, loaded from ClsUserTB.LoadUserForAccess; BtnAdd and
        /// BtnRemove move rows between this table and RUserTB, matching them by CardID.
        /// </summary>
        private DataTable LUserTB = new DataTable();
        /// <summary>
        /// Users the enable and disable operations act on; it starts as an empty Clone of LUserTB,
        /// so both tables share one schema.
        /// </summary>
        private DataTable RUserTB = new DataTable();
        /// <summary>
        /// Devices the operations target; BtnAdd1 keeps them to a single RegionCode, and row 0's
        /// RegionCode becomes the card's region when enabling.
        /// </summary>
        private DataTable RDevTB = new DataTable();
        /// <summary>
        /// Candidate devices taken from ClsDeviceTB.Alltable; it is rebuilt whenever the region
        /// text changes, leaving out any PKid already in RDevTB.
        /// </summary>
        private DataTable LDevTB = new DataTable();

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// InitializeComponent runs first so that every control exists when the form is passed to
        /// clsmain.SetGUILag.
        /// </summary>
        public FrmUserAccess()
        {
            InitializeComponent();

            clsmain.SetGUILag(this);
        }

        /// <summary>
        /// Shows the form modally over Owner and reads ret before the using block disposes the
        /// form.
        /// </summary>
        public static string ShowMe(IWin32Window Owner)
        {
            using (FrmUserAccess FrmIns = new FrmUserAccess())
            {
                FrmIns.ShowDialog(Owner);
                return FrmIns.ret;
            }

        }

        /// <summary>
        /// Fills the region combo, then builds the device and user tables, resets the pickers and
        /// sizes the grids.
        /// </summary>
        private void FrmUserAccess_Load(object sender, EventArgs e)
        {
            //ComboBox
            ClsDeviceTB.FillRegionCodes(this, CmbRegion, 0);

            //加载DataTable
            DataView mDV = ClsDeviceTB.Alltable.DefaultView;
            mDV.RowFilter = "DeviceType = null";
            mDV.RowFilter = "DeviceType = 0 and Status =1 and CommType=1";
            // Sorting by region first keeps devices of one region together in the left list.
            mDV.Sort = "RegionCode,ID,status ASC";
            // ToTable copies the filtered, sorted view into a new table, so moving rows later
            // never touches Alltable.
            this.LDevTB = mDV.ToTable();
            // Clone copies only the schema, so the right-hand device list starts empty but has the
            // same columns.
            this.RDevTB = LDevTB.Clone();
            // Both filter strings are empty and the flag is false, which matches the starting
            // state of txtUser0, txtUser1 and Ckdq.
            this.LUserTB = ClsUserTB.LoadUserForAccess(this, "", "", false);
            this.RUserTB = LUserTB.Clone();

            //刷新DateTimePicker
            Span0.Value = clsmain.CDate("00:00:00");
            // Together with Span0, the default time window covers the whole day, 00:00:00 to
            // 23:59:59.
            Span1.Value = clsmain.CDate("23:59:59");
            // Today at 00:00, plus one day, minus one second, gives 23:59:59 today.
            ValidDT.Value = DateTime.Today.Date.AddDays(1).AddSeconds(-1);

            // Sizes the virtual grids to the new tables and sets the starting button states.
            this.GridRef();
        }

        // 事件方法
        private void BtnEnabled_Click(object sender, EventArgs e)
        {
            // Shared handler for five buttons. The Tag string picks the operation: 0 grants and 1
            // revokes per user and device, 2 and 3 send a clear to each device, and 4 opens
            // FrmCopyAccess.
            Button btn = (Button)sender;
            byte tag = byte.Parse(btn.Tag.ToString());

            string msg = "\"" + btn.Text +"\"";

            ClsCard cc = new ClsCard();
            ClsDevice[] dvs;
            FrmMsg fmsg = null;
            bool stop = false;  //操作中止

            // The wait loops below call Application.DoEvents, so the form is disabled to keep the
            // user from editing the lists or starting a second operation while one is running.
            btn.Enabled = false;
            this.Enabled = false;   //执行中不可再改动列表

            switch (tag)
            {//操作
                case 0://启用
                case 1://禁用
                    string devs = "";
                    string[] strs = new string[10];
                    string strold = "";
                    int rcode = 0;
                    string resolvedevID = "";
                    //计算执行进度
                    fmsg = new FrmMsg(clsmain.SysInfo[299] + msg, true, RUserTB.Rows.Count, true, true, RDevTB.Rows.Count);//操作中
                    fmsg.iProgvalue = 0;
                    fmsg.Show(this.Owner);
                    // Each selected user's card is updated against every selected device, then
                    // saved once.
                    for (int i = 0; i < RUserTB.Rows.Count; i++)
                    {//启用、禁用操作
                        fmsg.iProgvalue = i;
                        fmsg.iProgvalue2 = 0;
                        fmsg.Message = clsmain.SysInfo[299] + RUserTB.Rows[i]["UserName"] + "-" + RUserTB.Rows[i]["CardID"];//操作中
                        //设置卡号全面信息
                        cc = ClsCardTB.GetObj(this, RUserTB.Rows[i]["CardID"].ToString());
                        //加载权限设置
                        rcode = int.Parse(RDevTB.Rows[0]["RegionCode"].ToString());
                        // Only enabling changes the card's settings; disabling only removes device
                        // IDs.
                        if (tag == 0)
                        {
                            // Span0.Enabled follows CkIOSpan; when it is unchecked, the card keeps
                            // its current time window.
                            if (Span0.Enabled)
                            {
                                cc.InOutSTime1 = Span0.Value.TimeOfDay;
                                cc.InOutETime1 = Span1.Value.TimeOfDay;
                            }
                            // A count that does not parse leaves Times1 unchanged; a disabled or
                            // empty box sets it to 0.
                            if (TxtTimes.Enabled && TxtTimes.Text != "")
                            {
                                try
                                {
                                    cc.Times1 = int.Parse(TxtTimes.Text);
                                }
                                catch
                                {
                                }
                            }
                            else
                            {
                                cc.Times1 = 0;
                            }
                            if (ValidDT.Enabled)
                            {
                                // Moves the chosen day to its last second, so a picker value of
                                // 10:30 becomes 23:59:59 on the same day.
                                cc.EndDate1 = ValidDT.Value.Date.AddDays(1).AddSeconds(-1);
                            }
                            // This comparison must run before RegionCode1 is overwritten on the
                            // next line, because it checks the card's old region.
                            if (cc.RegionCode1 != rcode)
                                cc.Devices1 = "";   //原设备号属于另一区域, 不保留
                            cc.RegionCode1 = rcode;
                        }
                        //门1权限设置
                        strold = cc.Devices1;
                        strs = cc.Devices1.Split('|');
                        dvs = new ClsDevice[RDevTB.Rows.Count];
                        devs = "";
                        resolvedevID = "";
                        for (int k = 0; k < RDevTB.Rows.Count; k++)
                        {
                            //添加门权限
                            dvs[k] = new ClsDevice();
                            dvs[k].SetMeInfo(RDevTB.Rows[k]);
                            // Only devices with a positive ID and CommType 1 are sent commands;
                            // other rows only advance the progress bar.
                            if (dvs[k].ID > 0 && dvs[k].CommType == 1)
                            {
                                //网络控制器
                                ClsDeviceTB.TCPDevices[dvs[k].PKid].TCPClient.SetCardAcess(dvs[k], tag, cc);
                                //发送数据 更新权限
                                Application.DoEvents();
                                DateTime dateTime = DateTime.Now;
                                // Polls every 10 ms while pumping messages; after more than 1000
                                // ms the result is forced to R_TIMEOUT, which ends the loop.
                                while (ClsDeviceTB.TCPDevices[dvs[k].PKid].TCPClient.STC_RESULT.RESULT == enumCmdResult.R_WAITING_RET)
                                {
                                    System.Threading.Thread.Sleep(10);
                                    Application.DoEvents();
                                    if ((DateTime.Now - dateTime).TotalMilliseconds > 1000)
                                    {
                                        //操作超时
                                        ClsDeviceTB.TCPDevices[dvs[k].PKid].TCPClient.STC_RESULT.RESULT = enumCmdResult.R_TIMEOUT;
                                    }
                                }
                                //响应
                                switch (ClsDeviceTB.TCPDevices[dvs[k].PKid].TCPClient.STC_RESULT.RESULT)
                                {
                                    case enumCmdResult.R_SENDING_FAIL://控制器未响应
                                        if (fmsg != null)
                                            fmsg.Hide();
                                        // The progress dialog is hidden so the question is not
                                        // covered; it is shown again after this device.
                                        if (MessageBox.Show(this, msg +clsmain.SysInfo[306] + dvs[k].ID +"|"+clsmain.SysInfo[259] +":"+ dvs[k].RegionCode, clsmain.SysInfo[4], MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                                            stop = true;
                                        break;
                                    case enumCmdResult.R_CARD_FULL_STOP://控制器响应 操作失败
                                        if (fmsg != null) fmsg.Hide();
                                        if (MessageBox.Show(this, msg + clsmain.SysInfo[306] + dvs[k].ID +"|"+clsmain.SysInfo[259] +":"+dvs[k].RegionCode + clsmain.SysInfo[307], clsmain.SysInfo[4], MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                                            stop = true;
                                        break;
                                    case enumCmdResult.R_TIMEOUT://控制器响应 响应超时
                                        if (fmsg != null) fmsg.Hide();
                                        if (MessageBox.Show(this, msg + clsmain.SysInfo[306] + dvs[k].ID + "|" + clsmain.SysInfo[259] + ":" + dvs[k].RegionCode + clsmain.SysInfo[308], clsmain.SysInfo[4], MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                                            stop = true;
                                        break;
                                    default://控制器响应 操作成功
                                        // A device ID is appended only if it is not already in the
                                        // card's list. With strold "3|7" and devices 7 and 9, 7 is
                                        // skipped and 9 is added, giving devs "3|7|9". With strold
                                        // "", devs becomes "9" after the leading '|' is trimmed.
                                        if (tag == 0) //启用
                                        {
                                            // For enabling, this is always true after RegionCode1
                                            // was assigned above, so every existing ID is checked.
                                            if (rcode == cc.RegionCode1)
                                            {
                                                for (int a = 0; a < strs.Length; a++)
                                                {
                                                    if (strs[a] == RDevTB.Rows[k]["ID"].ToString() && strs[a] != "")
                                                    {
                                                        // Jumping to SKIP still recomputes devs, so IDs
                                                        // appended earlier are kept.
                                                        goto SKIP;
                                                    }
                                                }
                                            }
                                            resolvedevID += "|" + RDevTB.Rows[k]["ID"].ToString();
                                        SKIP:
                                            devs = (strold + resolvedevID).TrimStart('|');
                                        }
                                        else //禁用
                                        {
                                            // Blanks the first matching entry in strs; the list is
                                            // rebuilt from the remaining entries after the device
                                            // loop.
                                            if (rcode == cc.RegionCode1)
                                            {
                                                for (int a = 0; a < strs.Length; a++)
                                                {
                                                    if (strs[a] == RDevTB.Rows[k]["ID"].ToString())
                                                    {
                                                        strs[a] = "";
                                                        break;
                                                    }
                                                }
                                            }
                                        }
                                        break;
                                }
                                // Leaving the device loop skips the remaining devices for this
                                // user; the card is still saved below.
                                if (stop)
                                    break;
                            }
                            //提示信息 进度加1
                            if (fmsg != null)
                            {
                                // Shows the progress dialog again if a failure prompt hid it.
                                if (!fmsg.Visible)
                                    fmsg.Show(this);
                                fmsg.iProgvalue2 = k + 1;
                                fmsg.Refresh();
                            }
                        }
                        //禁用 重新设置权限
                        if (tag == 1)
                        {
                            // Joins the entries that were not blanked, so ["3","","9"] becomes
                            // "3|9". If none remain, EndDate1 is set to the last second of
                            // yesterday.
                            devs = "";
                            for (int a = 0; a < strs.Length; a++)
                            {
                                if (strs[a] != "")
                                    devs += devs == "" ? strs[a] : "|" + strs[a];
                            }
                            if (devs == "")
                                cc.EndDate1 = System.DateTime.Now.Date.AddSeconds(-1);
                        }
                        // When devs is empty, Devices1 keeps its current value; in the disable
                        // case, the change that matters is the past EndDate1 set above.
                        if (devs != "")
                            cc.Devices1 = devs;
                        // The card is saved before the stop check, so a user whose devices were
                        // only partly processed still has those results stored.
                        cc.UpdateAccess0(this);
                        // Jumps past the remaining users straight to closing the progress dialog.
                        if (stop)
                            goto FEC;
                        //提示信息 进度加1
                        if (fmsg != null)
                        {
                            if (!fmsg.Visible)
                                fmsg.Show(this);
                            fmsg.iProgvalue = i + 1;
                            fmsg.Refresh();
                        }
                    }
                    break;
                case 2://清空
                // Tags 2 and 3 become 0 and 1 for ClearCardAcess. No user or card is involved,
                // only each selected device.
                case 3:
                    // Only the device axis is used for progress here; the user loop does not
                    // apply.
                    fmsg = new FrmMsg(clsmain.SysInfo[299] + msg, true, RDevTB.Rows.Count, true, false, 100);//操作中
                    fmsg.iProgvalue = 0;
                    fmsg.Show(this.Owner);
                    dvs = new ClsDevice[RDevTB.Rows.Count];
                    for (int i = 0; i < RDevTB.Rows.Count; i++)
                    {
                        dvs[i] = new ClsDevice();
                        dvs[i].SetMeInfo(RDevTB.Rows[i]);
                        if (dvs[i].ID > 0 && dvs[i].CommType == 1)
                        {
                            //网络控制器
                            ClsDeviceTB.TCPDevices[dvs[i].PKid].TCPClient.ClearCardAcess(dvs[i], (byte)(tag - 2));
                            //发送数据 清空(2)门1/陌2
                            Application.DoEvents();
                            DateTime dateTime = DateTime.Now;
                            while (ClsDeviceTB.TCPDevices[dvs[i].PKid].TCPClient.STC_RESULT.RESULT == enumCmdResult.R_WAITING_RET)
                            {
                                System.Threading.Thread.Sleep(10);
                                Application.DoEvents();
                                if ((DateTime.Now - dateTime).TotalMilliseconds > 1000)
                                {
                                    //操作超时
                                    ClsDeviceTB.TCPDevices[dvs[i].PKid].TCPClient.STC_RESULT.RESULT = enumCmdResult.R_TIMEOUT;
                                }
                            }
                            //响应
                            switch (ClsDeviceTB.TCPDevices[dvs[i].PKid].TCPClient.STC_RESULT.RESULT)
                            {
                                // Either failure asks whether to continue; any other result,
                                // success included, is passed over without comment.
                                case enumCmdResult.R_SENDING_FAIL://控制器未响应
                                case enumCmdResult.R_CARD_FULL_STOP://控制器响应 操作失败
                                    if (fmsg != null)
                                        fmsg.Hide();
                                    if (MessageBox.Show(this, msg + clsmain.SysInfo[306] + dvs[i].ID + "|" + clsmain.SysInfo[259] + ":" + dvs[i].RegionCode, clsmain.SysInfo[4], MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                                        stop = true;
                                    break;
                                case enumCmdResult.R_TIMEOUT://控制器响应 响应超时
                                    if (fmsg != null) fmsg.Hide();
                                    if (MessageBox.Show(this, msg + clsmain.SysInfo[306] + dvs[i].ID + "|" + clsmain.SysInfo[259] + ":" + dvs[i].RegionCode + clsmain.SysInfo[308], clsmain.SysInfo[4], MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                                        stop = true;
                                    break;
                            }
                            if (stop)
                                break;
                        }
                        //提示信息 进度加1
                        if (fmsg != null)
                        {
                            if (!fmsg.Visible)
                                fmsg.Show(this);
                            fmsg.iProgvalue2 = i + 1;
                            fmsg.Refresh();
                        }
                    }
                    break;
                case 4://拷贝
                    // Tag 4 uses no progress dialog and gets no completion message.
                    FrmCopyAccess.ShowMe(this);
                    break;
            }
        // Shared exit for every tag and for the early stop; errors while closing the progress
        // dialog are ignored.
        FEC:
            try
            {
                if (fmsg != null)
                    fmsg.Close();
            }
            catch
            {
            }

            // The completion notice appears for tags 0 to 3 unless stop is set; failures the user
            // chose to continue past still end with this notice.
            if(tag<4 && !stop)
                MessageBox.Show(this, "“"+ btn.Text + "”" + clsmain.SysInfo[9], clsmain.SysInfo[4], MessageBoxButtons.OK, MessageBoxIcon.Information);

            // Turns controls back on; GridRef is not called, so the lists stay as they were.
            btn.Enabled = true;
            this.Enabled = true;
        }

        private void LDevices_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {

        }

        /// <summary>
        /// In virtual mode the grid asks for each cell; the lookup into LDevTB is passed to
        /// ClsDeviceTB.CellValueNeeded, and any exception is swallowed so the cell is left without
        /// a value.
        /// </summary>
        private void LDevices_CellValueNeeded(object sender, DataGridViewCellValueEventArgs e)
        {
            try
            {
                ClsDeviceTB.CellValueNeeded(LDevTB, sender, e);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Same as the left device grid, but reads from RDevTB.
        /// </summary>
        private void RDevices_CellValueNeeded(object sender, DataGridViewCellValueEventArgs e)
        {
            try
            {
                ClsDeviceTB.CellValueNeeded(RDevTB, sender, e);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Grid column n shows table column n, so LUserTB's column order must match LUserCol0 to
        /// LUserCol2; the bounds checks keep requests outside the table from throwing.
        /// </summary>
        private void LUser_CellValueNeeded(object sender, DataGridViewCellValueEventArgs e)
        {
            if (e.ColumnIndex > -1 && e.RowIndex > -1 && e.RowIndex < LUserTB.Rows.Count && e.ColumnIndex < LUser.Columns.Count)
            {
                e.Value = LUserTB.Rows[e.RowIndex][e.ColumnIndex].ToString();
            }
        }

        /// <summary>
        /// Mirrors LUser_CellValueNeeded for RUserTB, with the same column-order rule.
        /// </summary>
        private void RUser_CellValueNeeded(object sender, DataGridViewCellValueEventArgs e)
        {
            if (e.ColumnIndex > -1 && e.RowIndex > -1 && e.RowIndex < RUserTB.Rows.Count && e.ColumnIndex < RUser.Columns.Count)
            {
                e.Value = RUserTB.Rows[e.RowIndex][e.ColumnIndex].ToString();
            }
        }

        // 覆盖列名排序
        private void LDevices_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // The table is passed by ref so ColumnHeaderOperate can assign a new table to the
            // field, and the CellValueNeeded handlers then read the new one.
            ClsTable.ColumnHeaderOperate(ref LDevTB, sender, e);
        }
        private void RDevices_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            ClsTable.ColumnHeaderOperate(ref RDevTB, sender, e);
        }
        private void LUser_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            ClsTable.ColumnHeaderOperate(ref LUserTB, sender, e);
        }
        private void RUser_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            ClsTable.ColumnHeaderOperate(ref RUserTB, sender, e);
        }

        // 控制按钮
        private void BtnAdd_Click(object sender, EventArgs e)
        {
            // Grid row indexes match LUserTB row indexes, because the virtual grid reads the table
            // by row index.
            if (LUser.SelectedRows.Count == 0)
                return;
            // CardIDs are gathered and imported first; deleting comes in a second pass, and
            // GridRef's AcceptChanges removes those rows.
            string[] IDs = new string[LUser.SelectedRows.Count];
            for (int i = 0; i < LUser.SelectedRows.Count; i++)
            {
                int curid = LUser.SelectedRows[i].Index;
                IDs[i] = this.LUserTB.Rows[curid]["CardID"].ToString();
                DataRow[] foundrows = RUserTB.Select(" CardID = '" + IDs[i] + "'");
                if (foundrows.Length < 1)
                    RUserTB.ImportRow(this.LUserTB.Rows[curid]);
            }
            // Deletes the moved rows from the left by CardID rather than by index.
            for (int i = 0; i < LUser.SelectedRows.Count; i++)
            {
                DataRow[] foundrows = LUserTB.Select("CardID= '" + IDs[i] + "'");
                if(foundrows.Length!=0)
                    foundrows[0].Delete();
            }
            this.GridRef();
        }

        /// <summary>
        /// Mirrors BtnAdd_Click in the other direction, moving selected users from RUserTB back to
        /// LUserTB.
        /// </summary>
        private void BtnRemove_Click(object sender, EventArgs e)
        {
            if (RUser.SelectedRows.Count == 0)
                return;
            string[] IDs = new string[RUser.SelectedRows.Count];
            for (int i = 0; i < RUser.SelectedRows.Count; i++)
            {
                int curid = RUser.SelectedRows[i].Index;
                IDs[i] = this.RUserTB.Rows[curid]["CardID"].ToString();
                DataRow[] foundrows = LUserTB.Select(" CardID = '" + IDs[i] + "'");
                if (foundrows.Length < 1)
                    LUserTB.ImportRow(this.RUserTB.Rows[curid]);
            }
            for (int i = 0; i < RUser.SelectedRows.Count; i++)
            {
                DataRow[] foundrows = RUserTB.Select("CardID= '" + IDs[i] + "'");
                if (foundrows.Length != 0)
                    foundrows[0].Delete();
            }
            this.GridRef();
        }

        /// <summary>
        /// Moves devices right while keeping RDevTB to one region. The first row imported sets that
        /// region for later rows in the same click, so selecting regions 1, 1, 2 into an empty list
        /// moves the first two and then stops with a notice.
        /// </summary>
        private void BtnAdd1_Click(object sender, EventArgs e)
        {
            if (LDevices.SelectedRows.Count == 0)
                return;
            int[] IDs = new int[LDevices.SelectedRows.Count];
            for (int i = 0; i < LDevices.SelectedRows.Count; i++)
            {
                int curid = LDevices.SelectedRows[i].Index;
                IDs[i] = int.Parse(LDevTB.Rows[curid]["PKid"].ToString());
                if (RDevTB.Rows.Count > 0)
                {
                    if (LDevTB.Rows[curid]["RegionCode"].ToString() != RDevTB.Rows[0]["RegionCode"].ToString())
                    {
                        FrmNotice.ShowMe(this, clsmain.SysInfo[311], System.Drawing.Color.Red, 0.01f);
                        IDs[i] = 0;     //此行不移动; 已移入的行照常从左表删除
                        break;
                    }
                }
                // Skips devices whose PKid is already in RDevTB.
                DataRow[] foundrows = RDevTB.Select(" PKid = " + IDs[i] + "");
                if (foundrows.Length < 1)
                    RDevTB.ImportRow(this.LDevTB.Rows[curid]);
            }
            // IDs left after the break are still 0, the array default, so only rows moved before
            // the mismatch are removed from the left.
            for (int i = 0; i < LDevices.SelectedRows.Count; i++)
            {
                DataRow[] foundrows = LDevTB.Select("PKid= " + IDs[i] + "");
                if (foundrows.Length != 0)
                    foundrows[0].Delete();
            }
            this.GridRef();
        }

        /// <summary>
        /// Every selected device leaves RDevTB, but it returns to LDevTB only when it fits the
        /// current left list.
        /// </summary>
        private void BtnRemove1_Click(object sender, EventArgs e)
        {
            if (RDevices.SelectedRows.Count == 0)
                return;
            int[] IDs = new int[RDevices.SelectedRows.Count];
            for (int i = 0; i < RDevices.SelectedRows.Count; i++)
            {
                int curid = RDevices.SelectedRows[i].Index;
                IDs[i] = int.Parse(RDevTB.Rows[curid]["PKid"].ToString());
                if (LDevTB.Rows.Count > 0)
                {
                    DataRow[] foundrows = LDevTB.Select(" PKid = " + IDs[i] + "");
                    // With a region typed in, a device goes back only if its RegionCode equals
                    // LDevTB row 0's; otherwise it drops out of both lists until the region filter
                    // is rebuilt.
                    if (CmbRegion.Text.Trim() != "")
                    {
                        if (RDevTB.Rows[curid]["RegionCode"].ToString() == LDevTB.Rows[0]["RegionCode"].ToString())
                        {
                            if (foundrows.Length < 1)
                                LDevTB.ImportRow(this.RDevTB.Rows[curid]);
                        }
                    }
                    else
                    {
                        if (foundrows.Length < 1)
                            LDevTB.ImportRow(this.RDevTB.Rows[curid]);
                    }
                }
                else
                {
                    // An empty left list takes the row without any region check.
                    LDevTB.ImportRow(this.RDevTB.Rows[curid]);

                }
            }
            for (int i = 0; i < RDevices.SelectedRows.Count; i++)
            {
                DataRow[] foundrows = RDevTB.Select("PKid= " + IDs[i] + "");
                if (foundrows.Length != 0)
                    foundrows[0].Delete();
            }
            this.GridRef();
        }

        /// <summary>
        /// Central refresh after every change to the lists. AcceptChanges removes rows marked
        /// Deleted, so the counts are correct; the grids are then resized and repainted, and the
        /// buttons are enabled to suit.
        /// </summary>
        private void GridRef()
        {
            LDevTB.AcceptChanges();
            RDevTB.AcceptChanges();
            LUserTB.AcceptChanges();
            RUserTB.AcceptChanges();
            LDevices.RowCount = LDevTB.Rows.Count;
            RDevices.RowCount = RDevTB.Rows.Count;
            LUser.RowCount = LUserTB.Rows.Count;
            RUser.RowCount = RUserTB.Rows.Count;
            LDevices.Refresh();
            RDevices.Refresh();
            LUser.Refresh();
            RUser.Refresh();
            // Enabling and disabling need both right-hand lists to have rows; this is what makes
            // RDevTB.Rows[0] safe to read in BtnEnabled_Click.
            this.BtnEnabled.Enabled = RDevTB.Rows.Count>0 && RUserTB.Rows.Count>0;
            this.BtnDisable.Enabled = RDevTB.Rows.Count > 0 && RUserTB.Rows.Count > 0;
            this.btnClear.Enabled = RDevTB.Rows.Count > 0;
            this.btnClear1.Enabled = RDevTB.Rows.Count > 0;
            this.BtnAdd.Enabled = LUserTB.Rows.Count > 0;
            this.BtnRemove.Enabled = RUserTB.Rows.Count > 0;
            this.BtnAdd1.Enabled = LDevTB.Rows.Count > 0;
            this.BtnRemove1.Enabled = RDevTB.Rows.Count > 0;
            // Shows how many users are selected.
            this.LblUserCount.Text = RUserTB.Rows.Count.ToString();
        }

        private void RDevices_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {

        }

        /// <summary>
        /// Rebuilds the left device list for the region typed or chosen. "12" filters to RegionCode
        /// 12; an empty or non-numeric entry leaves curR at -1, and all regions are shown.
        /// </summary>
        private void CmbRegion_TextChanged(object sender, EventArgs e)
        {
            int curR = -1;
            try
            {
                curR = int.Parse(CmbRegion.Text);
            }catch{}
            DataView mDV = ClsDeviceTB.Alltable.DefaultView;
            mDV.RowFilter = "DeviceType = null";
            if (curR >= 0)
            {
                mDV.RowFilter = "DeviceType = 0 and Status =1 and CommType=1 and RegionCode = " + curR;
            }
            else
            {
                mDV.RowFilter = "DeviceType = 0 and Status =1 and CommType=1";
            }
            mDV.Sort = "RegionCode,ID,status ASC";

            // Replacing LDevTB drops any earlier left-side changes; devices already in RDevTB are
            // then removed from it.
            LDevTB = mDV.ToTable();
            for (int i = 0; i < RDevTB.Rows.Count; i++)
            {
                DataRow[] foundrows = LDevTB.Select(" PKid = " + RDevTB.Rows[i]["PKid"].ToString()); 
                if(foundrows.Length!=0)
                    foundrows[0].Delete();
                LDevTB.AcceptChanges();
            }
            this.GridRef();
        }

        /// <summary>
        /// Runs when txtUser0, txtUser1 or Ckdq changes. It reloads the left users with the current
        /// filters, then removes any CardID already on the right; errors while removing are
        /// swallowed, and GridRef still runs.
        /// </summary>
        private void txtUser0_TextChanged(object sender, EventArgs e)
        {
            this.LUserTB = ClsUserTB.LoadUserForAccess(this, this.txtUser0.Text.Trim(), this.txtUser1.Text.Trim(), Ckdq.Checked);
            try
            {
                for (int i = 0; i < this.RUserTB.Rows.Count; i++)
                {
                    DataRow[] foundrows = LUserTB.Select(" CardID = '" + RUserTB.Rows[i]["CardID"].ToString() + "'");
                    if (foundrows.Length != 0)
                        foundrows[0].Delete();
                    LUserTB.AcceptChanges();
                }
            }
            catch
            {
            }
            this.GridRef();
        }

        /// <summary>
        /// The three checkboxes share this handler by Tag. The Enabled states it sets are what
        /// BtnEnabled_Click checks to decide whether the time window, end date and count are
        /// applied.
        /// </summary>
        private void CkIOSpan_CheckedChanged(object sender, EventArgs e)
        {
            CheckBox ck = (CheckBox)sender;
            switch (int.Parse(ck.Tag.ToString()))
            {
                case 0:
                    Span0.Enabled = ck.Checked;
                    Span1.Enabled = ck.Checked;
                    break;
                case 1:
                    ValidDT.Enabled = ck.Checked;
                    break;
                case 2:
                    TxtTimes.Enabled = ck.Checked;
                    break;
            }
        }

        /// <summary>
        /// Cancelling keeps focus in TxtTimes until ClsConvert.CheckValue accepts the text.
        /// </summary>
        private void TxtTimes_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            TextBox txt = (TextBox)sender;
            if (!ClsConvert.CheckValue(this, txt, "0"))
            {
                e.Cancel = true;
            }
        }

        private void BtnSelBuild_Click(object sender, EventArgs e)
        {
            string str = FrmBuilds.ShowMe(this);
            // Setting txtUser1 raises txtUser0_TextChanged, which reloads the left user list.
            txtUser1.Text = str;
        }

        /// <summary>
        /// Disposes the components container, if any, before the base form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the controls from resources and wires them up. All five action buttons (Tags 0 to
        /// 4) go to BtnEnabled_Click, the three checkboxes (Tags 0 to 2) to
        /// CkIOSpan_CheckedChanged, and txtUser0, txtUser1 and Ckdq to txtUser0_TextChanged. All
        /// four grids are read-only with VirtualMode on, so their cells come only from the
        /// CellValueNeeded handlers.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmUserAccess));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            this.BtnDisable = new System.Windows.Forms.Button();
            this.btnClear = new System.Windows.Forms.Button();
            this.BtnEnabled = new System.Windows.Forms.Button();
            this.RDevices = new System.Windows.Forms.DataGridView();
            this.RDevCol_0 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.RDevCol_1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.RDevCol_2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.RDevCol_3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.RDevCol_4 = new System.Windows.Forms.DataGridViewButtonColumn();
            this.RDevCol_5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.RDevCol_6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.RDevCol_7 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.RDevCol_8 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.RDevCol_9 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.RDevCol_10 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.LDevices = new System.Windows.Forms.DataGridView();
            this.LDevCol_0 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.LDevCol_1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.LDevCol_2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.LDevCol_3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.LDevCol_4 = new System.Windows.Forms.DataGridViewButtonColumn();
            this.LDevCol_5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.LDevCol_6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.LDevCol_7 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.LDevCol_8 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.LDevCol_9 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.LDevCol_10 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.BtnRemove1 = new System.Windows.Forms.Button();
            this.BtnAdd1 = new System.Windows.Forms.Button();
            this.LblDevices1 = new System.Windows.Forms.Label();
            this.btnClear1 = new System.Windows.Forms.Button();
            this.ValidDT = new System.Windows.Forms.DateTimePicker();
            this.TxtTimes = new System.Windows.Forms.TextBox();
            this.GP0 = new System.Windows.Forms.GroupBox();
            this.BtnRemove = new System.Windows.Forms.Button();
            this.BtnAdd = new System.Windows.Forms.Button();
            this.BtnSelBuild = new System.Windows.Forms.Button();
            this.RUser = new System.Windows.Forms.DataGridView();
            this.RUserCol0 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.RUserCol1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.RUserCol2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.LUser = new System.Windows.Forms.DataGridView();
            this.LUserCol0 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.LUserCol1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.LUserCol2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.txtUser1 = new System.Windows.Forms.TextBox();
            this.LblSelUser = new System.Windows.Forms.Label();
            this.BtnCopyAccess = new System.Windows.Forms.Button();
            this.lblUser1 = new System.Windows.Forms.Label();
            this.txtUser0 = new System.Windows.Forms.TextBox();
            this.lblUser0 = new System.Windows.Forms.Label();
            this.CmbRegion = new System.Windows.Forms.ComboBox();
            this.lblRegion = new System.Windows.Forms.Label();
            this.CkIOSpan = new System.Windows.Forms.CheckBox();
            this.Span0 = new System.Windows.Forms.DateTimePicker();
            this.Span1 = new System.Windows.Forms.DateTimePicker();
            this.CkDate = new System.Windows.Forms.CheckBox();
            this.CkTimes = new System.Windows.Forms.CheckBox();
            this.GpSpe = new System.Windows.Forms.GroupBox();
            this.LblUserCount = new System.Windows.Forms.Label();
            this.Ckdq = new System.Windows.Forms.CheckBox();
            this.contentPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.RDevices)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LDevices)).BeginInit();
            this.GP0.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.RUser)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LUser)).BeginInit();
            this.GpSpe.SuspendLayout();
            this.SuspendLayout();
            // 
            // contentPanel
            // 
            resources.ApplyResources(this.contentPanel, "contentPanel");
            this.contentPanel.Controls.Add(this.GpSpe);
            this.contentPanel.Controls.Add(this.CmbRegion);
            this.contentPanel.Controls.Add(this.lblRegion);
            this.contentPanel.Controls.Add(this.RDevices);
            this.contentPanel.Controls.Add(this.LblDevices1);
            this.contentPanel.Controls.Add(this.BtnRemove1);
            this.contentPanel.Controls.Add(this.BtnAdd1);
            this.contentPanel.Controls.Add(this.LDevices);
            this.contentPanel.Controls.Add(this.btnClear1);
            this.contentPanel.Controls.Add(this.btnClear);
            this.contentPanel.Controls.Add(this.BtnEnabled);
            this.contentPanel.Controls.Add(this.BtnDisable);
            this.contentPanel.Controls.Add(this.GP0);
            // 
            // BtnDisable
            // 
            resources.ApplyResources(this.BtnDisable, "BtnDisable");
            this.BtnDisable.BackColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.BtnDisable.ForeColor = System.Drawing.Color.White;
            this.BtnDisable.Image = global::Lift.Properties.Resources.BtnNok;
            this.BtnDisable.Name = "BtnDisable";
            this.BtnDisable.Tag = "1";
            this.BtnDisable.UseVisualStyleBackColor = false;
            this.BtnDisable.Click += new System.EventHandler(this.BtnEnabled_Click);
            // 
            // btnClear
            // 
            this.btnClear.BackColor = System.Drawing.Color.OrangeRed;
            resources.ApplyResources(this.btnClear, "btnClear");
            this.btnClear.ForeColor = System.Drawing.Color.White;
            this.btnClear.Image = global::Lift.Properties.Resources.delete;
            this.btnClear.Name = "btnClear";
            this.btnClear.Tag = "2";
            this.btnClear.UseVisualStyleBackColor = false;
            this.btnClear.Click += new System.EventHandler(this.BtnEnabled_Click);
            // 
            // BtnEnabled
            // 
            resources.ApplyResources(this.BtnEnabled, "BtnEnabled");
            this.BtnEnabled.BackColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.BtnEnabled.ForeColor = System.Drawing.Color.White;
            this.BtnEnabled.Image = global::Lift.Properties.Resources.BtnOk;
            this.BtnEnabled.Name = "BtnEnabled";
            this.BtnEnabled.Tag = "0";
            this.BtnEnabled.UseVisualStyleBackColor = false;
            this.BtnEnabled.Click += new System.EventHandler(this.BtnEnabled_Click);
            // 
            // RDevices
            // 
            this.RDevices.AllowUserToAddRows = false;
            this.RDevices.AllowUserToDeleteRows = false;
            this.RDevices.AllowUserToResizeRows = false;
            this.RDevices.BackgroundColor = System.Drawing.Color.FromArgb(230, 230, 230);
            this.RDevices.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.WhiteSmoke;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Arial", 9F);
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.RDevices.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            resources.ApplyResources(this.RDevices, "RDevices");
            this.RDevices.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.RDevCol_0,
            this.RDevCol_1,
            this.RDevCol_2,
            this.RDevCol_3,
            this.RDevCol_4,
            this.RDevCol_5,
            this.RDevCol_6,
            this.RDevCol_7,
            this.RDevCol_8,
            this.RDevCol_9,
            this.RDevCol_10});
            this.RDevices.EnableHeadersVisualStyles = false;
            this.RDevices.GridColor = System.Drawing.Color.FromArgb(230, 230, 230);
            this.RDevices.Name = "RDevices";
            this.RDevices.ReadOnly = true;
            this.RDevices.RowHeadersVisible = false;
            this.RDevices.RowTemplate.Height = 20;
            this.RDevices.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.RDevices.TabStop = false;
            this.RDevices.VirtualMode = true;
            this.RDevices.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.RDevices_CellContentClick);
            this.RDevices.CellValueNeeded += new System.Windows.Forms.DataGridViewCellValueEventHandler(this.RDevices_CellValueNeeded);
            this.RDevices.ColumnHeaderMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.RDevices_ColumnHeaderMouseClick);
            // 
            // RDevCol_0
            // 
            resources.ApplyResources(this.RDevCol_0, "RDevCol_0");
            this.RDevCol_0.Name = "RDevCol_0";
            this.RDevCol_0.ReadOnly = true;
            // 
            // RDevCol_1
            // 
            resources.ApplyResources(this.RDevCol_1, "RDevCol_1");
            this.RDevCol_1.Name = "RDevCol_1";
            this.RDevCol_1.ReadOnly = true;
            // 
            // RDevCol_2
            // 
            resources.ApplyResources(this.RDevCol_2, "RDevCol_2");
            this.RDevCol_2.Name = "RDevCol_2";
            this.RDevCol_2.ReadOnly = true;
            this.RDevCol_2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // RDevCol_3
            // 
            this.RDevCol_3.FillWeight = 200F;
            resources.ApplyResources(this.RDevCol_3, "RDevCol_3");
            this.RDevCol_3.Name = "RDevCol_3";
            this.RDevCol_3.ReadOnly = true;
            // 
            // RDevCol_4
            // 
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.Red;
            this.RDevCol_4.DefaultCellStyle = dataGridViewCellStyle2;
            resources.ApplyResources(this.RDevCol_4, "RDevCol_4");
            this.RDevCol_4.Name = "RDevCol_4";
            this.RDevCol_4.ReadOnly = true;
            this.RDevCol_4.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.RDevCol_4.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // RDevCol_5
            // 
            resources.ApplyResources(this.RDevCol_5, "RDevCol_5");
            this.RDevCol_5.Name = "RDevCol_5";
            this.RDevCol_5.ReadOnly = true;
            // 
            // RDevCol_6
            // 
            resources.ApplyResources(this.RDevCol_6, "RDevCol_6");
            this.RDevCol_6.Name = "RDevCol_6";
            this.RDevCol_6.ReadOnly = true;
            // 
            // RDevCol_7
            // 
            resources.ApplyResources(this.RDevCol_7, "RDevCol_7");
            this.RDevCol_7.Name = "RDevCol_7";
            this.RDevCol_7.ReadOnly = true;
            // 
            // RDevCol_8
            // 
            resources.ApplyResources(this.RDevCol_8, "RDevCol_8");
            this.RDevCol_8.Name = "RDevCol_8";
            this.RDevCol_8.ReadOnly = true;
            // 
            // RDevCol_9
            // 
            resources.ApplyResources(this.RDevCol_9, "RDevCol_9");
            this.RDevCol_9.Name = "RDevCol_9";
            this.RDevCol_9.ReadOnly = true;
            // 
            // RDevCol_10
            // 
            resources.ApplyResources(this.RDevCol_10, "RDevCol_10");
            this.RDevCol_10.Name = "RDevCol_10";
            this.RDevCol_10.ReadOnly = true;
            // 
            // LDevices
            // 
            this.LDevices.AllowUserToAddRows = false;
            this.LDevices.AllowUserToDeleteRows = false;
            this.LDevices.AllowUserToResizeRows = false;
            this.LDevices.BackgroundColor = System.Drawing.Color.FromArgb(230, 230, 230);
            this.LDevices.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.WhiteSmoke;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Arial", 9F);
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.LDevices.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle3;
            resources.ApplyResources(this.LDevices, "LDevices");
            this.LDevices.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.LDevCol_0,
            this.LDevCol_1,
            this.LDevCol_2,
            this.LDevCol_3,
            this.LDevCol_4,
            this.LDevCol_5,
            this.LDevCol_6,
            this.LDevCol_7,
            this.LDevCol_8,
            this.LDevCol_9,
            this.LDevCol_10});
            this.LDevices.EnableHeadersVisualStyles = false;
            this.LDevices.GridColor = System.Drawing.Color.FromArgb(230, 230, 230);
            this.LDevices.Name = "LDevices";
            this.LDevices.ReadOnly = true;
            this.LDevices.RowHeadersVisible = false;
            this.LDevices.RowTemplate.Height = 20;
            this.LDevices.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.LDevices.TabStop = false;
            this.LDevices.VirtualMode = true;
            this.LDevices.CellValueNeeded += new System.Windows.Forms.DataGridViewCellValueEventHandler(this.LDevices_CellValueNeeded);
            this.LDevices.ColumnHeaderMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.LDevices_ColumnHeaderMouseClick);
            // 
            // LDevCol_0
            // 
            resources.ApplyResources(this.LDevCol_0, "LDevCol_0");
            this.LDevCol_0.Name = "LDevCol_0";
            this.LDevCol_0.ReadOnly = true;
            // 
            // LDevCol_1
            // 
            resources.ApplyResources(this.LDevCol_1, "LDevCol_1");
            this.LDevCol_1.Name = "LDevCol_1";
            this.LDevCol_1.ReadOnly = true;
            // 
            // LDevCol_2
            // 
            resources.ApplyResources(this.LDevCol_2, "LDevCol_2");
            this.LDevCol_2.Name = "LDevCol_2";
            this.LDevCol_2.ReadOnly = true;
            this.LDevCol_2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // LDevCol_3
            // 
            this.LDevCol_3.FillWeight = 200F;
            resources.ApplyResources(this.LDevCol_3, "LDevCol_3");
            this.LDevCol_3.Name = "LDevCol_3";
            this.LDevCol_3.ReadOnly = true;
            // 
            // LDevCol_4
            // 
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle4.ForeColor = System.Drawing.Color.Red;
            this.LDevCol_4.DefaultCellStyle = dataGridViewCellStyle4;
            resources.ApplyResources(this.LDevCol_4, "LDevCol_4");
            this.LDevCol_4.Name = "LDevCol_4";
            this.LDevCol_4.ReadOnly = true;
            this.LDevCol_4.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.LDevCol_4.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // LDevCol_5
            // 
            resources.ApplyResources(this.LDevCol_5, "LDevCol_5");
            this.LDevCol_5.Name = "LDevCol_5";
            this.LDevCol_5.ReadOnly = true;
            // 
            // LDevCol_6
            // 
            resources.ApplyResources(this.LDevCol_6, "LDevCol_6");
            this.LDevCol_6.Name = "LDevCol_6";
            this.LDevCol_6.ReadOnly = true;
            // 
            // LDevCol_7
            // 
            resources.ApplyResources(this.LDevCol_7, "LDevCol_7");
            this.LDevCol_7.Name = "LDevCol_7";
            this.LDevCol_7.ReadOnly = true;
            // 
            // LDevCol_8
            // 
            resources.ApplyResources(this.LDevCol_8, "LDevCol_8");
            this.LDevCol_8.Name = "LDevCol_8";
            this.LDevCol_8.ReadOnly = true;
            // 
            // LDevCol_9
            // 
            resources.ApplyResources(this.LDevCol_9, "LDevCol_9");
            this.LDevCol_9.Name = "LDevCol_9";
            this.LDevCol_9.ReadOnly = true;
            // 
            // LDevCol_10
            // 
            resources.ApplyResources(this.LDevCol_10, "LDevCol_10");
            this.LDevCol_10.Name = "LDevCol_10";
            this.LDevCol_10.ReadOnly = true;
            // 
            // BtnRemove1
            // 
            resources.ApplyResources(this.BtnRemove1, "BtnRemove1");
            this.BtnRemove1.Name = "BtnRemove1";
            this.BtnRemove1.UseVisualStyleBackColor = true;
            this.BtnRemove1.Click += new System.EventHandler(this.BtnRemove1_Click);
            // 
            // BtnAdd1
            // 
            resources.ApplyResources(this.BtnAdd1, "BtnAdd1");
            this.BtnAdd1.Name = "BtnAdd1";
            this.BtnAdd1.UseVisualStyleBackColor = true;
            this.BtnAdd1.Click += new System.EventHandler(this.BtnAdd1_Click);
            // 
            // LblDevices1
            // 
            resources.ApplyResources(this.LblDevices1, "LblDevices1");
            this.LblDevices1.BackColor = System.Drawing.Color.Transparent;
            this.LblDevices1.Name = "LblDevices1";
            // 
            // btnClear1
            // 
            this.btnClear1.BackColor = System.Drawing.Color.OrangeRed;
            resources.ApplyResources(this.btnClear1, "btnClear1");
            this.btnClear1.ForeColor = System.Drawing.Color.White;
            this.btnClear1.Image = global::Lift.Properties.Resources.delete;
            this.btnClear1.Name = "btnClear1";
            this.btnClear1.Tag = "3";
            this.btnClear1.UseVisualStyleBackColor = false;
            this.btnClear1.Click += new System.EventHandler(this.BtnEnabled_Click);
            // 
            // ValidDT
            // 
            resources.ApplyResources(this.ValidDT, "ValidDT");
            this.ValidDT.Name = "ValidDT";
            // 
            // TxtTimes
            // 
            resources.ApplyResources(this.TxtTimes, "TxtTimes");
            this.TxtTimes.Name = "TxtTimes";
            this.TxtTimes.Tag = "0,65535";
            this.TxtTimes.Validating += new System.ComponentModel.CancelEventHandler(this.TxtTimes_Validating);
            // 
            // GP0
            // 
            this.GP0.BackColor = System.Drawing.Color.Transparent;
            this.GP0.Controls.Add(this.Ckdq);
            this.GP0.Controls.Add(this.BtnRemove);
            this.GP0.Controls.Add(this.BtnAdd);
            this.GP0.Controls.Add(this.BtnSelBuild);
            this.GP0.Controls.Add(this.RUser);
            this.GP0.Controls.Add(this.LUser);
            this.GP0.Controls.Add(this.txtUser1);
            this.GP0.Controls.Add(this.LblUserCount);
            this.GP0.Controls.Add(this.LblSelUser);
            this.GP0.Controls.Add(this.BtnCopyAccess);
            this.GP0.Controls.Add(this.lblUser1);
            this.GP0.Controls.Add(this.txtUser0);
            this.GP0.Controls.Add(this.lblUser0);
            resources.ApplyResources(this.GP0, "GP0");
            this.GP0.Name = "GP0";
            this.GP0.TabStop = false;
            // 
            // BtnRemove
            // 
            resources.ApplyResources(this.BtnRemove, "BtnRemove");
            this.BtnRemove.Name = "BtnRemove";
            this.BtnRemove.UseVisualStyleBackColor = true;
            this.BtnRemove.Click += new System.EventHandler(this.BtnRemove_Click);
            // 
            // BtnAdd
            // 
            resources.ApplyResources(this.BtnAdd, "BtnAdd");
            this.BtnAdd.Name = "BtnAdd";
            this.BtnAdd.UseVisualStyleBackColor = true;
            this.BtnAdd.Click += new System.EventHandler(this.BtnAdd_Click);
            // 
            // BtnSelBuild
            // 
            resources.ApplyResources(this.BtnSelBuild, "BtnSelBuild");
            this.BtnSelBuild.Name = "BtnSelBuild";
            this.BtnSelBuild.UseVisualStyleBackColor = true;
            this.BtnSelBuild.Click += new System.EventHandler(this.BtnSelBuild_Click);
            // 
            // RUser
            // 
            this.RUser.AllowUserToAddRows = false;
            this.RUser.AllowUserToDeleteRows = false;
            this.RUser.AllowUserToResizeRows = false;
            this.RUser.BackgroundColor = System.Drawing.Color.FromArgb(230, 230, 230);
            this.RUser.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle5.BackColor = System.Drawing.Color.WhiteSmoke;
            dataGridViewCellStyle5.Font = new System.Drawing.Font("Arial", 9F);
            dataGridViewCellStyle5.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle5.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle5.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle5.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.RUser.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle5;
            resources.ApplyResources(this.RUser, "RUser");
            this.RUser.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.RUserCol0,
            this.RUserCol1,
            this.RUserCol2});
            this.RUser.EnableHeadersVisualStyles = false;
            this.RUser.GridColor = System.Drawing.Color.FromArgb(230, 230, 230);
            this.RUser.Name = "RUser";
            this.RUser.ReadOnly = true;
            this.RUser.RowHeadersVisible = false;
            this.RUser.RowTemplate.Height = 20;
            this.RUser.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.RUser.TabStop = false;
            this.RUser.Tag = "3";
            this.RUser.VirtualMode = true;
            this.RUser.CellValueNeeded += new System.Windows.Forms.DataGridViewCellValueEventHandler(this.RUser_CellValueNeeded);
            this.RUser.ColumnHeaderMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.RUser_ColumnHeaderMouseClick);
            // 
            // RUserCol0
            // 
            resources.ApplyResources(this.RUserCol0, "RUserCol0");
            this.RUserCol0.Name = "RUserCol0";
            this.RUserCol0.ReadOnly = true;
            this.RUserCol0.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // RUserCol1
            // 
            resources.ApplyResources(this.RUserCol1, "RUserCol1");
            this.RUserCol1.Name = "RUserCol1";
            this.RUserCol1.ReadOnly = true;
            this.RUserCol1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // RUserCol2
            // 
            resources.ApplyResources(this.RUserCol2, "RUserCol2");
            this.RUserCol2.Name = "RUserCol2";
            this.RUserCol2.ReadOnly = true;
            // 
            // LUser
            // 
            this.LUser.AllowUserToAddRows = false;
            this.LUser.AllowUserToDeleteRows = false;
            this.LUser.AllowUserToResizeRows = false;
            this.LUser.BackgroundColor = System.Drawing.Color.FromArgb(230, 230, 230);
            this.LUser.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle6.BackColor = System.Drawing.Color.WhiteSmoke;
            dataGridViewCellStyle6.Font = new System.Drawing.Font("Arial", 9F);
            dataGridViewCellStyle6.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle6.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle6.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle6.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.LUser.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle6;
            resources.ApplyResources(this.LUser, "LUser");
            this.LUser.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.LUserCol0,
            this.LUserCol1,
            this.LUserCol2});
            this.LUser.EnableHeadersVisualStyles = false;
            this.LUser.GridColor = System.Drawing.Color.FromArgb(230, 230, 230);
            this.LUser.Name = "LUser";
            this.LUser.ReadOnly = true;
            this.LUser.RowHeadersVisible = false;
            this.LUser.RowTemplate.Height = 20;
            this.LUser.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.LUser.TabStop = false;
            this.LUser.Tag = "3";
            this.LUser.VirtualMode = true;
            this.LUser.CellValueNeeded += new System.Windows.Forms.DataGridViewCellValueEventHandler(this.LUser_CellValueNeeded);
            this.LUser.ColumnHeaderMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.LUser_ColumnHeaderMouseClick);
            // 
            // LUserCol0
            // 
            resources.ApplyResources(this.LUserCol0, "LUserCol0");
            this.LUserCol0.Name = "LUserCol0";
            this.LUserCol0.ReadOnly = true;
            // 
            // LUserCol1
            // 
            resources.ApplyResources(this.LUserCol1, "LUserCol1");
            this.LUserCol1.Name = "LUserCol1";
            this.LUserCol1.ReadOnly = true;
            this.LUserCol1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // LUserCol2
            // 
            resources.ApplyResources(this.LUserCol2, "LUserCol2");
            this.LUserCol2.Name = "LUserCol2";
            this.LUserCol2.ReadOnly = true;
            // 
            // txtUser1
            // 
            resources.ApplyResources(this.txtUser1, "txtUser1");
            this.txtUser1.Name = "txtUser1";
            this.txtUser1.TextChanged += new System.EventHandler(this.txtUser0_TextChanged);
            // 
            // LblSelUser
            // 
            resources.ApplyResources(this.LblSelUser, "LblSelUser");
            this.LblSelUser.Name = "LblSelUser";
            // 
            // BtnCopyAccess
            // 
            resources.ApplyResources(this.BtnCopyAccess, "BtnCopyAccess");
            this.BtnCopyAccess.BackColor = System.Drawing.Color.Teal;
            this.BtnCopyAccess.ForeColor = System.Drawing.Color.White;
            this.BtnCopyAccess.Image = global::Lift.Properties.Resources.支出管理;
            this.BtnCopyAccess.Name = "BtnCopyAccess";
            this.BtnCopyAccess.Tag = "4";
            this.BtnCopyAccess.UseVisualStyleBackColor = false;
            this.BtnCopyAccess.Click += new System.EventHandler(this.BtnEnabled_Click);
            // 
            // lblUser1
            // 
            resources.ApplyResources(this.lblUser1, "lblUser1");
            this.lblUser1.Name = "lblUser1";
            // 
            // txtUser0
            // 
            resources.ApplyResources(this.txtUser0, "txtUser0");
            this.txtUser0.Name = "txtUser0";
            this.txtUser0.TextChanged += new System.EventHandler(this.txtUser0_TextChanged);
            // 
            // lblUser0
            // 
            resources.ApplyResources(this.lblUser0, "lblUser0");
            this.lblUser0.Name = "lblUser0";
            // 
            // CmbRegion
            // 
            this.CmbRegion.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.CmbRegion.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            resources.ApplyResources(this.CmbRegion, "CmbRegion");
            this.CmbRegion.FormattingEnabled = true;
            this.CmbRegion.Name = "CmbRegion";
            this.CmbRegion.Tag = "0,65535";
            this.CmbRegion.TextChanged += new System.EventHandler(this.CmbRegion_TextChanged);
            // 
            // lblRegion
            // 
            this.lblRegion.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.lblRegion, "lblRegion");
            this.lblRegion.Name = "lblRegion";
            // 
            // CkIOSpan
            // 
            resources.ApplyResources(this.CkIOSpan, "CkIOSpan");
            this.CkIOSpan.BackColor = System.Drawing.Color.Transparent;
            this.CkIOSpan.Name = "CkIOSpan";
            this.CkIOSpan.Tag = "0";
            this.CkIOSpan.UseVisualStyleBackColor = false;
            this.CkIOSpan.CheckedChanged += new System.EventHandler(this.CkIOSpan_CheckedChanged);
            // 
            // Span0
            // 
            resources.ApplyResources(this.Span0, "Span0");
            this.Span0.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.Span0.Name = "Span0";
            this.Span0.ShowUpDown = true;
            this.Span0.Value = new System.DateTime(2012, 6, 24, 0, 0, 0, 0);
            // 
            // Span1
            // 
            resources.ApplyResources(this.Span1, "Span1");
            this.Span1.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.Span1.Name = "Span1";
            this.Span1.ShowUpDown = true;
            this.Span1.Value = new System.DateTime(2012, 6, 24, 23, 59, 59, 0);
            // 
            // CkDate
            // 
            resources.ApplyResources(this.CkDate, "CkDate");
            this.CkDate.BackColor = System.Drawing.Color.Transparent;
            this.CkDate.Name = "CkDate";
            this.CkDate.Tag = "1";
            this.CkDate.UseVisualStyleBackColor = false;
            this.CkDate.CheckedChanged += new System.EventHandler(this.CkIOSpan_CheckedChanged);
            // 
            // CkTimes
            // 
            resources.ApplyResources(this.CkTimes, "CkTimes");
            this.CkTimes.BackColor = System.Drawing.Color.Transparent;
            this.CkTimes.Name = "CkTimes";
            this.CkTimes.Tag = "2";
            this.CkTimes.UseVisualStyleBackColor = false;
            this.CkTimes.CheckedChanged += new System.EventHandler(this.CkIOSpan_CheckedChanged);
            // 
            // GpSpe
            // 
            this.GpSpe.BackColor = System.Drawing.Color.Transparent;
            this.GpSpe.Controls.Add(this.CkIOSpan);
            this.GpSpe.Controls.Add(this.CkTimes);
            this.GpSpe.Controls.Add(this.ValidDT);
            this.GpSpe.Controls.Add(this.CkDate);
            this.GpSpe.Controls.Add(this.Span0);
            this.GpSpe.Controls.Add(this.Span1);
            this.GpSpe.Controls.Add(this.TxtTimes);
            resources.ApplyResources(this.GpSpe, "GpSpe");
            this.GpSpe.Name = "GpSpe";
            this.GpSpe.TabStop = false;
            // 
            // LblUserCount
            // 
            resources.ApplyResources(this.LblUserCount, "LblUserCount");
            this.LblUserCount.ForeColor = System.Drawing.Color.Blue;
            this.LblUserCount.Name = "LblUserCount";
            // 
            // Ckdq
            // 
            resources.ApplyResources(this.Ckdq, "Ckdq");
            this.Ckdq.Name = "Ckdq";
            this.Ckdq.UseVisualStyleBackColor = true;
            this.Ckdq.CheckedChanged += new System.EventHandler(this.txtUser0_TextChanged);
            // 
            // FrmUserAccess
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Ctrbox = false;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmUserAccess";
            this.ShowBottom = false;
            this.ShowInTaskbar = false;
            this.SizeAble = false;
            this.TransparencyKey = System.Drawing.Color.FromArgb(255, 0, 255);
            this.Load += new System.EventHandler(this.FrmUserAccess_Load);
            this.contentPanel.ResumeLayout(false);
            this.contentPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.RDevices)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.LDevices)).EndInit();
            this.GP0.ResumeLayout(false);
            this.GP0.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.RUser)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.LUser)).EndInit();
            this.GpSpe.ResumeLayout(false);
            this.GpSpe.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
