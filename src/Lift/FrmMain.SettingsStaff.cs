/*
 * Handles several tabs of the main form's settings pages: UDP device grid actions, offline and
 * online system verification, temporary-card prices, database backup and restore, language choice,
 * and the staff, visitor, blacklist and building/department tabs. Verification and price settings
 * are held in clsmain.MySet and written out by clsmain.WriteDAT. The grids are sized from shared
 * tables (ClsCheckTB.Alltable, ClsUserTB.UserInfoShowTB, ClsDeviceTB.Alltable) and then refreshed.
 * The staff tabs share one add button, one card combo and one restore button, which are moved onto
 * whichever page is selected. Most user lists are reloaded through LoadUserInfodata, which
 * refreshes the grid with RefreshUserInfo, and that in turn recounts cards with GetCardNum.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using System.Data;

namespace Lift
{
    public partial class FrmMain : MySkins.MyForm
    {
       
        /// <summary>
        /// Content-click handler for the UDP device grid. The modify column passes the row to
        /// ClsDeviceTB.UDPModify. The reset column asks for confirmation, resets that row and shows
        /// a green notice. RefReshUDP then runs for any content click on a data row, whichever
        /// column it was in.
        /// </summary>
        private void DGUDPFind_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            // Header clicks report a RowIndex of -1, and they are ignored.
            if (e.RowIndex < 0)
                return;
            
            // Columns are matched by their designer Name, so renaming a column in the designer
            // silently disables its action.
            if (DGUDPFind.Columns[e.ColumnIndex].Name == "UDP_ColModiy")
            {
                ClsDeviceTB.UDPModify(this, e.RowIndex);
            }
            if (DGUDPFind.Columns[e.ColumnIndex].Name == "UDP_ColReset")
            {
                // Answering No returns before RefReshUDP, so a declined reset leaves the grid as
                // it was.
                if (MessageBox.Show(this, clsmain.SysInfo[303], clsmain.SysInfo[4], MessageBoxButtons.YesNo, MessageBoxIcon.Question) ==System.Windows.Forms.DialogResult.No)
                    return;
                ClsDeviceTB.Reset(e.RowIndex);
               FrmNotice.ShowMe(this, clsmain.SysInfo[302], Color.Green, 0.01f);

            }
            RefReshUDP();
        }

        #region 系统验证TAB
        /// <summary>
        /// Loads the verification controls from MySet according to the radio choice. Offline
        /// (RdCk01) uses the "1" settings, adds the extra section item "15" and disables the setup
        /// combo. Online uses the "2" settings, removes "15" and enables the setup combo. Each
        /// branch swallows exceptions, so if a stored index is out of range, the controls after the
        /// failing line keep their old values.
        /// </summary>
        private void ShowSysCheckValue()
        {
            if (RdCk01.Checked)//脱机验证
            {
                try
                {
                    // "15" is added only when absent, so switching back and forth between the
                    // radios never duplicates it.
                    if (CmbCheckSection.Items.IndexOf("15") < 0)
                    {
                        CmbCheckSection.Items.Add("15");
                    }
                    ClsDeviceTB.FillRegionCodes(this, CmbSysCheckRegionCode, 0);//加载数值
                    CmbSysCheckRegionCode.Text = clsmain.MySet.RegeionCode1.ToString();
                    // Section1 is a zero-based index into the section combo. A value past the item
                    // count throws, and the catch then skips the setup-combo disabling below.
                    CmbCheckSection.SelectedIndex = clsmain.MySet.Section1;
                    TxtCheckDelay.Text = clsmain.MySet.Delay1.ToString();
                    this.CmbCheckSetup.Enabled = false;
                    this.LblSetup.Enabled = false;
                }
                catch { };
            }
            else//联机验证
            {
                try
                {
                    CmbCheckSection.SelectedIndex = clsmain.MySet.Section2;
                    if (CmbCheckSection.Items.IndexOf("15") > -1)
                    {
                        CmbCheckSection.Items.Remove("15");
                    }

                    ClsDeviceTB.FillRegionCodes(this, CmbSysCheckRegionCode, 1);//加载数值
                    CmbSysCheckRegionCode.Text = clsmain.MySet.RegeionCode2.ToString();
                    TxtCheckDelay.Text = clsmain.MySet.Delay2.ToString();
                    // LiftSetup is a zero-based combo index. BtnSysCheck_Click stores Step-1 here,
                    // because Step is one-based.
                    this.CmbCheckSetup.SelectedIndex = clsmain.MySet.LiftSetup;
                    this.CmbCheckSetup.Enabled = true;
                    this.LblSetup.Enabled = true;
                }
                catch { };
            }
            // Apply is enabled even when a branch above threw part-way through.
            BtnApply0.Enabled = true;
        }
      

        /// <summary>
        /// Re-reads the verification display whenever the radio's checked state changes.
        /// </summary>
        private void RdCheckk01_CheckedChanged(object sender, EventArgs e)
        {
            ShowSysCheckValue();
        }
      
        #endregion

        #region 系统验证TAB

        /// <summary>
        /// Virtual-mode value provider for GridCheck, reading from ClsCheckTB.Alltable. The guard
        /// keeps both indices inside the table, so the grid may have more rows than the table
        /// without throwing. CKTYPE 0 shows the offline radio text and any other number shows the
        /// online text. STEUPTYPE n above 0 shows setup item n-1: a stored 2 shows the second item
        /// and 0 shows an empty cell. Every other column shows the raw value as a string.
        /// </summary>
        private void GridCheck_CellValueNeeded(object sender, DataGridViewCellValueEventArgs e)
        {
            if (e.ColumnIndex > -1 && ClsCheckTB.Alltable.Rows.Count > 0 && e.ColumnIndex < ClsCheckTB.Alltable.Columns.Count && e.RowIndex < ClsCheckTB.Alltable.Rows.Count)
            {
                int iType = 0;
                // Column names are compared in upper case, so the table schema's casing does not
                // matter.
                switch (ClsCheckTB.Alltable.Columns[e.ColumnIndex].ColumnName.ToUpper())
                {
                    case "CKTYPE":
                        try
                        {
                            // A value that does not parse, such as DBNull, whose text is empty, is
                            // caught, and the cell is left blank.
                            iType = int.Parse(ClsCheckTB.Alltable.Rows[e.RowIndex][e.ColumnIndex].ToString());
                            if (iType == 0)
                                e.Value = RdCk01.Text;
                            else
                                e.Value = RdCk02.Text;
                        }
                        catch { };
                        break;
                    case "STEUPTYPE":
                        try
                        {
                            iType = int.Parse(ClsCheckTB.Alltable.Rows[e.RowIndex][e.ColumnIndex].ToString());
                            // A step past the setup combo's item count is caught the same way, and
                            // the cell is left blank.
                            if (iType > 0)
                                e.Value = CmbCheckSetup.Items[iType - 1];
                            else
                                e.Value = "";
                        }
                        catch { }; break;
                    default:
                        e.Value = ClsCheckTB.Alltable.Rows[e.RowIndex][e.ColumnIndex].ToString();
                        break;
                }
            }
        }
      
        /// <summary>
        /// Runs one verification. It reads and range-checks the delay and region code, picks
        /// offline or online parameters and sends SysCheck over the shared port. It then waits up
        /// to 30 seconds for a card ID to appear in RecCardID[1]. On success it saves the new
        /// settings to MySet, the Devices table, the region table and the check history. On
        /// timeout, cancel or escape it calls StopReg instead.
        /// </summary>
        private void BtnSysCheck_Click(object sender, EventArgs e)
        {
            DateTime aTime;
            byte CkType = 0, Section = 0, Step = 0;
            string CurDateTime;
            int RegeionCode = 0, SecondDelay = 0, NumOfCard = 0;
            byte LiftUpType = 0;

            // Fourteen characters: yyMMddHHmmss followed by a two-digit day of week, 00 for Sunday
            // through 06 for Saturday. A Wednesday therefore ends in "03".
            CurDateTime = DateTime.Now.ToString("yyMMddHHmmss") + Convert.ToInt32(DateTime.Now.DayOfWeek).ToString("00");

            // Non-numeric text makes the method return quietly, without any message.
            if (!clsmain.IsNumeric(TxtCheckDelay.Text.Trim(), 0))
                return;
            SecondDelay = int.Parse(TxtCheckDelay.Text.Trim());
            if (!clsmain.IsNumeric(CmbSysCheckRegionCode.Text.Trim(), 0))
                return;
            RegeionCode = int.Parse(CmbSysCheckRegionCode.Text.Trim());
            // Section is the zero-based combo index. With nothing selected, -1 casts unchecked to
            // 255.
            Section = (byte)this.CmbCheckSection.SelectedIndex;
            // Step is one-based: setup index 0 is sent as 1, and no selection is sent as 0.
            Step = (byte)(CmbCheckSetup.SelectedIndex + 1);
            LiftUpType = 0;
            NumOfCard = 0;
			
			
            // The delay must fit in a byte, since it is passed below as (byte)SecondDelay; the
            // largest accepted value is 255.
            if (SecondDelay > 255)
            {
                MessageBox.Show(this, clsmain.SysInfo[15], clsmain.SysInfo[4], MessageBoxButtons.OK, MessageBoxIcon.Warning);
                TxtCheckDelay.Focus();
                TxtCheckDelay.SelectAll();
                return;
            }
            // The region code is limited to the 16-bit range, with 65535 as the largest value.
            if (RegeionCode > 65535)
            {
                MessageBox.Show(this, clsmain.SysInfo[16], clsmain.SysInfo[4], MessageBoxButtons.OK, MessageBoxIcon.Warning);
                CmbSysCheckRegionCode.Focus();
                CmbSysCheckRegionCode.SelectAll();
                return;
            }


            // The new region code and section travel as RegeionCode and Section. The previously
            // saved code and section of the chosen mode go in the NumOfCard and LiftUpType slots.
            // Offline also forces Step to 0, and online marks the history entry with CkType 1.
            if (RdCk01.Checked)//脱机验证
            {
                Step = 0;
                NumOfCard = clsmain.MySet.RegeionCode1;
                LiftUpType = clsmain.MySet.Section1;
            }
            else
            {
                NumOfCard = clsmain.MySet.RegeionCode2;
                LiftUpType = clsmain.MySet.Section2;
                CkType = 1;
            }
            //--------------------------------------------------------------
            if (ClsDeviceTB.ComPort.SysCheck(1000, 1, LiftUpType, Section, NumOfCard, RegeionCode, (byte)SecondDelay, Step, CurDateTime))
            {
                aTime = DateTime.Now;

                // Slot 1 is emptied so that the wait loop below ends only when a new card ID is
                // stored there.
                RecCardID[1] = "";
                // Cancel stops registration and returns before the cleanup at the end. This path
                // is harmless because the button has not been disabled yet.
                if (MessageBox.Show(this, clsmain.SysInfo[17], clsmain.SysInfo[4], MessageBoxButtons.OKCancel, MessageBoxIcon.Information) == System.Windows.Forms.DialogResult.Cancel)
                {
                    ClsDeviceTB.ComPort.StopReg();
                    return;
                }
                // The timer restarts here, so time spent reading the message box does not count
                // toward the 30-second wait.
                aTime = DateTime.Now;
                this.BtnSysCheck.Enabled = false;
                LblEFT.Text = "0";
                LblEFT.Visible = true;
                LblEFT.BringToFront();
                bEsc = false;
                // A busy wait: Application.DoEvents keeps the form responsive, so the
                // elapsed-seconds label updates and another handler can set bEsc. The loop ends
                // when a card ID arrives, when the Seconds part of the elapsed time reaches 30, or
                // when bEsc is set.
                while (RecCardID[1] == "" && (DateTime.Now - aTime).Seconds < 30)
                {
                    LblEFT.Text = ((DateTime.Now - aTime).Seconds).ToString();
                    Application.DoEvents();
                    if (bEsc)
                    {
                        break;
                    }
                }

                // The three outcomes are: no card and no escape means timeout, a card means
                // success, and escape means stop.
                if (RecCardID[1] == "" && !bEsc)
                {
                    LblEFT.Visible = false;
                    ClsDeviceTB.ComPort.StopReg();
                    MessageBox.Show(this, clsmain.SysInfo[18], clsmain.SysInfo[4], MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                else if (!bEsc)
                {
                    // Offline updates devices of type 0, and online switches both the SQL and the
                    // in-memory filter to type 1, always with CommType 0.
                    string swhere = "DeviceType =0 and CommType=0";
                    string sqlcmd = "update Devices set RegionCode = ";
                    if (RdCk01.Checked)
                    {
                        // The check date is stored as the string form of whatever clsmain.CDate
                        // returns for the current time.
                        clsmain.MySet.SysCheckDate1 = (clsmain.CDate(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"))).ToString();
                        clsmain.MySet.Delay1 = SecondDelay;
                        clsmain.MySet.RegeionCode1 = RegeionCode;
                        clsmain.MySet.Section1 = Section;
                        sqlcmd += RegeionCode + " where DeviceType =0 and CommType=0";
                    }
                    else
                    {
                        clsmain.MySet.SysCheckDate2 = (clsmain.CDate(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"))).ToString();
                        clsmain.MySet.Delay2 = SecondDelay;
                        clsmain.MySet.RegeionCode2 = RegeionCode;
                        clsmain.MySet.Section2 = Section;
                        // Step-1 turns the one-based step back into the zero-based index that
                        // ShowSysCheckValue selects.
                        clsmain.MySet.LiftSetup = Step-1;
                        sqlcmd += RegeionCode + " where DeviceType =1 and CommType=0";
                        swhere = "DeviceType =1 and CommType=0";
                    }

                    // An empty return string counts as success. Only then are the cached Devices
                    // rows given the new code. AcceptChanges keeps those edits from showing as
                    // pending changes.
                    if (ClsDataBase.ModifyData(this, sqlcmd, 0, CommandType.Text, null) == "")
                    {
                        DataRow[] adr = ClsDeviceTB.Alltable.Select(swhere);
                        for (int i = 0; i < adr.Length; i++)
                        {
                            adr[i]["RegionCode"] = RegeionCode;
                        }
                        ClsDeviceTB.Alltable.AcceptChanges();
                    }
                   
                    // A RegionCode of -1 on the returned object marks a code not yet stored, so a
                    // new row is inserted; otherwise the existing row is updated. Either way,
                    // Section is set first.
                    ClsRegionCode RegNow = ClsRegionCodeTB.GetObj(this, RegeionCode);
                    DataTable RegionTable = new DataTable();
                    RegNow.Section = Section;
                    if (RegNow.RegionCode == -1)
                    {
                        RegNow.RegionCode = RegeionCode;
                        RegNow.AddNew(ref RegionTable);
                    }
                    else
                    {
                        RegNow.UpdateMe(ref RegionTable);
                    }
                    // Saves MySet, then appends a history row that RefSysCheckTB later displays.
                    clsmain.WriteDAT();
                    ClsCheckTB.AddNewObj(this, CkType, SecondDelay, RegeionCode, Section, Step, ref ClsCheckTB.Alltable,true);
                    MessageBox.Show(this, clsmain.SysInfo[19] + RecCardID[1], clsmain.SysInfo[4], MessageBoxButtons.OK, MessageBoxIcon.Information);
                    // The slot is emptied locally and on the port object, so the next verification
                    // starts without a leftover card ID.
                    RecCardID[1] = "";
                    ClsDeviceTB.ComPort.ClearCardID(1);
                }
                else
                {
                    ClsDeviceTB.ComPort.StopReg();
                }
            }
            else
            {
                ClsDeviceTB.ComPort.StopReg();
                MessageBox.Show(this, clsmain.SysInfo[20], clsmain.SysInfo[4], MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            // The cleanup runs on every path except the early returns above.
            RefSysCheckTB();
            bEsc = false;
            LblEFT.Visible = false;
            BtnSysCheck.Enabled = true;
        }
        /// <summary>
        /// Commits pending changes on the check table and resizes the virtual grid. The cell values
        /// are then pulled through GridCheck_CellValueNeeded.
        /// </summary>
        private void RefSysCheckTB()
        {
            ClsCheckTB.Alltable.AcceptChanges();
            GridCheck.RowCount = ClsCheckTB.Alltable.Rows.Count;
            GridCheck.Refresh();
        }
        /// <summary>
        /// Cancels the context menu when the grid is empty or the user's CurUserRoot is above 0, so
        /// only level 0 can open it.
        /// </summary>
        private void RbSysCheck_Opening(object sender, CancelEventArgs e)
        {
            if (GridCheck.RowCount < 1 || clsmain.CurUserRoot > 0)
                e.Cancel = true;
        }

        /// <summary>
        /// Deletes the grid's selected rows through ClsCheckTB, then resizes the grid to the
        /// remaining rows.
        /// </summary>
        private void RbSysCheck0_Click(object sender, EventArgs e)
        {
            ClsCheckTB.DelectSel(this, GridCheck.SelectedRows, ref ClsCheckTB.Alltable);
            RefSysCheckTB();
        }

        /// <summary>
        /// Header clicks are handed, together with the table by reference, to the shared ClsTable
        /// routine.
        /// </summary>
        private void GridCheck_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            ClsTable.ColumnHeaderOperate(ref ClsCheckTB.Alltable, sender, e);
        }
        #endregion

        #region 临时权限TAB
        /// <summary>
        /// Copies the six TempPrice slots into the boxes. Slot 3 is formatted with no decimals, so
        /// 2.6 shows as "3", while the others show two decimals, so 1.5 shows as "1.50".
        /// </summary>
        private void ShowTempvalue()
        {
            TxtTempCard0.Text = clsmain.MySet.TempPrice[0].ToString("0.00");
            TxtTempCard1.Text = clsmain.MySet.TempPrice[1].ToString("0.00");
            TxtTempCard2.Text = clsmain.MySet.TempPrice[2].ToString("0.00");
            TxtTempCard3.Text = clsmain.MySet.TempPrice[3].ToString("0");
            TxtTempCard4.Text = clsmain.MySet.TempPrice[4].ToString("0.00");
            TxtTempCard5.Text = clsmain.MySet.TempPrice[5].ToString("0.00");
            CkTempCard.Checked = clsmain.MySet.TempCharge;
        }
        /// <summary>
        /// The checkbox state is copied into MySet before any box is validated. A box that fails
        /// IsNumeric makes the method return without writing any prices.
        /// </summary>
        private void btnApply2_Click(object sender, EventArgs e)
        {
            clsmain.MySet.TempCharge = CkTempCard.Checked;
            if (!clsmain.IsNumeric(TxtTempCard0.Text.Trim(), 2))
                return;
            if (!clsmain.IsNumeric(TxtTempCard1.Text.Trim(), 2))
                return;
            if (!clsmain.IsNumeric(TxtTempCard2.Text.Trim(), 2))
                return;
            if (!clsmain.IsNumeric(TxtTempCard3.Text.Trim(), 2))
                return;
            if (!clsmain.IsNumeric(TxtTempCard4.Text.Trim(), 2))
                return;
            if (!clsmain.IsNumeric(TxtTempCard5.Text.Trim(), 2))
                return;
            // Slot 4 has a floor of 2: an entry of 1.5 is replaced by "2" in the box before it is
            // parsed and stored.
            if (float.Parse(TxtTempCard4.Text.Trim()) < 2.0f)
            {
                TxtTempCard4.Text = "2";
            }
            clsmain.MySet.TempPrice[0] = float.Parse(TxtTempCard0.Text.Trim());
            clsmain.MySet.TempPrice[1] = float.Parse(TxtTempCard1.Text.Trim());
            clsmain.MySet.TempPrice[2] = float.Parse(TxtTempCard2.Text.Trim());
            clsmain.MySet.TempPrice[3] = float.Parse(TxtTempCard3.Text.Trim());
            clsmain.MySet.TempPrice[4] = float.Parse(TxtTempCard4.Text.Trim());
            clsmain.MySet.TempPrice[5] = float.Parse(TxtTempCard5.Text.Trim());
            // After saving, Apply stays disabled until the charge checkbox is toggled again.
            clsmain.WriteDAT();
            TxtTempCard1.Focus();
            BtnApply2.Enabled = false;
        }
        /// <summary>
        /// Every price box and label follows the charge checkbox, and any toggle re-enables Apply.
        /// </summary>
        private void CkTempCard_CheckedChanged(object sender, EventArgs e)
        {
            TxtTempCard0.Enabled = CkTempCard.Checked;
            TxtTempCard1.Enabled = CkTempCard.Checked;
            TxtTempCard2.Enabled = CkTempCard.Checked;
            TxtTempCard3.Enabled = CkTempCard.Checked;
            TxtTempCard4.Enabled = CkTempCard.Checked;
            TxtTempCard5.Enabled = CkTempCard.Checked;
            lblTempCard0.Enabled = CkTempCard.Checked;
            lblTempCard1.Enabled = CkTempCard.Checked;
            lblTempCard2.Enabled = CkTempCard.Checked;
            lblTempCard3.Enabled = CkTempCard.Checked;
            lblTempCard4.Enabled = CkTempCard.Checked;
            lblTempCard5.Enabled = CkTempCard.Checked;
            lblTempCard6.Enabled = CkTempCard.Checked;
            lblTempCard7.Enabled = CkTempCard.Checked;
            BtnApply2.Enabled = true;
        }
        #endregion

        #region 数据库备份和还原TAB
        /// <summary>
        /// With RDatabase01 checked, the backup and restore buttons are usable and the SQL server
        /// fields are disabled; the other choice reverses this.
        /// </summary>
        private void RdDatabase01_CheckedChanged(object sender, EventArgs e)
        {
            Btnbakup.Enabled = RDatabase01.Checked;
            BtnRecover.Enabled = RDatabase01.Checked;

            LblSqlAddress.Enabled = !RDatabase01.Checked;
            LblSqlUser.Enabled = !RDatabase01.Checked;
            LblSqlPsw.Enabled = !RDatabase01.Checked;
            TxtSqlAddress.Enabled = !RDatabase01.Checked;
            TxtSqlPsw.Enabled = !RDatabase01.Checked;
            TxtSqlUser.Enabled = !RDatabase01.Checked;

            // Users with CurUserRoot of 2 or more never get Apply enabled here.
            if (clsmain.CurUserRoot < 2)
                BtnApply0.Enabled = true;
        }

        /// <summary>
        /// 修改时启用应用按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TxtSqlAddress_TextChanged(object sender, EventArgs e)
        {
            if (clsmain.CurUserRoot < 2) 
                BtnApply0.Enabled = true;
        }
        /// <summary>
        /// The dialog result is not checked; an empty file name is treated as cancel. ".db" is
        /// always appended, so typing "x.db" produces "x.db.db". The database is closed before
        /// BackupDataBase is called.
        /// </summary>
        private void Btnbakup_Click(object sender, EventArgs e)
        {
            try
            {
                SaveFileDialog sfdb = new SaveFileDialog();
                sfdb.ShowDialog(this);
                if (sfdb.FileName == "")
                    return;
                ClsDataBase.CloseDataBase();
                ClsDataBase.BackupDataBase(sfdb.FileName + ".db", this, true);
            }
            catch (System.Exception ex)
            {
                MessageBox.Show(this, ex.Message, ex.Source, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// The filter limits the choice to .db files. The database is closed before RestoreDataBase
        /// gets the chosen path.
        /// </summary>
        private void BtnRecover_Click(object sender, EventArgs e)
        {
            try
            {
                OpenFileDialog sfdb = new OpenFileDialog();
                sfdb.Filter = "Database (*.db)|*.db";
                sfdb.ShowDialog(this);
                if (sfdb.FileName == "")
                    return;
                ClsDataBase.CloseDataBase();
                ClsDataBase.RestoreDataBase(sfdb.FileName, this, true);

            }
            catch (System.Exception ex)
            {
                MessageBox.Show(this, ex.Message, ex.Source, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
        #endregion

        /// <summary>
        /// Shared click handler for the language radios. Each radio's Tag holds its language number
        /// as text, which is parsed into a byte, saved, and then applied by setGUILag.
        /// </summary>
        private void RdLag0_Click(object sender, EventArgs e)
        {
            RadioButton aRadio = (RadioButton)sender;
            clsmain.MySet.Lang = byte.Parse(aRadio.Tag.ToString());
            clsmain.WriteDAT();
            setGUILag();
        }

        #region 职工管理TAB
        //初始话TAB3-职工管理
        private void IniMainTab3()
        {
            // On the building page the tree is reloaded. The search and company filters of all
            // three lists are cleared.
            if (MainTab3.SelectedIndex == 0)
            {
                ClsBuildsTB.LoadAllData(this);
                ClsBuildsTB.ShowTrees(TreeDepart, ClsBuildsTB.AllDTbuilds);
            }
            
            txtUserInfo0.Text = "";
            txtUserInfo1.Text = "";
            txtUserInfo2.Text = "";
            TxtCompany0.Text = "";
            TxtCompany1.Text = "";
            TxtCompany2.Text = "";
            if (MainTab3.SelectedIndex == 1)
            {
                LoadUserInfodata(0);
                txtUserInfo0.Focus();
            }
            // Setting the index raises SelectedIndexChanged only if it changes. When page 1 was
            // already selected, the LoadUserInfodata(0) call above is what fills the staff list.
            MainTab3.SelectedIndex = 1;
            CmbUserCardid0. Visible = false;
            // Add and restore are enabled only for CurUserRoot below 2.
            this.BtnAddUserInfo.Enabled = clsmain.CurUserRoot < 2; 
            this.btnRestore.Enabled = clsmain.CurUserRoot < 2;
            
        }
        private void MainTab3_Selecting(object sender, TabControlCancelEventArgs e)
        {
        }

        /// <summary>
        /// Page 0 is the building tree, and pages 1 to 3 are staff, visitors and blacklist, which
        /// map to table slots 0 to 2. On page 0, Mode -1 matches no case, so only the garbage
        /// collection runs.
        /// </summary>
        private void MainTab3_SelectedIndexChanged(object sender, EventArgs e)
        {
            LoadUserInfodata(MainTab3.SelectedIndex - 1);
            if (MainTab3.SelectedIndex > 0)
            {
                // The add button and the card combo are single controls moved onto the selected
                // page rather than placed on each page. The restore button is moved only onto
                // pages 2 and 3.
                this.BtnAddUserInfo.Parent = MainTab3.SelectedTab;
                this.CmbUserCardid0.Parent = MainTab3.SelectedTab;
            }
            if (MainTab3.SelectedIndex >= 2)
                this.btnRestore.Parent = MainTab3.SelectedTab;

            switch (MainTab3.SelectedIndex)
            {
                case 0:
                    ClsBuildsTB.LoadAllData(this);
                    ClsBuildsTB.ShowTrees(TreeDepart, ClsBuildsTB.AllDTbuilds);
                    break;
                case 1:
                    // The staff page uses a different caption for the shared add button than the
                    // visitor and blacklist pages.
                    this.BtnAddUserInfo.Text = clsmain.SysInfo[46];
                    RefreshUserInfo(0, GridUserInfo0, LblUserInfoCount0);
                    txtUserInfo0.Focus();
                    break;
                case 2:
                    this.BtnAddUserInfo.Text = clsmain.SysInfo[47];
                    RefreshUserInfo(1, GridUserInfo1, LblUserInfoCount1);
                    txtUserInfo1.Focus();
                    break;
                case 3:
                    this.BtnAddUserInfo.Text = clsmain.SysInfo[47];
                     RefreshUserInfo(2, GridUserInfo2, LblUserInfoCount2);
                    txtUserInfo2.Focus();
                    break;
            }

        }

     
        #endregion

        #region 区域TAB
        /// <summary>
        /// With no node selected, only adding (item 0) is offered. Items 2 and 3 need a selected
        /// node and CurUserRoot 0. Items 4 and 5 follow the same below-2 rule as add.
        /// </summary>
        private void RbMnuBuilds_Opening(object sender, CancelEventArgs e)
        {
            if (TreeDepart.SelectedNode == null)
            {
                this.RbMnuBuilds1.Visible = false;
                this.RbMnuBuilds0.Visible = clsmain.CurUserRoot < 2;
                this.RbMnuBuilds2.Visible = false;
                this.RbMnuBuilds3.Visible = false;

            }
            else
            {
                this.RbMnuBuilds0.Visible = clsmain.CurUserRoot < 2;
                this.RbMnuBuilds1.Visible = clsmain.CurUserRoot < 2;
                this.RbMnuBuilds2.Visible = clsmain.CurUserRoot == 0;
                this.RbMnuBuilds3.Visible = clsmain.CurUserRoot == 0;
            }
            this.RbMnuBuilds4.Visible = clsmain.CurUserRoot < 2;
            RbMnuBuilds5.Visible = clsmain.CurUserRoot < 2;
        }
      
        /// <summary>
        /// Whatever the menu action did, the tree is rebuilt from freshly loaded data.
        /// </summary>
        private void RbMnuBuilds_Click(object sender, EventArgs e)
        {
            ClsBuildsTB.RBMnu_Click(sender, e, this.TreeDepart, this);
            ClsBuildsTB.LoadAllData(this);
            ClsBuildsTB.ShowTrees(TreeDepart, ClsBuildsTB.AllDTbuilds);
          
        }
        #endregion

       #region 职工管理TAB
        private void btnUserSearch0_Click(object sender, EventArgs e)
        {
            FindUser0();
        }
       
        /// <summary>
        /// Reloads the current page's list, then shows a red notice when the matching slot holds no
        /// rows.
        /// </summary>
        private void FindUser0()
        {
            LoadUserInfodata(MainTab3.SelectedIndex - 1);
            if (ClsUserTB.UserInfoShowTB[MainTab3.SelectedIndex - 1].Rows.Count < 1)
            {
                FrmNotice.ShowMe(this, clsmain.SysInfo[291], Color.Red, 0.015f);
            }
        }
        /// <summary>
        /// Shared by the search boxes. The list reloads only when a box becomes empty, so clearing
        /// a search brings the list back, while typing waits for the search button.
        /// </summary>
        private void txtUserInfo0_TextChanged(object sender, EventArgs e)
        {
            TextBox aPar = (TextBox)sender;
            if (aPar.Text.Trim() == "" && MainTab3.SelectedIndex > 0)     //部门/楼号页没有职工列表
            {
                FindUser0();
            }
        }
       
        /// <summary>
        /// The string chosen in the building dialog becomes the company filter of the current list
        /// page.
        /// </summary>
        private void BtnPopTree_Click(object sender, EventArgs e)
        {
            string iString = FrmBuilds.ShowMe(this);
            switch (MainTab3.SelectedIndex)
            {
                case 1:
                    TxtCompany0.Text = iString;
                    break; 
                case 2:
                    TxtCompany1.Text = iString;
                    break; 
                case 3:
                    TxtCompany2.Text = iString;
                    break; 
            }
        }
      
        /// <summary>
        /// 加载职工列表
        /// </summary>
        /// <param name="Mode">0:加载职工,1:加载访客,2:加载黑名单</param>
        private void LoadUserInfodata(int Mode)
        {
            #region 查询
            // The remaining-days filter defaults to -1 when the combo text is not a number. Only
            // staff mode uses it; visitors and blacklist always pass -1.
            int RemianDays = -1;
            try
            {
                RemianDays = int.Parse(CmbRemianDys.Text);
            }
            catch { };

            switch (Mode)
            {
                case 0:
                    // Each mode clears the grid's current values, loads the table with the name
                    // and company filters, then resizes and refreshes its grid.
                    ClsUserTB.ClearCurValue(GridUserInfo0);
                    ClsUserTB.LoadUserWithCardComb(this, txtUserInfo0.Text.Trim(), TxtCompany0.Text.Trim(), 0,RemianDays);
                    RefreshUserInfo(0, GridUserInfo0, LblUserInfoCount0);
                    break;
                case 1:
                    ClsUserTB.ClearCurValue(GridUserInfo1);
                    ClsUserTB.LoadUserWithCardComb(this, txtUserInfo1.Text.Trim(), TxtCompany1.Text.Trim(), 1, -1);
                    RefreshUserInfo(1, GridUserInfo1, LblUserInfoCount1);
                    break; 
                case 2:
                    ClsUserTB.ClearCurValue(GridUserInfo2);
                    ClsUserTB.LoadUserWithCardComb(this, txtUserInfo2.Text.Trim(), TxtCompany2.Text.Trim(), 2, -1);
                    RefreshUserInfo(2, GridUserInfo2, LblUserInfoCount2);
                    break;
            }

            // Forces a full collection after every load.
            GC.Collect();
            #endregion
        }
        /// <summary>
        /// 添加职工
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnAddUserInfo_Click(object sender, EventArgs e)
        {
            // The button is disabled while a dialog is open, so a second click cannot open another
            // one.
            BtnAddUserInfo.Enabled = false;
            #region 添加职工
            ClsUser aUser = new ClsUser();

            switch (MainTab3.SelectedIndex)
            {
                case 1://职工
                    // The staff form receives slot 0 by reference and reports saves through Notify
                    // to RefUserInfo, so no reload follows here.
                    FrmUser aFrm = new FrmUser(aUser, ref ClsUserTB.UserInfoShowTB[0], 0);
                    aFrm.Notify += new FrmUser.NotifyEventHandler(RefUserInfo);
                    // ShowDialog throws on a form that is already visible, so it is called only
                    // when the form is hidden.
                    if (!aFrm.Visible)
                        aFrm.ShowDialog(this);
                    aFrm.Dispose();
                    break;
                case 2://访客
                    // Visitor and blacklist additions use FrmBlacklist with modes 1 and 2 and
                    // reload their list afterwards.
                    FrmBlacklist aFrm_fk0 = new FrmBlacklist(1, ClsUserTB.UserInfoShowTB[1]);
                    aFrm_fk0.ShowDialog(this);
                    aFrm_fk0.Dispose();
                    LoadUserInfodata(1);
                    break;
                case 3://黑名单
                    FrmBlacklist aFrm_fk1 = new FrmBlacklist(2, ClsUserTB.UserInfoShowTB[2]);
                    aFrm_fk1.ShowDialog(this);
                    aFrm_fk1.Dispose();
                    LoadUserInfodata(2);
                    break;
            }
            #endregion
            BtnAddUserInfo.Enabled = true;
        }
        /// <summary>
        ///主定义菜单-访客还原
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnRestore_Click(object sender, EventArgs e)
        {
            // Restore uses FrmBlacklist mode 3 for visitors. Any other page is treated as the
            // blacklist and uses mode 4. The button is placed only on pages 2 and 3.
            if (MainTab3.SelectedIndex == 2) //访客
            {
                FrmBlacklist aFrm_fk0 = new FrmBlacklist(3, ClsUserTB.UserInfoShowTB[1]);
                aFrm_fk0.ShowDialog(this);
                LoadUserInfodata(1);
            }
            else //也就是黑名单
            {
                FrmBlacklist aFrm_fk1 = new FrmBlacklist(4, ClsUserTB.UserInfoShowTB[2]);
                aFrm_fk1.ShowDialog(this);
                LoadUserInfodata(2);
            }
        }

        

        //职工修改保存后刷新
        private void RefUserInfo(DataTable TB, int Index)
        {
            // Index selects the grid and label that go with the table the staff form sent back.
            switch (Index)
            {
                case 0:
                    RefreshUserInfo(0, GridUserInfo0, LblUserInfoCount0, TB);
                    break;
                case 1:
                    RefreshUserInfo(1, GridUserInfo1, LblUserInfoCount1, TB);
                    break;
                case 2:
                    RefreshUserInfo(2, GridUserInfo2, LblUserInfoCount2, TB);
                    break;
            }
      
        }

       
        //刷新
        private void RefreshUserInfo(int Index, DataGridView DG, Label LblSum, DataTable TB = null)
        {
            // i and j hold the current row and the first displayed row, and -1 means there is
            // nothing to restore.
            int i = -1;
            int j = -1;

            // Given a table, the method replaces the slot with a copy and keeps the existing rows,
            // so the scroll position and selection can be restored. Clearing NullValue in column 7
            // makes each row's card number be filled in again, as rows may have shifted.
            if (TB != null)
            {
                ClsUserTB.UserInfoShowTB[Index] = TB.Copy();
                for (int k = 0; k < DG.RowCount; k++)       //新增的行使其后各行下移: 卡号列重新取
                    DG.Rows[k].Cells[7].Style.NullValue = "";
            }
            else
            {
                // Without a table, the grid is emptied first, so no position is captured and the
                // list reopens at the top.
                DG.RowCount = 0;
            }
            if (DG.RowCount > 0)
            {
                j = DG.FirstDisplayedScrollingRowIndex;
                if (DG.CurrentRow != null)
                    i = DG.CurrentRow.Index;
            }
            
            DG.RowCount = ClsUserTB.UserInfoShowTB[Index].Rows.Count;

            // Position is restored only while it still fits. For example, if the first displayed
            // row was 40 and only 30 rows remain, the scroll is left alone, and the selection is
            // restored only if its row index is below 30.
            if (j >= 0)
            {
                if (DG.RowCount > j)
                    DG.FirstDisplayedScrollingRowIndex = j;
                if (i >= 0 && DG.RowCount > i)
                    DG.Rows[i].Selected = true;
            }
            DG.Refresh();
            // Updates the label with the row and card totals of the displayed table.
            GetCardNum(ClsUserTB.UserInfoShowTB[Index],LblSum);
        }

        
        //计算卡数
        private int GetCardNum(DataTable UserTable, Label ShowLbl)
        {
            // Counts cards as the comma-separated entries in each row's CardID: "A1,B2,C3" counts
            // 3, and "12," counts 2 because Split keeps the empty tail. Empty values, including
            // DBNull, whose text is empty, count 0. With a null table, the label is left alone and
            // 0 is returned.
            int Sum = 0;
            if (UserTable != null)
            {
                for (int i = 0; i < UserTable.Rows.Count; i++)
                {
                    if (UserTable.Rows[i]["CardID"] != null)
                    {
                        if (UserTable.Rows[i]["CardID"].ToString() != "")
                        {
                            int iCard = UserTable.Rows[i]["CardID"].ToString().Split(',').Length;
                            Sum += iCard;
                        }
                    }
                }
                if (ShowLbl != null)
                {
                    // The label joins the row count and the card total with message prefixes.
                    ShowLbl.Text = clsmain.SysInfo[184] + UserTable.Rows.Count + ";" + clsmain.SysInfo[185] + Sum;
                }
            }
            return Sum;
        }

        private void RbMnuUserInfo_Opening(object sender, CancelEventArgs e)
        {
            // Menu items depend on the page, the selection count and CurUserRoot: 0 allows
            // everything, and below 2 allows most items. On the staff page, items 3 and 7 also
            // depend on the current row's card.
            switch (MainTab3.SelectedIndex)
            {
                case 1://职工
                    RbMnuUserInfo1.Visible = GridUserInfo0.SelectedRows.Count == 1 && clsmain.CurUserRoot == 0;
                    RbMnuUserInfo2.Visible = GridUserInfo0.SelectedRows.Count >= 1 && clsmain.CurUserRoot == 0;
                    RbMnuUserInfo4.Visible = false;
                    RbMnuUserInfo5.Visible = GridUserInfo0.RowCount > 0;
                    RbMnuUserInfo6.Visible = clsmain.CurUserRoot < 2;
                    RbMnuUserInfo7.Visible = false;
                    RbMnuUserInfo3.Visible = false;

                    // With an empty grid, the method returns with items 3, 4 and 7 already hidden
                    // above.
                    if (GridUserInfo0.RowCount == 0)
                        return;
                    ClsUser aUser = new ClsUser();
                    // FastCard is the card number shown in column 7, held as the cell style's
                    // NullValue rather than as a cell value.
                    int i = this.GridUserInfo0.CurrentRow.Index; string FastCard = "";
                    if ( this.GridUserInfo0.Rows[i].Cells[7].Style.NullValue != null )
                                FastCard = this.GridUserInfo0.Rows[i].Cells[7].Style.NullValue.ToString();
                           
                    string strID1 = this.GridUserInfo0.Rows[i].Cells[0].Value.ToString();
                    // Grid row i is read as row i of slot 0, because RefreshUserInfo sizes this
                    // grid from that table.
                    aUser.SetMeAllInfo( ClsUserTB.UserInfoShowTB[0].Rows[i]);
                    
                    bool  aSend = false;
                    if (FastCard != "")
                    {
                        for (int j = 0; j < aUser.Card.Length; j++)
                        {
                            if (aUser.Card[j].CardID == FastCard)
                            {
                                // aSend is true only when the shown card is found among the user's
                                // cards and its Devices1 is not empty.
                                aSend = aUser.Card[j].Devices1 != "";
                                break;
                            }
                        }
                    }

                    if (aUser.Card != null && this.GridUserInfo0.SelectedRows.Count == 1 && aSend)
                    {
                        // Item 7 needs a single selection, CurUserRoot 0, more than one card and a
                        // shown card with devices.
                        RbMnuUserInfo7.Visible = FastCard != ""&& clsmain.CurUserRoot == 0 && aUser.Card.Length >1;
                    }
                    else
                    {
                        RbMnuUserInfo7.Visible = false;
                    }
                    // Item 3 needs that card to have devices, port 0 or port 3 enabled, and
                    // CurUserRoot below 2.
                    RbMnuUserInfo3.Visible =aSend && (clsmain.MySet.ComPortEnable[0] ||clsmain.MySet.ComPortEnable[3]) && clsmain.CurUserRoot < 2 ;
                    break;
                case 2://访客
                    RbMnuUserInfo1.Visible = GridUserInfo1.SelectedRows.Count == 1&& clsmain.CurUserRoot == 0;
                    // For visitors, item 4 needs at least one selected row, port 0 or 3 enabled,
                    // and CurUserRoot below 2.
                    RbMnuUserInfo4.Visible =GridUserInfo1.SelectedRows.Count >= 1 && (clsmain.MySet.ComPortEnable[0] || clsmain.MySet.ComPortEnable[3]) && clsmain.CurUserRoot < 2  ;
                    RbMnuUserInfo7.Visible = GridUserInfo1.SelectedRows.Count >= 1 && clsmain.CurUserRoot == 0;
                    RbMnuUserInfo2.Visible = false;
                    RbMnuUserInfo3.Visible = false;
                    RbMnuUserInfo5.Visible = GridUserInfo1.RowCount > 0 && clsmain.CurUserRoot < 2;
                    RbMnuUserInfo6.Visible = clsmain.CurUserRoot < 2;
              
                    break;
                case 3://黑名单
                    RbMnuUserInfo1.Visible = GridUserInfo2.SelectedRows.Count == 1 && clsmain.CurUserRoot == 0;
                    RbMnuUserInfo4.Visible = false;
                    RbMnuUserInfo7.Visible = GridUserInfo2.SelectedRows.Count >= 1 && clsmain.CurUserRoot == 0;
                    RbMnuUserInfo2.Visible = false;
                    RbMnuUserInfo3.Visible = false;
                    RbMnuUserInfo5.Visible = GridUserInfo2.RowCount > 0 && clsmain.CurUserRoot < 2;
                    RbMnuUserInfo6.Visible = clsmain.CurUserRoot < 2;

                    break;
            }
        }
        /// <summary>
        /// Sends the clicked item to ClsUserTB together with the current page's grid, then reloads
        /// that page's list.
        /// </summary>
        private void RbMnuUserInfo_Click(object sender, EventArgs e)
        {
            switch (MainTab3.SelectedIndex)
            {
                case 1:
                    ClsUserTB.UserInfoRBMnu_Click(sender, e, GridUserInfo0, this);
                    break;
                case 2:
                    ClsUserTB.UserInfoRBMnu_Click(sender, e, GridUserInfo1, this);
                    break;
                case 3:
                    ClsUserTB.UserInfoRBMnu_Click(sender, e, GridUserInfo2, this);
                    break;
            }
            LoadUserInfodata(MainTab3.SelectedIndex - 1);

        }
      
      
       #endregion
    }
}
