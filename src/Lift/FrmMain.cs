/*
 * Main window of a card-based lift and door access program: it switches between six tab pages,
 * shows card reads from a shared serial port, and manages system users, port settings and a UDP
 * device search. Serial card events only store the latest read in RevObj. TimMain_Tick then
 * handles it on the UI thread, along with alarm cards, grid selection sync, pending user-list
 * refreshes and periodic licence checks. Shown must run before the timer does any work, since it
 * creates ClsDeviceTB.ComPort if it is missing and subscribes ReceiveCard. Loops and tab switches
 * share clsmain.AbortLoop to cancel each other.
 */
using System;
using System.Drawing;
using System.Collections;
using System.Windows.Forms;
using System.Diagnostics;
using System.Threading;

namespace Lift
{
   public partial class FrmMain : MySkins.MyForm
   {		
		bool FindUserByCard = false;
		Hashtable Userhst=new Hashtable();
		bool bEsc = false;
		/// <summary>
		/// Total user count, including users added by offline updates.
		/// </summary>
		int AllUserNum = 0;  //包括离线更新的数量
		int CardCount = 0;
		string[] TxtFind1 = new string[] { "", "", "", "" };
		string[] TxtFind2 = new string[] { "", "", "", "" };
		FrmWarning Fwar = new FrmWarning();
		Avoidfliker acf = new Avoidfliker();

		string SelUserID = "";
		string SelDvices = "";
		string SelFloors = "";
		int iTimes = 1;
		/// <summary>
		/// Index of the visible main tab; starts at 3 because the constructor shows MainTab3 first.
		/// </summary>
		int SelTabIndex = 3;
		int CurTableIndex = 0;
		int RegType = 0;
		int CardType = 1;
		/// <summary>
		/// SysInfo indexes for the BtnNet3 and BtnNet4 captions, applied in setGUILag.
		/// </summary>
		int TxtIndex1 = 32;
		int TxtIndex2 = 34;
		bool MsgBoxShow = false;
		bool ShowTryMsg = false;
		bool RefRecords = false;
		/// <summary>
		/// Last card number per reader slot, indexed by the Index that RevCardNumAction receives,
		/// so slots 0 to 7.
		/// </summary>
		string[] RecCardID = new string[] { "", "", "", "", "", "", "", "" };
		/// <summary>
		/// Times of the last licence checks, started ten minutes in the past so the five-minute
		/// remaining-days check runs on the first timer tick.
		/// </summary>
		DateTime[] CHECKST = new DateTime[] { DateTime.Now.AddMinutes(-10), DateTime.Now.AddMinutes(-10) };
		/// <summary>
		/// Single-slot mailbox from ReceiveCard to TimMain_Tick; a second card that arrives before
		/// the next tick overwrites the first.
		/// </summary>
		RevCard RevObj;
		/// <summary>
		/// Volatile so a thread polling it sees the write made by Change_Tab on the UI thread.
		/// </summary>
		volatile bool ChekOpenStop = false;
		private System.ComponentModel.IContainer components = null;

		struct RevCard
		{
			public bool Ref;
			public string sCardNum;
			public int Index;
		}

		public FrmMain()
		{		
			InitializeComponent();
			setGUILag();
			Width = 1024;
			Height = 720;
			MainTab3.BringToFront();
			MainTab1.Visible = false;
			MainTab2.Visible = false;
			MainTab0.Visible = false;
			MainTab4.Visible = false;
			MainTab5.Visible = false;
			// Turns off the WinForms cross-thread check, so controls touched from the IniTable
			// thread or from serial events do not raise InvalidOperationException.
			CheckForIllegalCrossThreadCalls = false;
			LblAdmin.Text = clsmain.CurUserName;
		}

		private void IniTable()
		{	
			ClsDataBase.Ini_LoadTable(this);
	    }

		private void FrmMain_Shown(object sender, EventArgs e)
		{
            // The port object is shared and static, so it is created only once and reused if this
            // form is shown again.
            if (ClsDeviceTB.ComPort == null)
            {
                ClsDeviceTB.ComPort = new clscom("COM" + clsmain.MySet.PortNo[0].ToString(),
                    clsmain.MySet.ComSpeed[0], clsmain.MySet.ParityType[0],
                    "COM" + clsmain.MySet.PortNo[1].ToString());				
            }
            // Card reads arrive through this handler, which only queues them; TimMain_Tick does
            // the real handling.
            ClsDeviceTB.ComPort.Notify += new clscom.NotifyEventHandler(ReceiveCard);
			// Tables load on a background thread so the window appears without waiting for the
			// database.
			Thread Th = new Thread(IniTable);
			Th.Start();

			MainTab3.SelectedIndex = 1;
			IniMainTab3();
			TimMain.Enabled = true;
			ClsDataBase.StartAutoBakTH();
            
            if(clsmain.MySet.CmpName.Trim()!="") TxtCmpName.Text = clsmain.MySet.CmpName.Trim();
		}

