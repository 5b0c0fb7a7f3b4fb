/*
 * Runs card issuing and card return on the main form for two tabs: the door tab (MainTab0 index 0,
 * DeviceList1) and the lift tab (DeviceList2). It also sets up the network-device tab.
 * btnStart_Click reads the grids into a 280-character device bitmask or nine 64-character floor
 * masks and sends a registration command through ClsDeviceTB.ComPort. It then switches BtnRegStart
 * into its cancel state. RegeditCard is meant to run after that, when a card number arrives, and
 * saves the card record and updates the user grid. The two methods share the fields CardType,
 * iTimes, SelDvices and SelFloors, so RegeditCard depends on btnStart_Click having filled them
 * first.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using MySkins;
using Lift.Properties;

namespace Lift
{
    public partial class FrmMain : MyForm
    {
        #region 发卡验卡操作
        private void btnStart_Click(object sender, EventArgs e) //发卡验卡
        {
            #region 获取数据
            // Date drops the time of day, then one day is added and one second taken away, so a
            // value at 14:30 on any day becomes 23:59:59 of that same day.
            RegValidData.Value = RegValidData.Value.Date.AddDays(1).AddSeconds(-1);//设置发卡过期为23点59分
            // Section starts at 0 and is replaced later from the settings, or on the door tab from
            // the region record.
            int regioncode = 0,Section=0;//区域码
            ClsRegionCode region = new ClsRegionCode();
            // If the region text is not an integer, or the lookup throws, the user sees a red
            // notice and nothing is sent to any device.
            try
            {
                regioncode = int.Parse(CmbRegRegionCode.Text.Trim());
                region = ClsRegionCodeTB.GetObj(this,regioncode);
            }
            catch
            {
                FrmNotice.ShowMe(this, clsmain.SysInfo[278], Color.Red, 0.01f);
                return;
            }

            // txtvalidTimes is enabled only while CkTimes is checked and the form is not locked.
            // When it is disabled the count is 0. Text that is not numeric makes the click return
            // without sending anything.
            if (txtvalidTimes.Enabled)
            {
                if (!clsmain.IsNumeric(txtvalidTimes.Text.Trim(), 0))
                    return;
                iTimes = int.Parse(txtvalidTimes.Text.Trim());
            }
            else
                iTimes = 0;

            bool DevChecked = false;
            string DevID = "";
            byte Counts = 0;
            // Holds one lift number for each of the nine rows of DeviceList2, filled on the lift
            // tab.
            byte[] LiftNos = new byte[9];
            // Nine floor masks, one per lift row, each 64 characters of '0'. Floor n sets
            // character n-1.
            string[] LiftFloors = new string[9] { "0".PadLeft(64, '0'), "0".PadLeft(64, '0'), "0".PadLeft(64, '0'), "0".PadLeft(64, '0'), "0".PadLeft(64, '0'), "0".PadLeft(64, '0'), "0".PadLeft(64, '0'), "0".PadLeft(64, '0'), "0".PadLeft(64, '0') };
            string FloorBits = "";
            bool result = false;
            // One character per device ID from 1 to 280, all '0' to start. ID n maps to index n-1.
            string DevBits = "0".PadLeft(280, '0');
            // With CkRegSpan unchecked, the allowed window covers the whole day, 0000 to 2359.
            string ValidBegin = CkRegSpan.Checked ? RegIOST.Value.ToString("HHmm") : "0000";
            string ValidEnd = CkRegSpan.Checked ? RegIOET.Value.ToString("HHmm") : "2359";
            // Twelve digits in the form yyyyMMddHHmm. Substring(2) later removes the first two
            // year digits before the command is sent.
            string ValidDate = RegValidData.Value.ToString("yyyyMMddHHmm");
            if (CkForever.Checked)//是否永久卡
            {
                // The permanent-card constant differs between the door tab and the lift tab, and
                // the type-specific branches below set the same per-tab value.
                ValidDate = MainTab0.SelectedIndex == 0 ? "209912302459" : "209912302359";
            }
            // BtnRegStart.Text works as the state flag. SysInfo[50] means idle, so the click
            // starts issuing. Any other text means a registration is running, so the click cancels
            // it.
            if (BtnRegStart.Text == clsmain.SysInfo[50])//发卡
            {
                // A count above 65535 is refused with a message and nothing is sent.
                if (iTimes > 65535)
                {
                    MessageBox.Show(this, clsmain.SysInfo[52], clsmain.SysInfo[4], MessageBoxButtons.OK, MessageBoxIcon.Error);//要发卡的用户,在当前指定的机器上没有权限，请核查！
                }
                else
                {
                    // The stored card numbers for slots 2, 4 and 6 are cleared before any command,
                    // so a number read earlier is not handled as the new card.
                    ClsDeviceTB.ComPort.ClearCardID(2);//发卡前清除所有Device 的卡号
                    ClsDeviceTB.ComPort.ClearCardID(4);
                    ClsDeviceTB.ComPort.ClearCardID(6);
                    if (MainTab0.SelectedIndex == 0)//门禁发卡
                    {
                        // Indexed by CardType, which is CmbCMD1.SelectedIndex. Indices 0 to 3 map
                        // to the command bytes 2, 4, 8 and 16.
                        byte[] RegCMD = {2,4,8,16};
                        DevBits = "0".PadLeft(280, '0');//设定开始写卡
                        SelDvices = "";
                        CardType = CmbCMD1.SelectedIndex;
                        // DeviceList1 is laid out in pairs of columns: an even column holds the
                        // checkbox and the column after it holds the device ID.
                        for (int i = 0; i < DeviceList1.RowCount; i++)
                        {
                            for (int j = 0; j < DeviceList1.ColumnCount; j =j+2)
                            {
                                if (DeviceList1.Rows[i].Cells[j].Value != null)
                                    DevChecked = bool.Parse(DeviceList1.Rows[i].Cells[j].Value.ToString());
                                else DevChecked = false;
                                if (DeviceList1.Rows[i].Cells[j + 1].Value != null)
                                    DevID = DeviceList1.Rows[i].Cells[j+1].Value.ToString().Trim();
                                else DevID = "";
                                if (DevChecked && DevID != "")
                                {
                                    // ID 5 replaces index 4 of DevBits with '1'. IDs of 0 or below
                                    // are skipped. int.Parse throws on non-numeric text, and
                                    // Remove throws for an ID above 280.
                                    int value = int.Parse(DevID);
                                    if (value > 0)
                                    {
                                        DevBits = DevBits.Remove(value - 1, 1);
                                        DevBits = DevBits.Insert(value - 1, "1");
                                    }
                                }
                            }
                        }

                        // Types 0 and 3 ignore the grid. They get every one of the 280 devices,
                        // the whole day, no count limit and the permanent date.
                        if (CardType == 0||CardType==3)
                        {
                            ValidBegin="0000";
                            ValidEnd="2359";
                            iTimes = 0;
                            ValidDate = "209912302459";
                            DevBits = "1".PadLeft(280, '1');
                        }
                        else if (CardType == 1||CardType==2)
                        {
                            if (DevBits == "0".PadLeft(280, '0'))
                            {
                                MessageBox.Show(this, clsmain.SysInfo[53], clsmain.SysInfo[4], MessageBoxButtons.OK, MessageBoxIcon.Error);//请选发卡开发的机器后，再指定机器后发卡
                                return;
                            }
                        }
                        // Turns the mask into a pipe-separated list of 1-based IDs. A mask
                        // starting "0101" gives "2|4". RegeditCard later stores this list as
                        // Devices1.
                        for (int i = 0; i < 280; i++)
                        {
                            if (DevBits.Substring(i, 1) == "1")
                            {
                                SelDvices = SelDvices == "" ? (i + 1).ToString() : SelDvices + "|" + (i + 1).ToString();
                            }
                        }
                        // For types 0 and 3 all 280 bits are set, so this check can only stop
                        // types 1 and 2.
                        if (SelDvices == "" && (CardType == 1||CardType==2))
                        {
                            MessageBox.Show(this, clsmain.SysInfo[53], clsmain.SysInfo[4], MessageBoxButtons.OK, MessageBoxIcon.Error);//请选发卡开发的机器后，再指定机器后发卡
                            return;
                        }
                        // Controls are locked before the send. BtnRegStart stays disabled only
                        // during the send and is re-enabled after it, whether the send succeeds or
                        // fails.
                        DisabledGUI(false);
                        BtnRegStart.Enabled = false;
                        Section = clsmain.MySet.Section1;
                        // The region's section overrides the setting only when it lies in 0..15. A
                        // region section of -1 keeps Section1.
                        if (region.Section >= 0 && region.Section < 16) Section = region.Section;
                        // ValidDate.Substring(2) turns the twelve-digit date into ten digits.
                        // RegCMD[CardType] chooses the command byte for the selected door card
                        // type.
                        result = ClsDeviceTB.ComPort.RegDoorCard(1000, 1, Section, DevBits, ValidBegin, ValidEnd, iTimes, ValidDate.Substring(2), RegCMD[CardType],regioncode);
                    }
                    else //电梯发卡
                    {
                        SelDvices = "";
                        SelFloors = "";
                        Counts = 0;
                        // Five command bytes, one for each CmbCMD2 index from 0 to 4. Index 4 is
                        // the return type.
                        byte[] RegCMD = { 2, 6, 4, 8 ,16};
                        CardType = CmbCMD2.SelectedIndex;
                        string Device2 = "";
                        string Devfloor = "";
                        // Reads nine rows of DeviceList2. Column 1 holds the lift number and
                        // column 3 holds a pipe-separated list of floors.
                        for (int i = 0; i < 9; i++)//设置发卡机器，卡号开头的标识及有效层数
                        {
                            if (DeviceList2.Rows[i].Cells[1].Value != null)
                                Device2 = DeviceList2.Rows[i].Cells[1].Value.ToString();
                            else Device2 = "";
                            if (DeviceList2.Rows[i].Cells[3].Value != null)
                                Devfloor = DeviceList2.Rows[i].Cells[3].Value.ToString();
                            else Devfloor = "";
                            // Type 0 replaces every row with lift 255 and floors 1 to 64, so all
                            // nine rows pass the check below and Counts becomes 9.
                            if (CardType == 0)
                            {
                                Devfloor = "1";
                                Device2 = "255";
                                for (int j = 2; j <= 64; j++ )
                                {
                                    Devfloor = Devfloor + "|" + j;
                                }
                            }
                            if (Device2 != "" && Devfloor != "")
                            {
                                // byte.Parse throws for anything outside 0..255 or for non-numeric
                                // text.
                                LiftNos[i] = byte.Parse(Device2);//卡号开头的类型
                                SelDvices = SelDvices == "" ? Device2 : SelDvices + "|" + Device2;
                                string[] SetFloor = Devfloor.Split('|');
                                for (int j = 0; j < SetFloor.Length; j++)
                                {
                                    if (SetFloor[j] != "")
                                    {
                                        // For the floor list "1|3", that lift's mask becomes "101"
                                        // followed by 61 zeros. Empty entries, such as one after a
                                        // trailing '|', are skipped.
                                        int value = int.Parse(SetFloor[j]);
                                        LiftFloors[i] = LiftFloors[i].Remove(value - 1, 1);
                                        LiftFloors[i] = LiftFloors[i].Insert(value - 1, "1");
                                    }
                                }
                                // Floor lists of different lifts are joined with ';', and each
                                // list keeps its '|' separators, for example "1|3;2". RegeditCard
                                // saves this string as Floors.
                                SelFloors = SelFloors == "" ? Devfloor : SelFloors + ";" + Devfloor;
                                // Counts the rows that have both a lift number and floors. The
                                // total is passed to RegLifterCard together with LiftNos.
                                Counts++;
                            }
                        }
                        // Types 0 and 4 send lift 255 in all nine slots and a 576-character mask
                        // of ones (9 × 64), with the whole day, no count limit and the permanent
                        // date.
                        if (CardType == 0 || CardType==4)
                        {
                            for(int i=0;i<9;i++)
                            {
                                LiftNos[i] = 255;
                            }
                            FloorBits = "1".PadLeft(576, '1');
                            ValidBegin = "0000";
                            ValidEnd = "2359";
                            iTimes = 0;
                            ValidDate = "209912302359";
                        }
                        else if (CardType > 0 && CardType < 4)
                        {
                            // Types 1 to 3 send the nine 64-character masks joined in row order,
                            // 576 characters in all.
                            for (int i = 0; i < 9; i++)
                            {
                                FloorBits += LiftFloors[i];
                            }
                            if (SelDvices == "" || SelFloors == "")
                            {
                                MessageBox.Show(this, clsmain.SysInfo[53], clsmain.SysInfo[4], MessageBoxButtons.OK, MessageBoxIcon.Error);//请选发卡开发的机器后，再指定机器后发卡
                                return;
                            }
                            
                        }
                        DisabledGUI(false);
                        BtnRegStart.Enabled = false;
                        // The lift tab always uses Section2. The region's section does not
                        // override it here as it does on the door tab.
                        Section = clsmain.MySet.Section2;
                        result = ClsDeviceTB.ComPort.RegLifterCard(1000, 1, Section, FloorBits, ValidBegin, ValidEnd, iTimes, ValidDate.Substring(2), RegCMD[CardType], regioncode, Counts, LiftNos);
                    }
                    // On success the button text becomes SysInfo[51], which RegeditCard checks
                    // before it handles a card. On failure the controls are unlocked and the
                    // button keeps its idle text.
                    if (result)//是否发卡成功变按纽为取消
                    {
                        BtnRegStart.Text = clsmain.SysInfo[51];
                        BtnRegStart.Image = Resources.Pause;
                        LblRegResut.Text = clsmain.SysInfo[54];//请贴上要发卡的卡，验卡中...
                        LblRegResut.Refresh();
                    }
                    else
                    {
                        MessageBox.Show(this, clsmain.SysInfo[55], clsmain.SysInfo[4], MessageBoxButtons.OK, MessageBoxIcon.Error);//发卡命令发送失败
                        DisabledGUI(true);
                    }
                    BtnRegStart.Enabled = true;
                }
            }
            else//取消
            {
                // Cancelling stops the registration, restores the idle text and icon, and reloads
                // the user list. Unchecking CkSelAllDev also clears the writable device checkboxes
                // through its CheckedChanged handler, if it was checked before.
                ClsDeviceTB.ComPort.StopReg();//发送取消代码         
                LblRegResut.Text = "";
                DisabledGUI(true);
                BtnRegStart.Text = clsmain.SysInfo[50];
                LoadRegUserInfo();
                if (DGRegUser.RowCount > 0) DGRegUser.Rows[0].Selected = true;
                BtnRegStart.Image = Resources.sStart;
                CkSelAllDev.Checked = false;
            }
            #endregion

        }

        /// <summary>
        /// 发卡时Disenable所有控件
        /// </summary>
        /// <param name="Eb"></param>
        private void DisabledGUI(bool Eb)
        {
            // The status label is shown only while the form is locked. Its text is reset even when
            // unlocking, although it is hidden then.
            LblRegResut.Visible = !Eb;
            LblRegResut.BringToFront();
            LblRegResut.Text =clsmain.SysInfo[56];//正在发卡初始化，请稍后
            LblRegResut.Refresh();
            RegValidData.Enabled = Eb;
            RegIOST.Enabled = Eb;
            RegIOET.Enabled = Eb;
            txtvalidTimes.Enabled = Eb;
            CmbCMD1.Enabled = Eb;
            CmbCMD2.Enabled = Eb;
            R_Type0.Enabled = Eb;
            R_Type1.Enabled = Eb;
            BtnMnu1.Enabled = Eb;
            // When unlocking, BtnMnu2 does not just follow Eb. It is enabled only if serial port
            // setting 0 or 3 is enabled.
            if (!Eb)
                BtnMnu2.Enabled = Eb;
            else

                BtnMnu2.Enabled = clsmain.MySet.ComPortEnable[0] || clsmain.MySet.ComPortEnable[3];


            BtnMnu3.Enabled = Eb;
            BtnMnu4.Enabled = Eb;
            BtnMnu5.Enabled = Eb;
            DeviceList1.Enabled = Eb;
            DeviceList2.Enabled = Eb;
            CkForever.Enabled = Eb;
            CkRegSpan.Enabled = Eb;
            CkTimes.Enabled = Eb;
            GPRegDoor0.Enabled = Eb;
            GPReglift0.Enabled = Eb;
        }

        /// <summary>
        /// 接收到验卡号后，进行写卡，得到写卡返回后更新数据库
        /// </summary>
        /// <param name="CardNum"></param>
        /// <param name="RegIndex">0 为门禁；1为电梯</param>
        private void RegeditCard(string CardNum, int RegIndex)//用户按发卡按纽时, 接收到卡称号后的处理程序
        {
            // Does nothing unless btnStart_Click has put the button into its running state.
            if (BtnRegStart.Text != clsmain.SysInfo[51]) return;
            TimeSpan RegSTime = TimeSpan.Parse("00:00:00");
            TimeSpan RegETime = TimeSpan.Parse("23:59:59");
            DateTime ValidDate = clsmain.CDate("2099/12/30 23:59:59");
            bool Saved = false;
            // A door type 3 or a lift type 4 is a return. CardType comes from the last
            // btnStart_Click, while RegIndex comes from the caller.
            bool IsRBack = (RegIndex == 0 && CardType == 3) || (RegIndex == 1 && CardType == 4);//是否退卡（退卡时RegIndex=1 作为退卡标识）
            string ValidDatestr = "2099/12/30 23:59:59";
            // Clearing these slots means the same read card number is handled only once.
            RecCardID[2] = "";//只响应接收一次卡号
            RecCardID[4] = "";
            // Issuing needs both a card number and a user name. A return skips this check.
            if ((CardNum == ""  || TxtRegUserName.Text == "") && !IsRBack) return;//如果验卡的卡有误跳出
            DataRow[] UserRows;
            // In the mode where R_Type1 is checked and visible, the card must already be one of
            // CurRegUser's cards: a match breaks the loop, and reaching the last card without a
            // match warns and returns. If the user has a null or empty card array, the card is not
            // checked.
            if (R_Type1.Checked && R_Type1.Visible && !IsRBack)
            {
                if (ClsUserTB.CurRegUser.Card != null)
                {
                    for (int i = 0; i < ClsUserTB.CurRegUser.Card.Length; i++)
                    {
                        if (ClsUserTB.CurRegUser.Card[i].CardID == CardNum)
                            break;
                        if (i == ClsUserTB.CurRegUser.Card.Length - 1)    //用户的卡都不是当前卡
                        {
                            MessageBox.Show(this, clsmain.SysInfo[57] + CardNum.ToString(), clsmain.SysInfo[4], MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            return;
                        }
                    }
                }
            }
            string Sep = "";
            // An empty regUser.ID means no user owns this card number yet.
            ClsUser regUser = ClsUserTB.GetObjByCard(this, CardNum);
            ClsCard myCard = ClsCardTB.GetObj(this, CardNum);
            DataTable DBLogTable = new DataTable();
            if (regUser.ID != "")//用户已存在
            {
                if (IsRBack)//退卡处理
                {
                    // A return clears only the current tab's device list. A card with Devices1
                    // "3|5" returned on the lift tab keeps Devices1 and is updated. It is deleted
                    // only when both lists end up empty.
                    if (MainTab0.SelectedIndex == 0)
                    {
                        myCard.Devices1 = "";//退卡时，将Devices1 设置为空值
                    }
                    else
                    {
                        myCard.Devices2 = "";//退卡时，将Devices2 设置为空值
                    }
                    if (myCard.Devices1 == "" && myCard.Devices2=="")
                    {
                        myCard.DeleteMe(this,ref DBLogTable);
                    }
                    else
                    {
                        myCard.UpdateMe(this,ref DBLogTable);//如果CardType==3退卡
                    }
                    LblRegResut.Text =clsmain.SysInfo[58]+ CardNum;
                    ClsUserTB.RemoveCard((byte)RegIndex, myCard);//将卡在界面处退出
                    ClsUserTB.CellUserObj.ID = "";
                    // Resets the NullValue of columns 7 and 8 in every user row and clears the
                    // cached cell user, so the grid repaints without stale card details.
                    for (int i = 0; i < DGRegUser.RowCount; i++)
                    {
                        DGRegUser.Rows[i].Cells[7].Style.NullValue = "";
                        DGRegUser.Rows[i].Cells[8].Style.NullValue = "";
                    }
                    DGRegUser.Refresh();
                    return;
                }

                else
                {
                    // A card owned by another user is refused with that user's name and ID. A card
                    // owned by the current user is overwritten below.
                    if (regUser.ID != ClsUserTB.CurRegUser.ID)
                    {
                        MessageBox.Show(this, clsmain.SysInfo[59] + regUser.UserName + "(" + regUser.ID + ")" + clsmain.SysInfo[60] + CardNum.ToString(), clsmain.SysInfo[4], MessageBoxButtons.OK, MessageBoxIcon.Warning);//"该卡已被使用，卡号为：", 提示//该卡已被用户：" "使用，用户ID为：卡号为："//该卡已被使用
                        return;
                    }
                }
            }
            else if (IsRBack)//退没有注册过用户的卡，视为已退的卡处理
            {
                // Returning a card that no user owns only reports success. The database is not
                // touched.
                LblRegResut.Text = clsmain.SysInfo[58] + CardNum;//"退卡完成，已退回的卡号为：" + CardNum;
                return;
            }
            // Type 0 keeps the whole day and the permanent date set above. Other types take the
            // window from the time pickers only when CkRegSpan is checked, and the date only when
            // CkForever is unchecked.
            if (CardType > 0)
            {
                RegSTime = CkRegSpan.Checked ? RegIOST.Value.TimeOfDay : TimeSpan.Parse("00:00:00");
                RegETime = CkRegSpan.Checked ? RegIOET.Value.TimeOfDay : TimeSpan.Parse("23:59:59");
                if (!CkForever.Checked)
                {
                    ValidDatestr = RegValidData.Value.ToString("yyyy-MM-dd HH:mm:ss");
                    ValidDate = clsmain.CDate(ValidDatestr);
                }
            }
            // The owner is taken from SelUserID, not from the user found by the card lookup.
            myCard.CardID = CardNum;
            myCard.UserID = SelUserID;
            // RegIndex 0 writes only the door fields and other values write only the lift fields,
            // so the other tab's rights stay as loaded by ClsCardTB.GetObj. The format and parse
            // round trip stores the start time to the second.
            if (RegIndex == 0)
            {
                myCard.Devices1 = SelDvices;
                myCard.EndDate1 = clsmain.CDate(ValidDate.ToString());
                myCard.Times1 = iTimes;
                myCard.CardType1 = (byte)CmbCMD1.SelectedIndex;
                myCard.InOutSTime1 = RegSTime;
                myCard.InOutETime1 =  RegETime;
                myCard.StartDate1 = DateTime.Parse(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                // The region code is parsed again from the combo text here, not taken from the
                // value used when the command was sent.
                myCard.RegionCode1 = int.Parse(CmbRegRegionCode.Text.Trim());
            }
            else
            {
                myCard.Devices2 = SelDvices;
                myCard.Floors = SelFloors;
                myCard.EndDate2 = clsmain.CDate(ValidDate.ToString());
                myCard.Times2 = iTimes;
                myCard.CardType2 = (byte)CmbCMD2.SelectedIndex;
                myCard.InOutSTime2 = RegSTime;
                myCard.InOutETime2 = RegETime;
                myCard.StartDate2 = DateTime.Parse(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                myCard.RegionCode2 = int.Parse(CmbRegRegionCode.Text.Trim());
            }
            string Err;
            // An existing owner means the card row is updated, otherwise a new row is added. An
            // empty returned string counts as success.
            if (regUser.ID != "")//用户存在
            {
                Err = myCard.UpdateMe(this, ref DBLogTable);//改写数据库
            }
            else
            {
                Err = myCard.AddNew(this, ref DBLogTable);//改写数据库
            }
            Saved = Err == "";
            if (!Saved)
            {
                MessageBox.Show(this, Err, clsmain.SysInfo[4], MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // When R_Type1 is checked, or the radio is hidden, the whole list is reloaded and the
            // first row's column 1 is selected. Otherwise the cached display row in
            // UserInfoShowTB[3] (door) or [4] (lift) is patched in place.
            if (R_Type1.Checked||!R_Type1.Visible)
            {
                ClsUserTB.CellUserObj.ID = "";//不直接更新单多人卡信息
                LoadRegUserInfo();
                if (DGRegUser.RowCount > 0)
                {
                    DGRegUser.FirstDisplayedScrollingRowIndex = 0;
                    DGRegUser.CurrentCell = DGRegUser.Rows[0].Cells[1];
                }
            }
            else
            {
                if (RegIndex == 0)
                {
                    // Finds the current user's cached row by ID. The loop adds the new card only
                    // if that row exists.
                    UserRows = ClsUserTB.UserInfoShowTB[3].Select("ID='" + ClsUserTB.CurRegUser.ID + "'");//修改单卡权限时,更新界面
                    if (UserRows.Length != 0)
                    {
                        // The comma is added only when the row already lists devices. So CardID
                        // "A" becomes "A,B", and a first card gets no leading comma. The same
                        // separator is used for every column.
                        if (UserRows[0]["Devices1"].ToString() != "")
                            Sep = ",";
                        UserRows[0]["CardID"] = UserRows[0]["CardID"] + Sep + myCard.CardID;
                        UserRows[0]["EndDate"] = UserRows[0]["EndDate"] + Sep + myCard.EndDate1;
                        UserRows[0]["EndDate1"] = UserRows[0]["EndDate1"] + Sep + myCard.EndDate1;
                        UserRows[0]["StartDate1"] = UserRows[0]["StartDate1"] + Sep + myCard.StartDate1;
                        UserRows[0]["Times1"] = UserRows[0]["Times1"] + Sep + myCard.Times1;
                        UserRows[0]["Devices1"] = UserRows[0]["Devices1"] + Sep + myCard.Devices1;
                        UserRows[0]["CardType1"] = UserRows[0]["CardType1"] + Sep + myCard.CardType1;
                        UserRows[0]["InOutSTime1"] = UserRows[0]["InOutSTime1"] + Sep + myCard.InOutSTime1;
                        UserRows[0]["InOutETime1"] = UserRows[0]["InOutETime1"] + Sep + myCard.InOutETime1;
                        UserRows[0]["RegionCode1"] = UserRows[0]["RegionCode1"] + Sep + myCard.RegionCode1;
                        UserRows[0]["Blacklist"] =UserRows[0]["Blacklist"] + Sep + myCard.Blacklist;
                        // Commits the edits so the cached table holds no pending row changes.
                        ClsUserTB.UserInfoShowTB[3].AcceptChanges();
                    }
                }
                else
                {
                    UserRows = ClsUserTB.UserInfoShowTB[4].Select("ID='" + ClsUserTB.CurRegUser.ID + "'");//修改单卡权限时,更新界面
                    if (UserRows.Length != 0)
                    {
                        if (UserRows[0]["Devices2"].ToString() != "")
                            Sep = ",";
                        UserRows[0]["CardID"] = UserRows[0]["CardID"] + Sep + myCard.CardID;
                        UserRows[0]["EndDate"] = UserRows[0]["EndDate"] + Sep + myCard.EndDate2;
                        UserRows[0]["EndDate2"] = UserRows[0]["EndDate2"] + Sep + myCard.EndDate2;
                        UserRows[0]["StartDate2"] = UserRows[0]["StartDate2"] + Sep + myCard.StartDate2;
                        UserRows[0]["Times2"] = UserRows[0]["Times2"] + Sep + myCard.Times2;
                        UserRows[0]["Devices2"] = UserRows[0]["Devices2"] + Sep + myCard.Devices2;
                        UserRows[0]["CardType2"] = UserRows[0]["CardType2"] + Sep + myCard.CardType2;
                        UserRows[0]["InOutSTime2"] = UserRows[0]["InOutSTime2"] + Sep + myCard.InOutSTime2;
                        UserRows[0]["InOutETime2"] = UserRows[0]["InOutETime2"] + Sep + myCard.InOutETime2;
                        UserRows[0]["RegionCode2"] = UserRows[0]["RegionCode2"] + Sep + myCard.RegionCode2;
                        UserRows[0]["Blacklist"] = UserRows[0]["Blacklist"] + Sep + myCard.Blacklist;
                        UserRows[0]["Floors"] = UserRows[0]["Floors"] + Sep + myCard.Floors;
                        ClsUserTB.UserInfoShowTB[4].AcceptChanges();
                    }
                }
                for (int i = 0; i < DGRegUser.RowCount; i++)
                {
                    DGRegUser.Rows[i].Cells[7].Style.NullValue = "";
                    DGRegUser.Rows[i].Cells[8].Style.NullValue = "";
                }
                ClsUserTB.CellUserObj.ID = "";
                DGRegUser.Refresh();
            }
            if (Saved)
            {
                LblRegResut.Text =clsmain.SysInfo[58] + CardNum;
                // The log type is RegDoorCard plus RegIndex, so a lift card is logged under the
                // enum value after RegDoorCard.
                OperateLogTB.AddNewObj(Owner, (byte)(OPLOG_TYPE.RegDoorCard + (byte)RegIndex), LblRegResut.Text,ref OperateLogTB.ShowTable);
                LblRegResut.Refresh();
            }
        }

        /// <summary>
        /// 根据用户状态设置界面信息显示
        /// </summary>
        /// <param name="Ind"></param>
        private void SetVisible(int Ind)
        {
            // Mode 0, for a normal permission card, shows only the user name and the
            // R_Type0/R_Type1 radios. Mode 1, for a return, hides every issuing control. Any other
            // value shows them all.
            if (Ind == 0)//注册单卡
            {
                DeviceList1.Visible = false;
                DeviceList2.Visible = false;
                LblRegUserName.Visible = true;
                LblRegValidData.Visible = false;
                label13.Visible = false;
                TxtRegUserName.Visible = true;
                RegValidData.Visible = false;
                RegIOST.Visible = false;
                RegIOET.Visible = false;
                txtvalidTimes.Visible = false;
                CkTimes.Visible = false;
                CkRegSpan.Visible = false;
                R_Type0.Visible = true;
                R_Type1.Visible = true;
                CkForever.Visible = false;
            }
            else if (Ind == 1)//做退
            {
                DeviceList1.Visible = false;
                DeviceList2.Visible = false;
                LblRegUserName.Visible = false;
                LblRegValidData.Visible = false;
                label13.Visible = false;
                TxtRegUserName.Visible = false;
                RegValidData.Visible = false;
                RegIOST.Visible = false;
                RegIOET.Visible = false;
                txtvalidTimes.Visible = false;
                CkTimes.Visible = false;
                CkRegSpan.Visible = false;
                R_Type0.Visible = false;
                R_Type1.Visible = false;
                CkForever.Visible = false;

            }
            else//发卡
            {
                DeviceList1.Visible = true;
                DeviceList2.Visible = true;
                LblRegUserName.Visible = true;
                LblRegValidData.Visible = true;
                label13.Visible = true;
                TxtRegUserName.Visible = true;
                RegValidData.Visible = true;
                RegIOST.Visible = true;
                RegIOET.Visible = true;
                txtvalidTimes.Visible = true;
                CkTimes.Visible = true;
                CkRegSpan.Visible = true;
                R_Type0.Visible = true;
                R_Type1.Visible = true;
                CkForever.Visible = true;
            }
            // The select-all box is visible only when the door device grid is visible.
            CkSelAllDev.Visible = DeviceList1.Visible;
            GPRegUser.Refresh();
        }

        //用户输入用户ID 后，如果验卡的类型为发卡的话，发卡按纽会变为使能 
        private void TxtRegUserName_TextChanged(object sender, EventArgs e)
        {
            // Re-evaluates the start button for the active tab, because the name requirement
            // depends on the card type.
            if (MainTab0.SelectedIndex == 0)
                CgCommand1();
            else
                CgCommand2();
        }

        //读卡类型改变,更改界面显示
        private void CmbCommand1_SelectedIndexChanged(object sender, EventArgs e)
        {
            CgCommand1();

        }

        private void CgCommand1()//门禁更改界面显示
        {
            // Starting is allowed only when clsmain.CurUserRoot is below 2. Every type except the
            // return type (index 3) also needs a non-empty user name.
            if (CmbCMD1.SelectedIndex == 0)//注册普通权限卡
            {
                SetVisible(0);
                BtnRegStart.Enabled = clsmain.CurUserRoot < 2 && TxtRegUserName.Text.Trim() != "";
            }
            else if (CmbCMD1.SelectedIndex == 3)//验卡退卡
            {
                SetVisible(1);
                BtnRegStart.Enabled = clsmain.CurUserRoot < 2;
            }
            else//其他权限卡
            {
                SetVisible(2);
                BtnRegStart.Enabled = clsmain.CurUserRoot < 2 && TxtRegUserName.Text.Trim() != "";
            }
        }

        //读卡类型改变,更改界面显示
        private void CmbCommand2_SelectedIndexChanged(object sender, EventArgs e)
        {
            CgCommand2();
        }

        private void CgCommand2()//电梯更改界面显示
        {
            // The lift combo uses the same rules as the door combo, except that its return type is
            // index 4.
            if (CmbCMD2.SelectedIndex == 0)//注册普通权限卡
            {
                SetVisible(0);
                BtnRegStart.Enabled = clsmain.CurUserRoot < 2 && TxtRegUserName.Text.Trim() != "";
            }
            else if (CmbCMD2.SelectedIndex == 4)//验卡退卡
            {
                SetVisible(1);
                BtnRegStart.Enabled = clsmain.CurUserRoot < 2;
            }
            else//其他权限卡
            {
                SetVisible(2);
                BtnRegStart.Enabled = clsmain.CurUserRoot < 2 && TxtRegUserName.Text.Trim() != "";
            } 
            // For lift type 1, each row keeps only the first floor of its list and the grid value
            // is overwritten. "3|5|7" becomes "3".
            if (CmbCMD2.SelectedIndex == 1)//电梯单卡时去掉后面的卡前缀
            {
                for (int i = 0; i < 9; i++)
                {
                    if (DeviceList2.Rows[i].Cells[3].Value != null)
                    {
                        if (DeviceList2.Rows[i].Cells[3].Value.ToString() != "")
                        {                  
                            DeviceList2.Rows[i].Cells[3].Value = DeviceList2.Rows[i].Cells[3].Value.ToString().Split('|')[0];
                        }
                    }
                }
            }
        }

        private void CmbCMD1_Click(object sender, EventArgs e)
        {
        }
        private void CmbCMD2_Click(object sender, EventArgs e)
        {
        }

        private void CkRegSpan_CheckedChanged(object sender, EventArgs e)
        {
            // The pickers and the count box also need R_Type0 to be enabled. DisabledGUI disables
            // R_Type0 while a registration is running, so these stay locked then.
            RegIOST.Enabled = CkRegSpan.Checked && R_Type0.Enabled;
            RegIOET.Enabled =CkRegSpan.Checked &&  R_Type0.Enabled;
            txtvalidTimes.Enabled =CkTimes.Checked && R_Type0.Enabled;
        }

        private void CkTimes_CheckedChanged(object sender, EventArgs e)
        {
            // The count box follows CkTimes, and it too stays disabled while the form is locked.
            txtvalidTimes.Enabled =CkTimes.Checked && R_Type0.Enabled;
        }
        #endregion

        #region 按纽
        #region 菜单栏上的菜单栏按纽

        private void DGRegUser_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            try
            {
                // The sort target is the user table at index tab+3: 3 for the door tab and 4 for
                // the lift tab.
                if (ClsUserTB.UserInfoShowTB[MainTab0.SelectedIndex + 3] == null) return;
                DataGridView Grid = (DataGridView)sender;
                // Only ColReg1 (UserName) and ColReg4 (Job) change the sort. Any other column
                // re-sorts with this tab's previous sort string. Any exception is ignored and the
                // grid is left as it was.
                if (Grid.Columns[e.ColumnIndex].Name == "ColReg1")
                {
                    ClsUserTB.SortString[MainTab0.SelectedIndex] = "UserName asc";
                }
                else if (Grid.Columns[e.ColumnIndex].Name == "ColReg4")
                {
                    ClsUserTB.SortString[MainTab0.SelectedIndex] = "Job asc";
                }
                // SortTable receives the filters CardID='' and CardID<>'' together with the sort
                // string, and the result replaces the cached table before the grid is refreshed.
                ClsUserTB.UserInfoShowTB[MainTab0.SelectedIndex + 3] = ClsUserTB.SortTable(ClsUserTB.UserInfoShowTB[MainTab0.SelectedIndex + 3], "CardID=''", "CardID<>''", ClsUserTB.SortString[MainTab0.SelectedIndex]);
                RefRegUserShow();
            }
            catch
            { }
        }

        //全：全选及取消全选的机器
        private void CkSelAllDev_CheckedChanged(object sender, EventArgs e)
        {
            for (int i = 0; i < DeviceList1.RowCount; i++)
            {
                // Stopping at ColumnCount - 1 keeps j + 1 inside the row. A checkbox is set only
                // when its ID cell is not null and the checkbox is not read-only.
                for (int j = 0; j < DeviceList1.ColumnCount - 1; j = j + 2)
                {
                    if (DeviceList1.Rows[i].Cells[j + 1].Value != null)
                        if (!DeviceList1.Rows[i].Cells[j].ReadOnly) DeviceList1.Rows[i].Cells[j].Value = CkSelAllDev.Checked;
                }
            }
        }

        private void BtnEmgency_Click(object sender, EventArgs e)//急停处理
        {
            // Calls the emergency stop first, then writes an ESTOP log entry with empty text.
            ClsDeviceTB.EMGSTOP();
            OperateLogTB.AddNewObj(this, (byte)OPLOG_TYPE.ESTOP, "", ref OperateLogTB.ShowTable);
        }

        private void BtnHF_Click(object sender, EventArgs e)//打开通讯
        {
            // Calls RESTORE, then writes a Restore log entry with empty text.
            ClsDeviceTB.RESTORE();
            OperateLogTB.AddNewObj(this, (byte)OPLOG_TYPE.Restore, "", ref OperateLogTB.ShowTable);
        }
        #endregion
        #region 网络通讯参数
        public void IniMainTab2()
        {
            // Fills the network tab: the alarm box from bReverse[0], eight fixed default times,
            // and the region codes. Button states are set last, after the fields are reset.
            CkAlarm.Checked = clsmain.MySet.bReverse[0];
            DtNet0.Value = clsmain.CDate("08:00:00") ;
            DtNet1.Value = clsmain.CDate("12:00:00");
            DtNet2.Value = clsmain.CDate("14:00:00");
            DtNet3.Value = clsmain.CDate("17:00:00");
            DtNet4.Value = clsmain.CDate("18:00:00");
            DtNet5.Value = clsmain.CDate("21:00:00");
            DtNet6.Value = clsmain.CDate("22:00:00");
            DtNet7.Value = clsmain.CDate("23:00:00");
            ClsDeviceTB.FillRegionCodes(this,CmbNetRegioncodes, 0);
            CmbFFZ.SelectedIndex = 0;
            RsetTxt();
            SetNetButtonEnable();

        }

        private void RsetTxt()
        {
            TxtDeviceDelay.Text = "1";
            CmbDeviceSection.SelectedIndex = clsmain.MySet.Section1;
            // Selects the region code from the settings if the combo holds that text. Otherwise it
            // falls back to the first item, and leaves nothing selected if the combo is empty.
            if (CmbNetRegioncodes.Items.IndexOf(clsmain.MySet.RegeionCode1.ToString())  >= 0)
            {
                    CmbNetRegioncodes.SelectedItem = clsmain.MySet.RegeionCode1.ToString();
            }
            else
            {
                if (CmbNetRegioncodes.Items.Count > 0) CmbNetRegioncodes.SelectedIndex = 0;
            }
            // The format and CDate round trip shows the current time to the second.
            LblDate1.Text = clsmain.CDate(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss")).ToString();
            CmbHd.SelectedIndex = 0;
        }

        private void DgDoorDev1_SelectionChanged(object sender, EventArgs e)
        {
        }

        private void DgDoorDev1_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            SetNetButtonEnable();
        }

        private void SetNetButtonEnable()
        {
            ClsDevice Dev = new ClsDevice();
            bool IsTcpDev = false;
            if (DgDoorDev1.CurrentCell != null && DgDoorDev1.CurrentCell.RowIndex >= 0)
            {
                // The grid's current row index is used directly as the row index into NetShowTB,
                // so the grid rows must stay in the same order as that table.
                Dev.SetMeInfo(ClsDeviceTB.NetShowTB.Rows[DgDoorDev1.CurrentCell.RowIndex]);
                // Both button captions show the opposite of the device's current state: an enabled
                // device shows SysInfo[32] and a device with OnOff 1 shows SysInfo[35].
                BtnNet3.Text = Dev.Enabled == 1 ? clsmain.SysInfo[32] : clsmain.SysInfo[33]; //启用:停用
                BtnNet4.Text = Dev.OnOff == 1 ? clsmain.SysInfo[35] : clsmain.SysInfo[34]; //关闭 : 打开
                IsTcpDev = ClsDeviceTB.TCPDevices.ContainsKey(Dev.PKid);
            }


            // All these buttons need a current row. BtnNet6 also needs the device's PKid to be a
            // key in TCPDevices.
            BtnNet0.Enabled = DgDoorDev1.RowCount > 0 && DgDoorDev1.CurrentCell != null && DgDoorDev1.CurrentCell.RowIndex >= 0;
            BtnNet1.Enabled = DgDoorDev1.RowCount > 0 && DgDoorDev1.CurrentCell != null && DgDoorDev1.CurrentCell.RowIndex >= 0;
            BtnNet2.Enabled = DgDoorDev1.RowCount > 0 && DgDoorDev1.CurrentCell != null && DgDoorDev1.CurrentCell.RowIndex >= 0;
            BtnNet3.Enabled = DgDoorDev1.RowCount > 0 && DgDoorDev1.CurrentCell != null && DgDoorDev1.CurrentCell.RowIndex >= 0;
            BtnNet4.Enabled = DgDoorDev1.RowCount > 0 && DgDoorDev1.CurrentCell != null && DgDoorDev1.CurrentCell.RowIndex >= 0;
            BtnNet5.Enabled = DgDoorDev1.RowCount > 0 && DgDoorDev1.CurrentCell != null && DgDoorDev1.CurrentCell.RowIndex >= 0;
            BtnNet6.Enabled = DgDoorDev1.RowCount > 0 && DgDoorDev1.CurrentCell != null && DgDoorDev1.CurrentCell.RowIndex >= 0 && IsTcpDev;
            BtnRead.Enabled = DgDoorDev1.RowCount > 0 && DgDoorDev1.CurrentCell != null && DgDoorDev1.CurrentCell.RowIndex >= 0;
            BtnWrite.Enabled = DgDoorDev1.RowCount > 0 && DgDoorDev1.CurrentCell != null && DgDoorDev1.CurrentCell.RowIndex >= 0;
        }

        private void CmbNetRegioncodes_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // Any exception while reloading, such as a region code that does not exist, is
                // ignored and the grid is left as it was. After a reload the first row is selected
                // if there is one.
                RefNetTable();
                if (DgDoorDev1.RowCount > 0) DgDoorDev1.Rows[0].Selected = true;
            }
            catch
            {
                //当不存在的区域码
            }
        }

        #endregion
        #endregion
    }
}
