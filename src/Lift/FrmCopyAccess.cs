/*
 * Lets the user move people by CardID from a filterable full list (LUserTB) into a source list
 * (RUserTB0) and a target list (RUserTB1), then copies the selected source card's access settings
 * onto each target card. Each list is a DataTable shown in a virtual-mode grid that reads cell
 * values from the table by position. Every list change goes through GridRef, which commits pending
 * deletions, syncs grid row counts and enables buttons. On OK, each target card is sent to every
 * device listed in the source card's TCPPkList1, and the card is saved and dropped from the target
 * list only when all of those devices report success.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

namespace Lift{
    /// <summary>
    /// 权限复制：从人员列表中选定一名源人员，将其卡权限复制给目标名单中的人员，
    /// 并下发到源卡所在的全部设备
    /// </summary>
    public partial class FrmCopyAccess : MySkins.MyForm
    {
        /// <summary>
        /// Runs after InitializeComponent so the controls already exist when the form is passed on.
        /// </summary>
        public FrmCopyAccess()
        {
            this.InitializeComponent();
            clsmain.SetGUILag(this);
        }

        /// <summary>
        /// Shows the form modally and reads ret before the using block disposes the form.
        /// </summary>
        public static string ShowMe(IWin32Window Owner)
        {
            using (FrmCopyAccess frm = new FrmCopyAccess())
            {
                frm.ShowDialog(Owner);
                return frm.ret;
            }
        }
        #region 公共变量及函数定义
        string ret = "";
        int Ind = 0;      
        DataTable LUserTB = new DataTable();    //人员总表，用于人员分配
        DataTable RUserTB0 = new DataTable();   //源人员表，提供被复制的权限
        DataTable RUserTB1 = new DataTable();   //目标人员表，接收复制的权限
        #endregion

        #region 表格操作必须函数，用于用户体验
        /// <summary>
        /// Virtual mode asks for each visible cell. The bounds check covers moments when RowCount
        /// and the table disagree. Grid column n reads table column n, so the table's leading
        /// columns must follow the grid's column order.
        /// </summary>
        private void LUser_CellValueNeeded(object sender, DataGridViewCellValueEventArgs e)
        {
            if (e.ColumnIndex > -1
                && e.RowIndex > -1
                && e.RowIndex < LUserTB.Rows.Count
                && e.ColumnIndex < LUser.Columns.Count)
            {
                e.Value = LUserTB.Rows[e.RowIndex][e.ColumnIndex].ToString();
            }
        }

        private void RUser0_CellValueNeeded(object sender, DataGridViewCellValueEventArgs e)
        {
            if (e.ColumnIndex > -1
               && e.RowIndex > -1
               && e.RowIndex < RUserTB0.Rows.Count
               && e.ColumnIndex < RUser0.Columns.Count)
            {
                e.Value = RUserTB0.Rows[e.RowIndex][e.ColumnIndex].ToString();
            }
        }
        private void RUser1_CellValueNeeded(object sender, DataGridViewCellValueEventArgs e)
        {
            if (e.ColumnIndex > -1
               && e.RowIndex > -1
               && e.RowIndex < RUserTB1.Rows.Count
               && e.ColumnIndex < RUser1.Columns.Count)
            {
                e.Value = RUserTB1.Rows[e.RowIndex][e.ColumnIndex].ToString();
            }
        }
        /// <summary>
        /// The table is passed by ref, so whatever table the helper leaves in the field is what
        /// CellValueNeeded reads afterwards.
        /// </summary>
        private void LUser_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            ClsTable.ColumnHeaderOperate(ref LUserTB, sender, e);
        }

        /// <summary>
        /// Wired to RUser0's header clicks, so it operates on the source table.
        /// </summary>
        private void RUser_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            ClsTable.ColumnHeaderOperate(ref RUserTB0, sender, e);
        }
        private void RUser1_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            ClsTable.ColumnHeaderOperate(ref RUserTB1, sender, e);
        }
        #endregion
        #region 按钮单击事件
        /// <summary>
        /// 将选定人员添加到右侧列表，并从左侧人员列表中删除
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnAdd_Click(object sender, EventArgs e)
        {
            // Adds the selected people to the source list. All CardIDs are read in the first loop
            // before any row is marked deleted; the marked rows leave the table only in GridRef's
            // AcceptChanges, so grid indices stay valid here.
            if (LUser.SelectedRows.Count == 0)
                return;
            try
            {
                string[] sel = new string[LUser.SelectedRows.Count];
                for (int n = 0; n < LUser.SelectedRows.Count; n++)
                {
                    int k = LUser.SelectedRows[n].Index;
                    sel[n] = LUserTB.Rows[k]["CardID"].ToString();
                    // A CardID already in the source list is not imported again, so each person
                    // appears there at most once.
                    DataRow[] Rows = RUserTB0.Select(" CardID = '" + sel[n] + "'");
                    if (Rows.Length < 1)
                        RUserTB0.ImportRow(LUserTB.Rows[k]);
                }
                for (int n = 0; n < LUser.SelectedRows.Count; n++)
                {
                    // Deletes by CardID rather than index. DataTable.Select skips rows already
                    // marked deleted, so each selected person is removed once. Example: selecting
                    // rows 2 and 5 imports both and then marks both deleted.
                    DataRow[] Rows = LUserTB.Select("CardID= '" + sel[n] + "'");
                    if (Rows.Length != 0)
                        Rows[0].Delete();
                }
            }
            catch
            {
            }

            GridRef();

        }
        /// <summary>
        /// Same two-pass move as BtnAdd_Click, but into the target list.
        /// </summary>
        private void BtnAdd1_Click(object sender, EventArgs e)
        {
            if (LUser.SelectedRows.Count == 0)
                return;
            try
            {
                string[] sel = new string[LUser.SelectedRows.Count];
                for (int n = 0; n < LUser.SelectedRows.Count; n++)
                {
                    int k = LUser.SelectedRows[n].Index;
                    sel[n] = LUserTB.Rows[k]["CardID"].ToString();
                    DataRow[] Rows = RUserTB1.Select(" CardID = '" + sel[n] + "'");
                    if (Rows.Length < 1)
                        RUserTB1.ImportRow(LUserTB.Rows[k]);
                }
                for (int n = 0; n < LUser.SelectedRows.Count; n++)
                {
                    DataRow[] Rows = LUserTB.Select("CardID= '" + sel[n] + "'");
                    if (Rows.Length != 0)
                        Rows[0].Delete();
                }
            }
            catch
            {
            }

            GridRef();

        }
        /// <summary>
        /// Reverse move: the selected source rows go back into the full list and are then deleted
        /// from the source table.
        /// </summary>
        private void BtnRemove_Click(object sender, EventArgs e)
        {
            if (RUser0.SelectedRows.Count == 0)
                return;
            try
            {
                string[] sel = new string[RUser0.SelectedRows.Count];
                for (int n = 0; n < RUser0.SelectedRows.Count; n++)
                {
                    int k = RUser0.SelectedRows[n].Index;
                    sel[n] = RUserTB0.Rows[k]["CardID"].ToString();
                    DataRow[] Rows = LUserTB.Select(" CardID = '" + sel[n] + "'");
                    if (Rows.Length < 1)
                        LUserTB.ImportRow(RUserTB0.Rows[k]);
                }

                for (int n = 0; n < RUser0.SelectedRows.Count; n++)
                {
                    DataRow[] Rows = RUserTB0.Select("CardID= '" + sel[n] + "'");
                    if (Rows.Length != 0)
                        Rows[0].Delete();
                }
            }
            catch
            {
            }

            GridRef();
        }
        /// <summary>
        /// 将选定人员从目标名单移回左侧人员列表
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnRemove1_Click(object sender, EventArgs e)
        {
            // Returns only when nothing is selected and the target list has rows. With an empty
            // list the loops run zero times and GridRef still refreshes.
            if (RUser1.SelectedRows.Count == 0 
                && RUserTB1.Rows.Count>0)
                return;
            try
            {
                string[] sel = new string[RUser1.SelectedRows.Count];
                for (int n = 0; n < RUser1.SelectedRows.Count; n++)
                {
                    int k = RUser1.SelectedRows[n].Index;
                    sel[n] = RUserTB1.Rows[k]["CardID"].ToString();
                    DataRow[] Rows = LUserTB.Select(" CardID = '" + sel[n] + "'");
                    if (Rows.Length < 1)
                        LUserTB.ImportRow(RUserTB1.Rows[k]);
                }

                for (int n = 0; n < RUser1.SelectedRows.Count; n++)
                {
                    DataRow[] Rows = RUserTB1.Select("CardID= '" + sel[n] + "'");
                    if (Rows.Length != 0)
                        Rows[0].Delete();
                }
            }
            catch
            {
            }

            GridRef();
        }
        #endregion
        #region 窗体自身服务函数
        private void FrmCopyAccess_Load(object sender, EventArgs e)
        {
            // The first load uses empty filters. The right-hand tables are built from this table's
            // schema below.
            LUserTB = ClsUserTB.LoadUserForAccess(this, "", "", false);
            // Clone copies columns but no rows, so both right-hand lists start empty with the
            // columns that ImportRow and the positional cell lookup rely on.
            RUserTB0 = LUserTB.Clone();
            RUserTB1 = LUserTB.Clone();
            GridRef();
        }

        /// <summary>
        /// 表格刷新
        /// </summary>
        private void GridRef()
        {
            // AcceptChanges removes rows marked deleted. It must run before RowCount is set, or
            // the counts and index lookups would include rows that are deleted but still present.
            LUserTB.AcceptChanges();
            RUserTB0.AcceptChanges();
            RUserTB1.AcceptChanges();
            LUser.RowCount = LUserTB.Rows.Count;
            RUser0.RowCount = RUserTB0.Rows.Count;
            RUser1.RowCount = RUserTB1.Rows.Count;
            LUser.Refresh();
            RUser0.Refresh();
            RUser1.Refresh();
            // OK needs a selected source person and at least one target.
            BtnOK.Enabled = RUser0.Rows.Count > 0 && RUser1.Rows.Count > 0 && RUser0.SelectedRows.Count > 0;
            BtnAdd.Enabled = LUserTB.Rows.Count > 0;
            BtnAdd1.Enabled = LUserTB.Rows.Count > 0;
            BtnRemove.Enabled = RUser0.Rows.Count > 0;
            BtnRemove1.Enabled = RUser1.Rows.Count > 0;

        }
        #endregion
        /// <summary>
        /// 将源人员卡的权限复制给目标名单中的每个人员，并下发到源卡所在设备
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnOK_Click(object sender, EventArgs e)
        {
            Button Sender = (Button)sender;
            string BtnText = "\""+Sender.Text+"\"";
            ClsCard SourceCard;
            ClsCard TargetCard;
            ClsDevice[] TempDevices;
            //加载起始卡权限，权限下发设备所需信息，如果起始卡设备为0则提示返回
            int SourceRow = RUser0.SelectedRows[0].Index;
            SourceCard = ClsCardTB.GetObj(this, RUserTB0.Rows[SourceRow]["CardID"].ToString());
            // A source card with no devices has nothing to send, so this returns before the UI is
            // locked.
            if (SourceCard.TCPPkList1.Count == 0)
            {
                MessageBox.Show(this, clsmain.SysInfo[301], clsmain.SysInfo[4], MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }

            Sender.Enabled = false;
            this.Enabled = false;   //执行中不可再改动名单
            //显示进度条
            FrmMsg frm = new FrmMsg(clsmain.SysInfo[299] + BtnText, true, RUserTB1.Rows.Count,true,true, SourceCard.TCPPkList1.Count);
            frm.iProgvalue = 0;
            frm.Show(base.Owner);


            //设备对象
            TempDevices = new ClsDevice[SourceCard.TCPPkList1.Count];
            bool Stop = false;
            for (int Row = 0; Row <RUserTB1.Rows.Count; Row++)
            {
                frm.iProgvalue = Row;
                frm.iProgvalue2 = 0;
                frm.Message = clsmain.SysInfo[301] + RUserTB1.Rows[Row]["UserName"] + "-" + RUserTB1.Rows[Row]["CardID"];
                TargetCard = ClsCardTB.GetObj(this, RUserTB1.Rows[Row]["CardID"].ToString());
                //权限几个关键内容赋值
                TargetCard.EndDate1 = SourceCard.EndDate1;
                TargetCard.CardType1 = SourceCard.CardType1;
                TargetCard.InOutSTime1 = SourceCard.InOutSTime1;
                TargetCard.InOutETime1 = SourceCard.InOutETime1;
                TargetCard.Times1 = SourceCard.Times1;
                // The device list is merged, not replaced: the target keeps its own devices and
                // gains the source's.
                TargetCard.Devices1 = CombDevices(TargetCard.Devices1, SourceCard.Devices1);
                TargetCard.RegionCode1 = SourceCard.RegionCode1;
                int Index = 0;
                int SetCount = 0;
                // Sends the card to each source device in turn and waits for that device's result
                // before moving on.
                foreach (int PKid in SourceCard.TCPPkList1.Values)
                {
                    TempDevices[Index] = ClsDeviceTB.GetObj(PKid);
                    //权限存入
                    ClsDeviceTB.TCPDevices[TempDevices[Index].PKid].TCPClient.SetCardAcess(
                        TempDevices[Index], 0, TargetCard);
                    Application.DoEvents();
                    DateTime Dtime = DateTime.Now;
                    // Polls every 10 ms, with DoEvents keeping the UI responsive while the reply
                    // arrives. After 1000 ms the result is forced to R_TIMEOUT, which ends the
                    // loop. Example: a silent device yields roughly 100 polls and then the timeout
                    // prompt.
                    while (ClsDeviceTB.TCPDevices[TempDevices[Index].PKid].TCPClient.STC_RESULT.RESULT == enumCmdResult.R_WAITING_RET)
                    {
                        System.Threading.Thread.Sleep(10);
                        Application.DoEvents();
                        //等待返回超时
                        if ((DateTime.Now - Dtime).TotalMilliseconds > 1000)
                            ClsDeviceTB.TCPDevices[TempDevices[Index].PKid].TCPClient.STC_RESULT.RESULT = enumCmdResult.R_TIMEOUT;
                    }
                    // Each failure hides the progress window and asks whether to continue. No sets
                    // Stop; Yes moves to the next device without counting this one. Results not
                    // listed here are not counted either.
                    switch (ClsDeviceTB.TCPDevices[TempDevices[Index].PKid].TCPClient.STC_RESULT.RESULT)
                    {
                        case enumCmdResult.R_SENDING_FAIL:
                            if (frm != null)
                                frm.Hide();
                            if (MessageBox.Show(this, BtnText +
                            clsmain.SysInfo[306] +
                            TempDevices[Index].ID + "|" + clsmain.SysInfo[259] + ":" + TempDevices[Index].RegionCode
                            , clsmain.SysInfo[4], MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                                Stop = true;
                            break;
                        case enumCmdResult.R_CARD_FULL_STOP:
                            if (frm != null)
                                frm.Hide();
                            if (MessageBox.Show(this, BtnText +
                            clsmain.SysInfo[306] +
                            TempDevices[Index].ID + "|" + clsmain.SysInfo[259] + ":" + TempDevices[Index].RegionCode +
                            clsmain.SysInfo[307], clsmain.SysInfo[4], MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                                Stop = true;
                            break;
                        case enumCmdResult.R_TIMEOUT:
                            if (frm != null)
                                frm.Hide();
                            if (MessageBox.Show(this, BtnText +
                            clsmain.SysInfo[306] +
                            TempDevices[Index].ID + "|" + clsmain.SysInfo[259] + ":" + TempDevices[Index].RegionCode +
                            clsmain.SysInfo[308], clsmain.SysInfo[4], MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                                Stop = true;
                            break;
                        case enumCmdResult.R_SUCCESS:
                            SetCount++;
                            break;
                    }
                    // Leaves before Index++, so the device count shown stays at the failed device.
                    if (Stop)
                        break;
                   
                    Index++;
                    if (frm != null)
                    {
                        // Brings back the progress window hidden by a prompt.
                        if (!frm.Visible)
                            frm.Show(this);
                        frm.iProgvalue2 = Index;
                        frm.Refresh();
                    }

                }
                if (Stop)
                    break;
                // The card is saved only if every device succeeded. The row is deleted and
                // committed at once, so the next target moves into this index and Row-- makes the
                // loop revisit it. Example: with three targets and the first succeeding, Row goes
                // 0 to -1 and back to 0, now pointing at the former second row.
                if (SetCount == TempDevices.Length)
                {
                    TargetCard.UpdateAccess(this);
                    RUserTB1.Rows[Row].Delete();
                    RUserTB1.AcceptChanges();
                    Row--;                    
                }
            }
            try
            {
                if (frm != null)
                    frm.Close();
            }
            catch
            { }
            // Targets left in the list after the refresh are those that did not reach every
            // device.
            GridRef();
            // The completion message is skipped when the user chose to stop.
            if (!Stop)
                MessageBox.Show(this, "“" + Sender.Text + "”" + clsmain.SysInfo[9], clsmain.SysInfo[4], MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            Sender.Enabled = true;
            this.Enabled = true;
        }
        #region 数据加载函数
        /// <summary>
        /// 合并设备
        /// </summary>
        /// <param name="Devices1"></param>
        /// <param name="Devices2"></param>
        /// <returns></returns>
        private string CombDevices(string Devices1, string Devices2)
        {
            // Parses both '|'-separated id lists, adds ids from the second list that the first
            // lacks, sorts ascending and joins with '|'. Example: "5|2" and "2|7" give 5,2,7,
            // sorted 2,5,7, returned as "2|5|7".
            string Devices = "";
            List<int> DevIDs = new List<int>();
            string[] SplitStringIntA = Devices1.Split('|');
            string[] SplitStringIntB = Devices2.Split('|');
            for (int n = 0; n < SplitStringIntA.Length; n++)
            {
                DevIDs.Add(int.Parse(SplitStringIntA[n]));
            }

            for (int n = 0; n < SplitStringIntB.Length; n++)
            {
                if (DevIDs.IndexOf(int.Parse(SplitStringIntB[n])) < 0)
                {
                    DevIDs.Add(int.Parse(SplitStringIntB[n]));
                }
            }
            DevIDs.Sort();
            for (int n = 0; n < DevIDs.Count; n++)
            {
                Devices = Devices == "" ? DevIDs[n].ToString() : Devices + "|" + DevIDs[n].ToString();
            }
            return Devices;
        }
        private void LDevices_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {

        }
        private void RDevices_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {

        }

        #endregion

        private void txtUser0_TextChanged(object sender, EventArgs e)
        {
            // Reloads the full list from both filter boxes. This handler is wired to both text
            // boxes.
            LUserTB = ClsUserTB.LoadUserForAccess(this, txtUser0.Text.Trim(), txtUser1.Text.Trim(), false);
            // Removes anyone already in the source or target list, so a person appears in only one
            // of the three grids after filtering.
            for (int Row = 0; Row < RUserTB0.Rows.Count; Row++)
            {
                DataRow[] Rows = LUserTB.Select( " CardID = '" + RUserTB0.Rows[Row]["CardID"].ToString() + "'");
                if (Rows.Length != 0)
                    Rows[0].Delete();
                LUserTB.AcceptChanges();
            }

            for (int Row = 0; Row < RUserTB1.Rows.Count; Row++)
            {
                DataRow[] Rows = LUserTB.Select(" CardID = '" + RUserTB1.Rows[Row]["CardID"].ToString() + "'");
                if (Rows.Length != 0)
                    Rows[0].Delete();
                LUserTB.AcceptChanges();
            }

            GridRef();
        }

        /// <summary>
        /// A click can change the selection without going through GridRef, so the OK button's state
        /// is recomputed here.
        /// </summary>
        private void RUser0_Click(object sender, EventArgs e)
        {
            BtnOK.Enabled = RUser0.Rows.Count > 0 && RUser1.Rows.Count > 0 && RUser0.SelectedRows.Count > 0;
        }

        private void BtnSelBuild_Click(object sender, EventArgs e)
        {
            // Writing the chosen value into txtUser1 fires its TextChanged, which reloads the full
            // list with that filter.
            string SelBuild = FrmBuilds.ShowMe(this);
            txtUser1.Text = SelBuild;
        }
    }
}