		private void FrmMain_KeyUp(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Escape)
				bEsc = true;
		}

		private void Change_Tab(object sender, EventArgs e)
		{
			try
			{
				Button ThisBtn = (Button)sender;
				// Each menu button's Tag holds the tab number 0 to 5; clicking the current tab, or
				// any tab while a message is showing, does nothing.
				if (clsmain.MsgShowing || SelTabIndex == Convert.ToInt32(ThisBtn.Tag)) return;		
				BtnMnu0.FlatStyle = FlatStyle.Flat;
				BtnMnu1.FlatStyle = FlatStyle.Flat;
				BtnMnu2.FlatStyle = FlatStyle.Flat;
				BtnMnu3.FlatStyle = FlatStyle.Flat;
				BtnMnu4.FlatStyle = FlatStyle.Flat;
				BtnMnu5.FlatStyle = FlatStyle.Flat;
				MainTab0.Visible = false;
				MainTab1.Visible = false;
				MainTab2.Visible = false;
				MainTab3.Visible = false;
				MainTab4.Visible = false;
				MainTab5.Visible = false;
				if (SelTabIndex!=Convert.ToInt32(ThisBtn.Tag))
				{
					// Tells any running loop, such as the UDP search wait, to stop before the page
					// changes.
					clsmain.AbortLoop = true;
				}
				ChekOpenStop = true;
				RefRecords = false;
				SelTabIndex = Convert.ToInt32(ThisBtn.Tag);
				switch (SelTabIndex)
				{
					case 0: MainTab0.Visible = true; IniMainTab0(); break;
					case 1: MainTab1.Visible = true; IniMainTab1(); break;
					case 2: MainTab2.Visible = true; IniMainTab2(); break;
					case 3: MainTab3.Visible = true; IniMainTab3(); break;
					case 4: MainTab4.Visible = true; IniMainTab4(); break;
					case 5: MainTab5.Visible = true; IniMainTab5(); break;
				}
				// Standard style marks the selected menu button; the hover handlers only toggle
				// between Flat and Popup, so the selected one keeps its look.
				ThisBtn.FlatStyle = FlatStyle.Standard;
			}
			catch
			{
			}
		}

        private void ReceiveCard(int Index, string sCardNum)
        {
            // An empty card number is ignored, so the mailbox is never raised for it.
            if (sCardNum == "") return;
            RevObj.Ref = true;
            RevObj.sCardNum = sCardNum;
            RevObj.Index = Index;
        }

