/*
 * Lets the user move card holders between a left table of search results and a right table of
 * picked cards, then sends the right table's card IDs through ClsDeviceTB.ComPort and waits for a
 * card read to apply them. The constructor and the find button both run LoadUser, which refills
 * LeftShowTB and empties RightShowTB to a same-schema copy. BtnAdd and BtnRemove copy rows across
 * by CardID, and each change ends in RefreshTB, which the two virtual-mode grids need for their
 * row counts. CommandType, set once in the constructor, picks the messages, the device call, the
 * card slot read and the level written for each card in CheckCard.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace Lift
{
    public partial class FrmBlacklist : MySkins.MyForm
    {
        /// <summary>
        /// ShowTB is kept as ParentTB and later passed by ref to UpdateBlacklist for each sent
        /// card. Index becomes CommandType; values above 2 give a taller left grid here, device
        /// type 56 in BtnSend_Click and the other over-limit message in BtnAdd_Click. LoadUser runs
        /// here so the left grid is filled before the form is shown.
        /// </summary>
        public FrmBlacklist(byte Index,DataTable ShowTB)
        {
            InitializeComponent();
            ParentTB = ShowTB;
            clsmain.SetGUILag(this);
            CommandType = Index;
            if (Index > 2)
            {
                GridBlacklist0.Height = 512;
            }

            LoadUser();
        }

        /// <summary>
        /// LeftShowTB feeds GridBlacklist0 and RightShowTB feeds GridBlacklist1 through the
        /// CellValueNeeded handlers; after construction RightShowTB is only ever made by cloning
        /// LeftShowTB, so both share the same columns, including CardID and Blacklist.
        /// </summary>
        DataTable LeftShowTB = new DataTable();
        DataTable RightShowTB = new DataTable();
        DataTable ParentTB = new DataTable();

        /// <summary>
        /// ST marks when BtnSend_Click starts waiting for a card; bESC is set by Escape in
        /// FrmBlacklist_KeyUp and ends that wait early.
        /// </summary>
        private DateTime ST = DateTime.Now;
        private bool bESC = false;

        /// <summary>
        /// 1 and 3 use the door call and card slot 3, 2 and 4 use the lifter call and slot 5;
        /// CheckCard has its own level table for each value.
        /// </summary>
        private byte CommandType = 0;

        /// <summary>
        /// Reruns the search with the current filter text and shows a notice when nothing matched.
        /// </summary>
        private void btnFindUser_Click(object sender, EventArgs e)
        {
            LoadUser();
            //按条查询无则提示
            if (LeftShowTB.Rows.Count < 1)
            {
                //无记录（请核对查询条件重新输入）
                FrmNotice.ShowMe(this, clsmain.SysInfo[291], Color.Red, 0.015f);
            }
        }

        private void LoadUser()
        {
            // The find button stays disabled until the load and refresh finish, so a second click
            // can't start another load; DoEvents lets the message form paint before the query
            // holds the UI thread.
            btnFind.Enabled = false;
            //数据正在加载，请稍候...
            FrmMsg frmMsg = new FrmMsg(clsmain.SysInfo[44], false);
            frmMsg.Show();
            Application.DoEvents();
            //取得按条件查询的数据
            LeftShowTB = ClsUserTB.LoadUserForBlackSet(this, txtUser0.Text.Trim(), txtUser2.Text.Trim(), (byte)(CommandType - 1));
            // Each search empties the right-hand list and drops any cards picked before, because
            // Clone copies the columns but no rows.
            RightShowTB = LeftShowTB.Clone(); 
            if (LeftShowTB.Rows.Count > 0)
                BtnAdd.Enabled = true;
            else
                BtnAdd.Enabled = false;
            frmMsg.Close();

            RefreshTB();
            btnFind.Enabled = true;
        }

        /// <summary>
        /// In virtual mode the grid holds no data and asks for each cell here; the grid column
        /// index is used directly as the table column index, so the table's first five columns must
        /// be in the grid's column order. Rows past the table's end get no value.
        /// </summary>
        private void GridBlacklist0_CellValueNeeded(object sender, DataGridViewCellValueEventArgs e)
        {
            if (e.ColumnIndex > -1 && LeftShowTB.Rows.Count > 0 && e.ColumnIndex < 5 && e.RowIndex < LeftShowTB.Rows.Count)
            {
                e.Value = LeftShowTB.Rows[e.RowIndex][e.ColumnIndex];
            }
        }

        /// <summary>
        /// Same lookup as GridBlacklist0_CellValueNeeded, reading RightShowTB instead.
        /// </summary>
        private void GridBlacklist1_CellValueNeeded(object sender, DataGridViewCellValueEventArgs e)
        {
            if (e.ColumnIndex > -1 && RightShowTB.Rows.Count > 0 && e.ColumnIndex < 5 && e.RowIndex < RightShowTB.Rows.Count)
            {
                e.Value = RightShowTB.Rows[e.RowIndex][e.ColumnIndex];
            }
        }

        /// <summary>
        /// Moves the selected left rows to the right list, capped at 15 in total. Example: with 12
        /// already on the right and 4 selected, SCount is 16, a warning is shown and nothing moves.
        /// </summary>
        private void BtnAdd_Click(object sender, EventArgs e)
        {
            if (GridBlacklist0.SelectedRows.Count == 0) return;
            int SCount = RightShowTB.Rows.Count + GridBlacklist0.SelectedRows.Count;
            if (SCount > 15)
            {
                if (CommandType < 3)
                    MessageBox.Show(this, clsmain.SysInfo[108], clsmain.SysInfo[4], MessageBoxButtons.OK, MessageBoxIcon.Warning);
                else
                    MessageBox.Show(this, clsmain.SysInfo[109], clsmain.SysInfo[4], MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            else
            {
                // IDs are collected first and rows deleted in a second pass, because deleting
                // during the first loop would leave later selected indexes pointing at rows marked
                // deleted, whose values can no longer be read.
                string[] SelID = new string[GridBlacklist0.SelectedRows.Count];
                for (int i = 0; i < GridBlacklist0.SelectedRows.Count; i++)
                {
                    // The grid row index maps straight onto LeftShowTB because RefreshTB keeps the
                    // grid's RowCount equal to the table's row count.
                    int iRow = GridBlacklist0.SelectedRows[i].Index;
                    DataRow NewRow = RightShowTB.NewRow();//克隆表结构
                    for (int j = 0; j < LeftShowTB.Columns.Count; j++)
                    { 
                        NewRow[j] = LeftShowTB.Rows[iRow][j];
                    }
                    SelID[i] = LeftShowTB.Rows[iRow]["CardID"].ToString();
                    // A card already on the right is not added again, but the second loop still
                    // deletes it from the left.
                    DataRow[] ER = RightShowTB.Select("CardID= '" + SelID[i] + "'");
                    if (ER.Length < 1) RightShowTB.Rows.Add(NewRow);
                }
                for (int i = 0; i < GridBlacklist0.SelectedRows.Count; i++)
                {
                    DataRow[] DDR = LeftShowTB.Select("CardID= '" + SelID[i] + "'");
                    if (DDR.Length != 0) DDR[0].Delete();
                }
                // RefreshTB's AcceptChanges removes the rows marked deleted, so table indexes
                // match the grid rows again.
                RefreshTB();
            }
        }

        /// <summary>
        /// Mirror of BtnAdd_Click that moves the selected right rows back to the left, with no size
        /// cap, skipping cards already on the left.
        /// </summary>
        private void BtnRemove_Click(object sender, EventArgs e)
        {
            if (GridBlacklist1.SelectedRows.Count == 0) return;
            string[] SelID = new string[GridBlacklist1.SelectedRows.Count];
            for (int i = 0; i < GridBlacklist1.SelectedRows.Count; i++)
            {
                int iRow = GridBlacklist1.SelectedRows[i].Index;
                DataRow NewRow = LeftShowTB.NewRow();//克隆表结构
                for (int j = 0; j < RightShowTB.Columns.Count; j++)
                {
                    NewRow[j] = RightShowTB.Rows[iRow][j];
                }
                SelID[i] = RightShowTB.Rows[iRow]["CardID"].ToString();
                DataRow[] ER = LeftShowTB.Select("CardID= '" + SelID[i] + "'");
                if (ER.Length < 1) LeftShowTB.Rows.Add(NewRow);
            }
            for (int i = 0; i < GridBlacklist1.SelectedRows.Count; i++)
            {
                DataRow[] DDR = RightShowTB.Select("CardID= '" + SelID[i] + "'");
                if (DDR.Length != 0) DDR[0].Delete();
            }
            RefreshTB();
        }

        /// <summary>
        /// AcceptChanges comes first so deleted rows are gone before the counts are read; setting
        /// RowCount makes each virtual grid ask for its cells again. Send and Remove need right
        /// rows, Add needs left rows.
        /// </summary>
        private void RefreshTB()
        {
            RightShowTB.AcceptChanges();
            LeftShowTB.AcceptChanges();
            GridBlacklist0.RowCount = LeftShowTB.Rows.Count;
            GridBlacklist1.RowCount = RightShowTB.Rows.Count;
            GridBlacklist0.Refresh();
            GridBlacklist1.Refresh();
            BtnSend.Enabled = RightShowTB.Rows.Count > 0;
            BtnAdd.Enabled = LeftShowTB.Rows.Count > 0;
            BtnRemove.Enabled = RightShowTB.Rows.Count > 0;
        }

        /// <summary>
        /// Sends every right-hand card ID to the device and, if the user confirms, polls for a card
        /// read while the elapsed seconds stay under 30, pumping messages so Escape can end the
        /// wait.
        /// </summary>
        private void BtnSend_Click(object sender, EventArgs e)
        {
            int TransOKRows = RightShowTB.Rows.Count;
            string[] CardIDs = new string[TransOKRows];
            bool b = false;
            // DevType is 49 for CommandType 1 and 2, and 56 above 2.
            byte DevType = 49;
            if(CommandType > 2)
            {
                DevType = 56;
            }
            for (int i = 0; i < RightShowTB.Rows.Count; i++)
            {
                CardIDs[i] = RightShowTB.Rows[i]["CardID"].ToString();
            }
            // CommandType 1 and 3 go to the door call with Section1 and RegeionCode1; 2 and 4 go
            // to the lifter call with Section2 and RegeionCode2.
            if (CommandType == 1 || CommandType == 3)
            {
                b = ClsDeviceTB.ComPort.SetDoorBlacklist(1000, 1, clsmain.MySet.Section1, CardIDs, DevType, clsmain.MySet.RegeionCode1);
            }
            else
            {
                b = ClsDeviceTB.ComPort.SetLifterBlacklist(1000, 1, clsmain.MySet.Section2, CardIDs, DevType, clsmain.MySet.RegeionCode2);
            }
            if (b == true)
            {
                // Cancel ends with StopReg and returns before anything is disabled, so nothing
                // needs re-enabling on that path.
                if (MessageBox.Show(this, clsmain.SysInfo[17], clsmain.SysInfo[4], MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) == DialogResult.Cancel)
                {
                    ClsDeviceTB.ComPort.StopReg();
                    return;
                }
                BtnSend.Enabled = false;GP0.Enabled = false; GP1.Enabled = false;
                ST = DateTime.Now;
                // LblEFT shows the elapsed seconds while waiting.
                string _CardNum = ""; LblEFT.Text = "0"; LblEFT.Visible = true; LblEFT.BringToFront();

                // Slots 3, 5 and 6 are cleared before polling so a value left from an earlier read
                // is not taken as a new one.
                ClsDeviceTB.ComPort.ClearCardID(3);
                ClsDeviceTB.ComPort.ClearCardID(5);
                ClsDeviceTB.ComPort.ClearCardID(6);

                bESC = false;
                // _CardNum stays empty until the watched slot holds a value; CheckCard does
                // nothing for an empty string, and once a value arrives it applies the levels and
                // the loop ends because _CardNum is no longer empty.
                while (_CardNum == "" && (DateTime.Now - ST).Seconds < 30)
                {
                    string[] s = ClsDeviceTB.ComPort.CARDID;
                    if (CommandType == 1 || CommandType == 3)
                    {
                        _CardNum = s[3];
                    }
                    else
                    {
                        _CardNum = s[5];
                    }
                    LblEFT.Text = (DateTime.Now - ST).Seconds.ToString();
                    CheckCard(_CardNum);
                    // The loop runs on the UI thread, so DoEvents keeps the form painting and lets
                    // FrmBlacklist_KeyUp set bESC.
                    if (bESC)
                    {
                        break;
                    }
                    else
                        Application.DoEvents();
                }

                LblEFT.Visible = false;

                // Timeout with no card warns and re-enables Send; Escape stops quietly; a card
                // read needs nothing more here because CheckCard has already emptied the list and
                // shown its notice.
                if (_CardNum == "" && bESC == false)
                {
                    ClsDeviceTB.ComPort.StopReg();
                    MessageBox.Show(this, clsmain.SysInfo[18], clsmain.SysInfo[4], MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    BtnSend.Enabled = true;
                }
                else if (bESC)
                {
                    ClsDeviceTB.ComPort.StopReg();
                    BtnSend.Enabled = true;
                }
            }
            else
            {
                // The send call returned false, so registration is stopped and Send is re-enabled.
                ClsDeviceTB.ComPort.StopReg();
                MessageBox.Show(this, clsmain.SysInfo[20], clsmain.SysInfo[4], MessageBoxButtons.OK, MessageBoxIcon.Warning);
                BtnSend.Enabled = true;
            }

            // Runs after every path except the Cancel return.
            ClsDeviceTB.ComPort.ClearCardID(3);
            ClsDeviceTB.ComPort.ClearCardID(5);
            ClsDeviceTB.ComPort.ClearCardID(6);

            GP0.Enabled = true; GP1.Enabled = true;
            bESC = false;
            LblEFT.Visible = false;
        }

        /// <summary>
        /// Runs once a card value arrives: for each right-hand card it derives a level from
        /// CommandType and the card's Blacklist value, passes it to UpdateBlacklist with ParentTB,
        /// then empties the right list.
        /// </summary>
        private void CheckCard(string CardNum)
        {
            if (CardNum != "")
            {
                byte lv = 0;
                bool CheckHaving = false;
                string SelCardID = "";
                ClsCard CC = new ClsCard();
                for (int i = 0; i < RightShowTB.Rows.Count; i++)
                {
                    SelCardID = RightShowTB.Rows[i]["CardID"].ToString();
                    // For CommandType 1, Blacklist 0 gives level 1 and 2, 5 or 6 give 3; for
                    // CommandType 2, 0 gives 2 and 1, 4 or 6 give 3. byte.Parse throws if
                    // Blacklist is not a whole number from 0 to 255.
                    switch (CommandType)
                    {
                        case 1://楼层门禁黑名单
                            switch (byte.Parse(RightShowTB.Rows[i]["Blacklist"].ToString()))
                            {
                                case 0: lv = 1;
                                    break;
                                case 5:
                                case 2:
                                case 6: lv = 3;
                                    break;
                            }
                            break;
                        case 2://楼层电梯黑名单
                            switch (byte.Parse(RightShowTB.Rows[i]["Blacklist"].ToString()))
                            {
                                case 0: lv = 2;
                                    break;
                                case 1:
                                case 4:
                                case 6: lv = 3;
                                    break;
                            }
                            break;
                        // For CommandType 3, Blacklist 1 or 4 gives 0 and 3 or 6 gives 5; for
                        // CommandType 4, 2 or 5 gives 0 and 3 or 6 gives 4.
                        case 3://分控门禁白名单
                            switch (byte.Parse(RightShowTB.Rows[i]["Blacklist"].ToString()))
                            {
                                case 1:
                                case 4: lv = 0;
                                    break;
                                case 3:
                                case 6: lv = 5;
                                    break;
                            }
                            break;
                        case 4://分控电梯白名单
                            switch (byte.Parse(RightShowTB.Rows[i]["Blacklist"].ToString()))
                            {
                                case 2:
                                case 5: lv = 0;
                                    break;
                                case 3:
                                case 6: lv = 4;
                                    break;
                            }
                            break;
                    }
                    CC.UpdateBlacklist(this, lv, SelCardID, ref ParentTB);
                }
                GP0.Enabled = true; GP1.Enabled = true;

                // The right list is rebuilt empty with LeftShowTB's columns, so RefreshTB then
                // disables Send and Remove.
                RightShowTB.Reset();
                RightShowTB = LeftShowTB.Clone();
                RefreshTB();

                // Slots are cleared again so the read that triggered this is not picked up by a
                // later wait.
                ClsDeviceTB.ComPort.ClearCardID(3);
                ClsDeviceTB.ComPort.ClearCardID(5);
                ClsDeviceTB.ComPort.ClearCardID(6);
                //操作完成
                FrmNotice.ShowMe(this, clsmain.SysInfo[9], Color.DarkBlue, 0.01f);
            }
        }

        //通知父窗体事件
        public event NotifyEventHandler Notify;
        public delegate void NotifyEventHandler(DataTable ShowTB, int RefDate);

        /// <summary>
        /// Fills the building filter with the path chosen in FrmBuilds; closing that form without a
        /// choice returns an empty string and clears the filter.
        /// </summary>
        private void BtnSelBuild_Click(object sender, EventArgs e)
        {
            string _Selbuild = FrmBuilds.ShowMe(this);
            txtUser2.Text = _Selbuild;
        }

        /// <summary>
        /// KeyPreview is on, so Escape reaches this handler whichever control has focus; it only
        /// sets the flag that BtnSend_Click's wait loop checks.
        /// </summary>
        private void FrmBlacklist_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape) bESC = true;
        }

    }
}