        private void RevCardNumAction(int Index, string sCardNum)
		{
			try
			{
				// An Index outside 0 to 7 throws here, and the catch below logs it.
				RecCardID[Index] = sCardNum;
				ClsUserTB.DefaultCard = new ClsCard();
				ClsUser UObj;
				switch (Index)
				{
					case 0:
						UObj = ClsUserTB.GetObjByCard(this, sCardNum);
						// Slot 0 reads only count when BtnRegStart shows the SysInfo[50] caption
						// (set by setGUILag when GPRegDoor0 is enabled) and tab 3 or tab 0 is
						// visible; otherwise the slot is cleared.
						if (BtnRegStart.Text == clsmain.SysInfo[50] && (MainTab3.Visible || MainTab0.Visible))//开机状态下读卡
						{
							// GetObjByCard signals an unknown card with an empty ID, not null.
							if (UObj.ID == "")
							{
								MessageBox.Show(this, clsmain.SysInfo[84] + sCardNum, clsmain.SysInfo[4], MessageBoxButtons.OK);
								RecCardID[0] = "";							
							}
							else
							{
								// Temporary charge applies only to cards of CardType1 2 while page
								// 1 of MainTab3 is shown and the TempCharge setting is on.
								if (clsmain.MySet.TempCharge && UObj.Card[0].CardType1 == 2 && MainTab3.Visible && MainTab3.SelectedIndex == 1)//临时充值
								{
									string stErr = ClsUserTB.GetCharge(this, UObj.Card[0].StartDate1, sCardNum);
									MessageBox.Show(this, stErr, clsmain.SysInfo[161], MessageBoxButtons.OK);
								}					
							}
							if (MainTab0.Visible)
							{
							    if(MainTab0.SelectedIndex==0)TxtRegDoorinfo.Text = sCardNum;
                                else TxtRegLiftinfo.Text = sCardNum;
                                TxtDoorBuild.Text = "";
                                // Page 0 (door) maps to type 3 and page 1 (lift) to type 4, the
                                // same offset TimMain_Tick uses for UserInfoShowTB.
                                FindCardInfo(sCardNum, (byte)(MainTab0.SelectedIndex + 3));
                                ShowUserInfo();
                            }
                            else
                            {
							// Pages of MainTab3 are shifted by one: page 2 fills txtUserInfo1 and
							// searches with type 1.
							switch (MainTab3.SelectedIndex - 1)
							{
								case 0: txtUserInfo0.Text = sCardNum; TxtCompany0.Text = ""; break;
								case 1: txtUserInfo1.Text = sCardNum; TxtCompany1.Text = ""; break;
								case 2: txtUserInfo2.Text = sCardNum; TxtCompany2.Text = ""; break;
							}
							FindCardInfo(sCardNum, (byte)(MainTab3.SelectedIndex-1));
							
							}
							// Clears the port's stored slot-0 card so the same read is not
							// reported again.
							ClsDeviceTB.ComPort.ClearCardID(0);
						}
						else
						{
							RecCardID[0] = "";
						}
						break;
					case 1:
						break;
					case 2:
						// Slots 2 and 4 register the card, with mode 0 and 1 respectively.
						RegeditCard(sCardNum, 0);
						break;
					case 3:
						break;
					case 4:
						RegeditCard(sCardNum, 1);
						break;
					case 5:
						break;
					case 6:
						UObj = ClsUserTB.GetObjByCard(this, sCardNum);
						if (MainTab0.Visible)
						{
							if (UObj.ID != "")
							{
								// Slot 6 reports whether the card already has devices for the
								// current registration page: Devices1 for door (page 0), Devices2
								// for lift (page 1).
								if (MainTab0.SelectedIndex == 0 && UObj.Card[0].Devices1 != "" ||
									MainTab0.SelectedIndex == 1 && UObj.Card[0].Devices2 != "")
								{
									MessageBox.Show(this,clsmain.SysInfo[85] + sCardNum + clsmain.SysInfo[86] + UObj.UserName,
										clsmain.SysInfo[4], MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
								}
								else if (MainTab0.SelectedIndex == 0 && UObj.Card[0].Devices1 == "" ||
									MainTab0.SelectedIndex == 1 && UObj.Card[0].Devices2 == "")
								{
									MessageBox.Show(this, clsmain.SysInfo[87] + sCardNum, clsmain.SysInfo[4], 
										MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
								}
							}
							else
							{
								MessageBox.Show(this, clsmain.SysInfo[87] + sCardNum, clsmain.SysInfo[4],
											MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
							}
							
						}

						// Cleared whether or not MainTab0 is visible, so a slot-6 read never
						// lingers.
						RecCardID[6] = "";
						ClsDeviceTB.ComPort.ClearCardID(6);
						break;
                    case 7:
                        break;
				}

			}
			catch (Exception Err)
            {
                Debug.WriteLine(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + ":" + Err.Message);
			}
        }
		private void TimMain_Tick(object sender, EventArgs e)
		{
		    try
			{
                if(MainTab4.Visible && MainTab4.SelectedIndex == 0)
                {
                    // The IO record grid is refreshed only on page 0 of MainTab4 and only while
                    // RefRecords is set; Change_Tab clears it.
                    if(RefRecords)RefIOGrid();
                }
                // Slot 7 carries alarm cards. A new warning window opens only when none is
                // visible, but the slot is cleared every tick, so alarms raised while one is open
                // are dropped.
                if (ClsDeviceTB.ComPort.CARDID[7]!="")
				{
					if (!Fwar.Visible)
					{
						Fwar = new FrmWarning();
						Fwar.Additems(ClsDeviceTB.ComPort.CARDID[7], ClsDeviceTB.ComPort.AlarmRegcode.ToString());
                            Fwar.Show(this);
                        if (clsmain.MySet.bReverse[0]) ClsDeviceTB.EMGSTOP();
					}
					ClsDeviceTB.ComPort.CARDID[7] = "";
				}
				RegType = MainTab0.SelectedIndex;
				if (MainTab0.Visible)
				{
					int iRow = -1;
					if (DGRegUser.SelectedRows.Count > 0) iRow = DGRegUser.SelectedRows[0].Index;
					// Tables 3 and 4 of UserInfoShowTB back the door and lift pages of MainTab0,
					// so the selected grid row indexes the table for the current page.
					if (iRow > -1 && SelTabIndex == 0 && ClsUserTB.UserInfoShowTB[3 + MainTab0.SelectedIndex] != null)
					{
						if (ClsUserTB.UserInfoShowTB[3 + MainTab0.SelectedIndex].Rows.Count > 0)
						{
							// The full user record is reloaded only when the selected ID changes,
							// not on every tick.
							if (SelUserID != ClsUserTB.UserInfoShowTB[3 + MainTab0.SelectedIndex].Rows[iRow]["ID"].ToString())
								ClsUserTB.CurRegUser.SetMeAllInfo(ClsUserTB.UserInfoShowTB[MainTab0.SelectedIndex + 3].Rows[iRow]);
							SelUserID = ClsUserTB.UserInfoShowTB[3 + MainTab0.SelectedIndex].Rows[iRow]["ID"].ToString();
							TxtRegUserName.Text = ClsUserTB.UserInfoShowTB[3 + MainTab0.SelectedIndex].Rows[iRow]["UserName"].ToString();
						}
					}
					else
					{
						TxtRegUserName.Text = "";
						SelUserID = "";
					}
				}
                LblDate0.Text = clsmain.CDate(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss")).ToString();
				if (!ClsDeviceTB.ComPort.Isopen) BtnCom.BackColor = Color.Red;
				else BtnCom.BackColor = Color.Lime;
				// Pumps pending messages so controls repaint before the card is handled.
				Application.DoEvents();
				if (RevObj.Ref)
				{
					// Ref is cleared before handling, so a card that arrives while a message box
					// inside RevCardNumAction is open stays queued for the next tick.
					RevObj.Ref = false;
					RevCardNumAction(RevObj.Index, RevObj.sCardNum);
				}
				// Flags 0 to 4 are set elsewhere when a user table has changed; each flagged table
				// is committed and the grid redrawn once.
				for (int i = 0; i < 5; i++)
				{
					if (ClsUserTB.UpdateUserList[i])
					{
						ClsUserTB.UserInfoShowTB[i].AcceptChanges();
						ClsUserTB.UpdateUserList[i] = false;
						RefRegUserShow();
					}
				}
			}
			catch(Exception Err)
			{
                Debug.WriteLine(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + ":" + Err.Message);
            }
			if ((DateTime.Now - CHECKST[0]).TotalMinutes < 0 - 5)
			{
				CHECKST[0] = DateTime.Now;
				if (!ClsSoftLisence.CheckKeyDog())
				{
					// MsgBoxShow stops a second error box from opening on a re-entrant tick,
					// because the timer keeps ticking while a modal MessageBox pumps messages.
					if (!MsgBoxShow)
					{
						MsgBoxShow = true;
						MessageBox.Show(this,clsmain.SysInfo[315],"Error",
							MessageBoxButtons.OK, MessageBoxIcon.Error);
						MsgBoxShow = false;
					}

					Environment.Exit(0);
					Application.ExitThread();
				}
			}
			if ((DateTime.Now - CHECKST[1]).TotalMinutes > 5)
			{
				CHECKST[1] = DateTime.Now;
				int iDays = ClsSoftLisence.CheckRemainDays();
		
                // Results 0 and -2 show an error and end the process; -1 only sets ShowTryMsg; any
                // other value is a day count.
                switch(iDays)
				{
                    case 0:
						if (!MsgBoxShow)
						{
							MsgBoxShow = true;
							MessageBox.Show(this, clsmain.SysInfo[312], "Error",
								MessageBoxButtons.OK, MessageBoxIcon.Error);
							MsgBoxShow = false;
						}
						Environment.Exit(0);
						Application.ExitThread();
						break;
					case -1://提示
						ShowTryMsg = true;
						break;
					case -2:
						if (!MsgBoxShow)
						{
							MsgBoxShow = true;
							MessageBox.Show(this,  clsmain.SysInfo[315],"Error",
								MessageBoxButtons.OK, MessageBoxIcon.Error);
							MsgBoxShow = false;
						}

						Environment.Exit(0);
						Application.ExitThread();
						break;
					default:
                        // The days-left warning appears once, and only after an earlier check
                        // returned -1.
                        if (ShowTryMsg) //提示还剩几天，显示一遍
						{
							ShowTryMsg = false;
							MessageBox.Show(this, 
								clsmain.SysInfo[313] + iDays.ToString() + clsmain.SysInfo[314],"Error", 
								MessageBoxButtons.OK, MessageBoxIcon.Warning);
						}
						break;
				}
			}
		}

        private void BtnChangeUser_Click(object sender, EventArgs e)
		{
			// The timer is stopped first so no tick runs against a closing form; ChangeUser is set
			// before Close.
			TimMain.Enabled = false;
			clsmain.ChangeUser = true;
			Close();
		}

		private void BtnCom_Click(object sender, EventArgs e)
		{
			ClsDeviceTB.ComPort.Open(true);
		}

		private void setGUILag()
		{
			// SysInfo must be loaded before the captions below read from it.
			clsmain.IniSysInfo();
			clsmain.SetGUILag(this);//获的系统信息
			clsmain.SetContextMenuStrip(RbSysCheck, Name);
			clsmain.SetContextMenuStrip(RbMnuBuilds, Name);
			clsmain.SetContextMenuStrip(RbMnuUserInfo, Name);
			clsmain.SetContextMenuStrip(RbIO, Name);
			clsmain.SetContextMenuStrip(RbDevices, Name);
			clsmain.SetContextMenuStrip(Mnu_Language,Name);
			
			// RevCardNumAction compares BtnRegStart's text with SysInfo[50], so this caption also
			// decides whether slot-0 reads are handled.
			if (GPRegDoor0.Enabled) BtnRegStart.Text = clsmain.SysInfo[50];//开启
			else BtnRegStart.Text = clsmain.SysInfo[51];//关闭

			BtnNet3.Text = clsmain.SysInfo[TxtIndex1];
			BtnNet4.Text = clsmain.SysInfo[TxtIndex2];
          
			this.Refresh();
		}

		private void BtnRight_Click(object sender, EventArgs e)
		{
			if (InputBox.ShowInputBox(clsmain.SysInfo[226], clsmain.SysInfo[227],"",this,'*').Trim() == "PASSWORD_PLACEHOLDER")
			{
				// On a matching entry, SysInfo entries 220 to 225 are shown one per line.
				string s = clsmain.SysInfo[220] + "\n" + clsmain.SysInfo[221] + "\n" + clsmain.SysInfo[222] + "\n" + clsmain.SysInfo[223] + "\n" + clsmain.SysInfo[224] + "\n" + clsmain.SysInfo[225];
				MessageBox.Show(this, s, "Copyright",MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
			}
			else
			{
				MessageBox.Show(this, clsmain.SysInfo[1], clsmain.SysInfo[0],
					MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			MainTab5.Focus();
		}

		private void btnMnu_MouseMove(object sender, MouseEventArgs e)
		{
			Button mnBtn = (Button)sender;
			if (mnBtn.FlatStyle == FlatStyle.Flat)
				mnBtn.FlatStyle = FlatStyle.Popup;
		}

		private void btnMnu_MouseLeave(object sender, EventArgs e)
		{
			Button mnBtn = (Button)sender;
			if (mnBtn.FlatStyle == FlatStyle.Popup)
				mnBtn.FlatStyle = FlatStyle.Flat;
		}
		#region 系统设置

		private void IniMainTab5()
		{
			CmbRoot.SelectedIndex = 0;
			// Setting SelectedIndex to the value it already has raises no SelectedIndexChanged, so
			// page 0 is loaded directly in that case.
			if (MainTab5.SelectedIndex == 0) 
				MainTab5SelectedIndexChanged(0);
			MainTab5.SelectedIndex = 0;
			RdCk01.Checked = true;
			ShowSysCheckValue();
			if (clsmain.MySet.UseSQL) RDatabase02.Checked = true;
			else RDatabase01.Checked = true;
			TxtSqlAddress.Text = clsmain.MySet.SQLAdress;
			TxtSqlPsw.Text = clsmain.MySet.SQLPasswords;
			TxtSqlUser.Text = clsmain.MySet.SQLUser;

			if (clsmain.MySet.Lang == 0) RLanguage0.Checked = true;
			if (clsmain.MySet.Lang == 1) RLanguage1.Checked = true;
			if (clsmain.MySet.Lang == 2) RLanguage2.Checked = true;
			// Root level 0 is the highest: only it sees grid columns 4 and 5 and can add users;
			// levels 0 and 1 can recover and apply.
			GridSysUser.Columns[4].Visible = clsmain.CurUserRoot == 0;
			GridSysUser.Columns[5].Visible = clsmain.CurUserRoot == 0;
			BtnAdd.Enabled = clsmain.CurUserRoot == 0;
			BtnRecover.Enabled = clsmain.CurUserRoot < 2;
			BtnApply0.Enabled = clsmain.CurUserRoot < 2;
			TxtUserName.Focus();
		}

		private void MainTab5SelectedIndexChanged(int Index)
		{
			switch (Index)
			{
				case 0: //系统用户管理
					ClsSysUserTB.Alltable = ClsSysUserTB.LoadAllData(this);
					RefreshSysUser();
					break;
				case 1: //系统通讯
					ShowComValue();
					BtnApply0.Enabled = true;
					RefReshUDP();
					break;
				case 2://系统检查
					ClsCheckTB.Alltable = ClsCheckTB.LoadAllData(this);
					RefSysCheckTB();
					break;
				case 3://号段控制器
					break;
                case 4:
					//载入临时充值的值
					ShowTempvalue();
					BtnApply2.Enabled = true;
                    break;
                case 5: //系统设置
					break;
			}
		}

		private void MainTab5_SelectedIndexChanged(object sender, EventArgs e)
		{
			MainTab5SelectedIndexChanged(MainTab5.SelectedIndex);
		}

		private void RefreshSysUser()
		{
			// AcceptChanges removes rows marked deleted, so the virtual-mode RowCount matches the
			// rows CellValueNeeded will read.
			ClsSysUserTB.Alltable.AcceptChanges();
			GridSysUser.RowCount = ClsSysUserTB.Alltable.Rows.Count;
			GridSysUser.Refresh();
			TxtUserName.Focus();
		}

		private void BtnAddUser_Click(object sender, EventArgs e)
		{
			string s = TxtUserName.Text.Trim();
			string s1 = TxtPsw1.Text.Trim();
			string s2 = TxtPsw2.Text.Trim();
			byte b = (byte)CmbRoot.SelectedIndex;
			string Remark = TxtUserRemark.Text.Trim();
			// The name is converted with clsmain.ToDBC before the empty check, and that converted
			// name is what is stored.
			s = clsmain.ToDBC(s);
			if (CmbRoot.SelectedIndex < 0)
			{
				MessageBox.Show(this, clsmain.SysInfo[8],
					clsmain.SysInfo[4], MessageBoxButtons.OK, MessageBoxIcon.Warning);
				CmbRoot.Focus();
			}
			else if (s == "")
			{
				MessageBox.Show(this, clsmain.SysInfo[6],
						clsmain.SysInfo[4], MessageBoxButtons.OK, MessageBoxIcon.Warning);
				TxtUserName.Focus();
			}
			else if (s1 != s2)//如果密码不一致
			{
				MessageBox.Show(this, clsmain.SysInfo[7],
					clsmain.SysInfo[4], MessageBoxButtons.OK, MessageBoxIcon.Warning);
				TxtPsw2.Focus();
				TxtPsw2.SelectAll();
			}
			else if (ClsSysUserTB.AddNewObj(this, s, s1, Remark, b, ref ClsSysUserTB.Alltable))
			{
				TxtUserName.Text = "";
				TxtPsw1.Text = "";
				TxtPsw2.Text = "";
				TxtUserRemark.Text = "";
				RefreshSysUser();
				TxtUserName.Focus();
			}
		}

		private void GridSysUser_CellValueNeeded(object sender, DataGridViewCellValueEventArgs e)
		{
			ClsSysUserTB.CellValueNeeded(ClsSysUserTB.Alltable, e, (DataGridView)sender,CmbRoot);
		}

		private void GridSysUser_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
		{
			ClsTable.ColumnHeaderOperate(ref ClsSysUserTB.Alltable, sender, e);
		}

		private void GridSysUser_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
		{
			// Row -1 is the header row.
			if (e.RowIndex < 0) return;
			ClsSysUserTB.TemUserObj.SetMeInfo(ClsSysUserTB.Alltable.Rows[e.RowIndex]);
			// A user with a root level above 0 may edit only their own account.
			if (clsmain.CurUserName != ClsSysUserTB.TemUserObj.UserName && clsmain.CurUserRoot > 0)
			{
				MessageBox.Show(this, clsmain.SysInfo[11],
						clsmain.SysInfo[4], MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
			}
			else FrmSysUser.ShowMe(this, ClsSysUserTB.TemUserObj);
		}

		private void GridSysUser_CellContentClick(object sender, DataGridViewCellEventArgs e)
		{
			if (e.RowIndex < 0) return;

			ClsSysUserTB.TemUserObj.SetMeInfo(ClsSysUserTB.Alltable.Rows[e.RowIndex]);
			if (GridSysUser.Columns[e.ColumnIndex].Name == "ColEdit")
			{
				if (clsmain.CurUserName != ClsSysUserTB.TemUserObj.UserName && clsmain.CurUserRoot > 0)
				{
					MessageBox.Show(this, clsmain.SysInfo[11],
							clsmain.SysInfo[4], MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
					return;
				}
				FrmSysUser.ShowMe(this, ClsSysUserTB.TemUserObj);
			}
			//删除操作
			if (GridSysUser.Columns[e.ColumnIndex].Name == "ColDel")
			{
				if (clsmain.CurUserRoot > 0)
				{
					MessageBox.Show(this, clsmain.SysInfo[12],clsmain.SysInfo[4],
												MessageBoxButtons.OK, MessageBoxIcon.Warning);
					return;
				}
				if (clsmain.CurUserName == ClsSysUserTB.TemUserObj.UserName)//不能删除当前用户
				{
					MessageBox.Show(this, clsmain.SysInfo[13], clsmain.SysInfo[4], MessageBoxButtons.OK, MessageBoxIcon.Warning);
					return;
				}
				ClsSysUserTB.DelectSel(this, GridSysUser.SelectedRows, 0, ref ClsSysUserTB.Alltable);
			}
			// Runs after any content click, including columns other than edit and delete.
			RefreshSysUser();
		}

		private void ShowComValue()
		{
			// Port numbers are 1-based and combo indexes 0-based, so COM3 selects index 2;
			// out-of-range values fall back to the first entry.
			if (clsmain.MySet.PortNo[0] > 0 && clsmain.MySet.PortNo[0] <= CmbPort0.Items.Count)
			{
				CmbPort0.SelectedIndex = clsmain.MySet.PortNo[0]  - 1;
			}
			else CmbPort0.SelectedIndex = 0;
			if (clsmain.MySet.PortNo[1] > 0 && clsmain.MySet.PortNo[1] <= CmbPort0.Items.Count)
			{
				CmbPort1.SelectedIndex = clsmain.MySet.PortNo[1] -1;
			}
			else CmbPort1.SelectedIndex = 0;



			// The saved speed is selected by its text when found past the first entry; otherwise
			// index 0 is chosen.
			if (CmbSpeed0.Items.IndexOf(clsmain.MySet.ComSpeed[0].ToString()) > 0) CmbSpeed0.SelectedItem = clsmain.MySet.ComSpeed[0].ToString();
			else CmbSpeed0.SelectedIndex = 0;
			if (clsmain.MySet.ParityType[0] >= 0 && clsmain.MySet.ParityType[0] < CmbParity0.Items.Count) CmbParity0.SelectedIndex = clsmain.MySet.ParityType[0];
			else CmbParity0.SelectedIndex = 0;
			CkConnect0.Checked = clsmain.MySet.ComPortEnable[0];
			CkTCPIP.Checked = clsmain.MySet.ComPortEnable[3];

			if (clsmain.MySet.GbIPAdress !=null && clsmain.MySet.GbIPAdress!="") TxtGBIP.Text = clsmain.MySet.GbIPAdress.Trim();
			if (clsmain.MySet.GbPort !=null && clsmain.MySet.GbPort != "") TxtGBPort.Text = clsmain.MySet.GbPort;

        }

		private void CmbPort_SelectedIndexChanged(object sender, EventArgs e)
		{
			BtnApply0.Enabled = true;
			// A port change raises AbortLoop so a running loop stops before the port settings are
			// applied.
			clsmain.AbortLoop = true;
		}

		private void BtnComApply_Click(object sender, EventArgs e)
		{
			clsmain.MySet.ComPortEnable[0] = CkConnect0.Checked;
			clsmain.MySet.ComPortEnable[3] = CkTCPIP.Checked;
			// int.Parse throws FormatException if the speed combo text is not a number.
			clsmain.MySet.ComSpeed[0] = int.Parse(CmbSpeed0.Text);
			clsmain.MySet.ParityType[0] = (byte)CmbParity0.SelectedIndex;

			// The port is reopened only when either port number changed; speed and parity changes
			// alone are just saved.
			if (clsmain.MySet.PortNo[0] != (byte)(CmbPort0.SelectedIndex + 1) || clsmain.MySet.PortNo[1] != (byte)(CmbPort1.SelectedIndex + 1))
			{
				clsmain.MySet.PortNo[0] = (byte)(CmbPort0.SelectedIndex + 1);
				clsmain.MySet.PortNo[1] = (byte)(CmbPort1.SelectedIndex + 1);
				ClsDeviceTB.ComPort.IniPort("COM" + clsmain.MySet.PortNo[0].ToString(),
					clsmain.MySet.ComSpeed[0],
					clsmain.MySet.ParityType[0],
					"COM" + clsmain.MySet.PortNo[1].ToString());
            }

            // WriteDAT saves the settings in clsmain.MySet to storage.
            clsmain.WriteDAT();
            BtnApply0.Enabled = false;
        }

		private void BtnCheck_Click(object sender, EventArgs e)
		{
			// StartReader returns false when the reader does not answer; the notice turns red for
			// failure and green for success.
			if (!ClsDeviceTB.ComPort.StartReader(1000, 1))
			{
				FrmNotice.ShowMe(this, clsmain.SysInfo[21], Color.Red, 0.01f);
			}
			else
			{
				FrmNotice.ShowMe(this, clsmain.SysInfo[22], Color.Green, 0.01f);
			}
		}

		private void CkConnect_CheckedChanged(object sender, EventArgs e)
		{
			BtnCnnDev.Visible = CkConnect0.Checked;
			LblComport.Enabled = CkConnect0.Checked;
			CmbPort1.Enabled = CkConnect0.Checked;
			// The device menu stays usable while either serial or TCP/IP connection is enabled.
			BtnMnu2.Enabled = CkConnect0.Checked || CkTCPIP.Checked;
			BtnUDPFind.Enabled = CkTCPIP.Checked;
			BtnApply0.Enabled = true;
        }

		private void BtnUDPFind_Click(object sender, EventArgs e)
		{
			if (!clsmain.CheckIP(TxtGBIP.Text))
			{
				FrmNotice.ShowMe(this, clsmain.SysInfo[289], Color.Red, 0.01f);
				TxtGBIP.Focus();
				return;
			}
			string strGBip = TxtGBIP.Text.Trim();
			int iPort = 0;
			try
			{
				// Parsing as ushort limits the port to 0 to 65535; anything else lands in the
				// catch.
				iPort = ushort.Parse(TxtGBPort.Text);
			}
			catch
			{
				FrmNotice.ShowMe(this, clsmain.SysInfo[261] + "0~65535", Color.Red, 0.01f);
				TxtGBPort.Focus();
				return;
			}
			ClsDeviceTB.ClearUDPRetTB();
			ClsDeviceTB.UDPServer.GbIPAdress = strGBip;
			ClsDeviceTB.UDPServer.IPPort = iPort;
			BtnUDPFind.Enabled = false;
			ClsDeviceTB.UDPServer.SearchDev();
			DateTime StartTime = DateTime.Now;
			FrmMsg Msg = new FrmMsg(clsmain.SysInfo[284], false, 100, true, false, 100);
                Msg.Show(this);
            clsmain.AbortLoop = false;
			// Polls every 100 ms and restarts the three-second timer each time the result count
			// changes, so the search ends three seconds after the last new device or when
			// AbortLoop is raised.
			while ((DateTime.Now - StartTime).Seconds<3 && !clsmain.AbortLoop)
			{
				ClsDeviceTB.UDPSHTB.AcceptChanges();
				if (DGUDPFind.RowCount != ClsDeviceTB.UDPSHTB.Rows.Count)
				{
					RefReshUDP();
					StartTime = DateTime.Now;
				}
				Thread.Sleep(100);
				Application.DoEvents();
			}
			// Stops the search thread once the wait ends.
			ClsDeviceTB.UDPServer.ThStop = true;

			try
			{
				if (Msg != null) Msg.Close();
            }
            catch
            { }
            // The IP and port are saved only after a search, not when typed.
            clsmain.MySet.GbIPAdress = strGBip;
			clsmain.MySet.GbPort = iPort.ToString();
			clsmain.WriteDAT();
			RefReshUDP();
			BtnUDPFind.Enabled = true;
		}
		private void RefReshUDP()
		{
			ClsDeviceTB.UDPSHTB.AcceptChanges();
			// The grid runs in virtual mode; setting RowCount makes it request each cell through
			// CellValueNeeded.
			DGUDPFind.RowCount = ClsDeviceTB.UDPSHTB.Rows.Count;
			DGUDPFind.Refresh();
		}

		private void DGUDPFind_CellValueNeeded(object sender, DataGridViewCellValueEventArgs e)
		{
			if (e.ColumnIndex >= 0 && DGUDPFind.Columns[e.ColumnIndex] is DataGridViewImageColumn)//修改、恢复出厂图标: Mono的空单元格不显示列的Image
				e.Value = ((DataGridViewImageColumn)DGUDPFind.Columns[e.ColumnIndex]).Image;
			if (ClsDeviceTB.UDPSHTB.Columns.Count < 0) return;
			// The bounds checks guard against the result table changing size while the grid
			// redraws.
			if (e.ColumnIndex > -1 && ClsDeviceTB.UDPSHTB.Rows.Count > 0 &&
				e.ColumnIndex < ClsDeviceTB.UDPSHTB.Columns.Count && e.RowIndex < ClsDeviceTB.UDPSHTB.Rows.Count)
			{
				e.Value = ClsDeviceTB.UDPSHTB.Rows[e.RowIndex][e.ColumnIndex].ToString();
			}
		}

		private void DGUDPFind_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
		{
			// Passed by ref so the helper can replace the shared table that the grid reads.
			ClsTable.ColumnHeaderOperate(ref ClsDeviceTB.UDPSHTB, sender, e);
        }
        #endregion 系统设置

    }
}
