/*
 * Tests application start-up through login and the main window. Each test uses a fresh trial file
 * and starts without Key.dat. LoginAndShowMain then initialises the system, logs in with the
 * built-in user, shows FrmMain and pumps messages until the load thread has finished. The tests
 * then check saved settings, tab layout, fee prices, automatic backup, the staff card column,
 * alarm warnings and password checks. Dispose clears the shared port and deletes both files.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace Lift.Tests
{
    public class StartTests : TestDB, IDisposable
    {
        /// <summary>
        /// The first test expects start-up to recreate this key file.
        /// </summary>
        string KeyFile = Path.Combine(Application.StartupPath, "Key.dat");

        public StartTests()
        {
            // A unique temp file per test keeps trial state from carrying over between tests.
            ClsSoftLisence.TrialFile = Path.Combine(Path.GetTempPath(), "lift_trial_" + Guid.NewGuid().ToString("N"));
            File.Delete(KeyFile);
        }

        /// <summary>
        /// StartTests lists IDisposable itself, so xUnit's call through the interface reaches this
        /// method.
        /// </summary>
        public new void Dispose()
        {
            ClsDeviceTB.ComPort = null;     //主窗口在测试目录打不开 COM1/COM2; 别的测试要新建
            base.Dispose();
            File.Delete(KeyFile);
            File.Delete(ClsSoftLisence.TrialFile);
        }

        internal static T Find<T>(Control c, string name) where T : Control
        {
            // Searches all nested controls and takes the first match. A missing name throws
            // IndexOutOfRangeException.
            return (T)c.Controls.Find(name, true)[0];
        }

        internal static void Wait(Func<bool> done)
        {
            // Pumps messages for up to 10 s and returns quietly on timeout, so the caller's next
            // assertion reports the failure.
            for (DateTime t = DateTime.Now; !done() && (DateTime.Now - t).TotalSeconds < 10; )
                Application.DoEvents();
        }

        internal static FrmMain LoginAndShowMain()
        {
            Assert.True(Program.IniSystem());
            FrmLogin login = new FrmLogin();
            login.Show();
            login.TxtName.Text = clsmain.DefaultUser;
            login.TxtPsw.Text = clsmain.DefaultPsw;
            login.BtnOk.PerformClick();
            Assert.Equal(DialogResult.OK, login.DialogResult);
            FrmMain f = new FrmMain();
            // A table with no columns lets the wait below tell when the load thread has replaced
            // it.
            ClsCheckTB.Alltable = new System.Data.DataTable();
            f.Show();
            //Shown 中的载入线程最后载入系统校验记录
            Wait(() => Find<Label>(f, "LblUserInfoCount0").Text != "" && ClsCheckTB.Alltable.Columns.Count > 0);
            return f;
        }

        [Fact]
        public void NewSettingsAndDatabase_BuiltInLogin_OpensStaffPage()
        {
            FrmMain f = LoginAndShowMain();
            Assert.True(File.Exists(KeyFile));
            // Fresh settings must hold 6 port numbers and 10 temporary-card prices.
            Assert.Equal(6, clsmain.MySet.PortNo.Length);
            Assert.Equal(10, clsmain.MySet.TempPrice.Length);
            Assert.Equal(clsmain.DefaultUser, clsmain.MySet.LastLoginUser);
            Assert.Equal(0, clsmain.CurUserRoot);
            TabControl tab = Find<TabControl>(f, "MainTab3");
            Assert.True(tab.Visible);
            Assert.Equal("MainTab3_1", tab.SelectedTab.Name);
            Assert.False(Find<TabControl>(f, "MainTab5").Visible);
            // The count label shows two zero counts, each after its SysInfo text.
            Assert.Equal(clsmain.SysInfo[184] + "0;" + clsmain.SysInfo[185] + "0", Find<Label>(f, "LblUserInfoCount0").Text);
            f.Close();
        }

        [Fact]
        public void FeePage_PricesWithDecimal_SavedAndPageLeft()
        {
            FrmMain f = LoginAndShowMain();
            Find<Button>(f, "BtnMnu5").PerformClick();
            Find<TabControl>(f, "MainTab5").SelectedIndex = 4;      //临时卡收费
            TextBox Price = Find<TextBox>(f, "TxtTempCard0");
            // Formatting with the current culture keeps the decimal separator the same as the
            // form's.
            Assert.Equal(0.ToString("0.00"), Price.Text);
            Price.Text = 2.5.ToString("0.00");
            Find<Button>(f, "BtnApply2").PerformClick();
            Assert.Equal(2.5f, clsmain.MySet.TempPrice[0]);
            System.ComponentModel.CancelEventArgs Leave = new System.ComponentModel.CancelEventArgs();
            // Calls the private Validating handler as if focus were leaving the price box. Cancel
            // still false means the value was accepted.
            PeopleTests.Answer(DialogResult.OK, () => PeopleTests.Call(f, "TxtValue_Validating", Price, Leave));     //离开价格框时的校验
            PeopleTests.Answer(DialogResult.OK, f.Close);
            Assert.False(Leave.Cancel);
        }

        [Fact]
        public void Start_NoBackupFolderSet_BacksUpBesideTheDatabase()
        {
            // Clearing the static field lets this test's start-up launch the backup thread again.
            typeof(ClsDataBase).GetField("AutoBakTH", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static).SetValue(null, null);    //每个进程只启动一次
            // The expected backup goes into a Backup folder beside the database, named with
            // today's date, for example Lift_20240131.db.
            string Bak = Path.Combine(Path.GetDirectoryName(ClsDataBase.DBFile), "Backup", "Lift_" + DateTime.Now.ToString("yyyyMMdd") + ".db");
            File.Delete(Bak);
            FrmMain f = LoginAndShowMain();
            Assert.Equal("", clsmain.MySet.BakPath);
            Wait(() => File.Exists(Bak));
            f.Close();
            Assert.True(File.Exists(Bak));
            File.Delete(Bak);
        }

        [Fact]
        public void StaffPage_CardColumn_ShowsPersonsCard()
        {
            FrmMain f = LoginAndShowMain();
            System.Data.DataTable t = new System.Data.DataTable();
            string rep = "";
            ClsUser U = new ClsUser { UserName = "张三" };
            Assert.Equal("", U.AddNew(null, ref t, ref rep));
            Assert.Equal("", new ClsCard { UserID = U.ID, CardID = "0001234567", Devices1 = "1" }.AddNew(null, ref t));
            Find<Button>(f, "btnUserSearch0").PerformClick();
            //卡号列的卡号在单元格的 Style.NullValue 中
            Assert.Equal("0001234567", Find<DataGridView>(f, "GridUserInfo0").Rows[0].Cells[7].FormattedValue);
            ClsUser W = new ClsUser { UserName = "王五" };
            Assert.Equal("", W.AddNew(null, ref t, ref rep));
            Assert.Equal("", new ClsCard { UserID = W.ID, CardID = "0007654321", Devices1 = "1" }.AddNew(null, ref t));
            Find<Button>(f, "btnUserSearch0").PerformClick();
            DataGridView g = Find<DataGridView>(f, "GridUserInfo0");
            object[] Cards = { g.Rows[0].Cells[7].FormattedValue, g.Rows[1].Cells[7].FormattedValue };
            // Works on a copy of page 0, so the new person only reaches the grid through
            // RefUserInfo.
            t = ClsUserTB.UserInfoShowTB[0].Copy();
            Assert.Equal("", new ClsUser { UserName = "李四" }.AddNew(null, ref t, ref rep));     //添加用户窗口: 新行在最前
            PeopleTests.Call(f, "RefUserInfo", t, 0);
            // The new row comes first, so the two earlier cards move from rows 0 and 1 down to
            // rows 1 and 2 and must be unchanged.
            Assert.Equal(Cards, new[] { g.Rows[1].Cells[7].FormattedValue, g.Rows[2].Cells[7].FormattedValue });
            f.Close();
        }

        [Fact]
        public void StaffPage_LeftOnDepartmentTabWithSearchText_OpensOnStaffListAgain()
        {
            FrmMain f = LoginAndShowMain();
            TabControl Tab = Find<TabControl>(f, "MainTab3");
            Find<TextBox>(f, "txtUserInfo0").Text = "张";
            // Tab 0 is left active with "张" in the search box before leaving the staff section.
            Tab.SelectedIndex = 0;      //部门/楼号
            Find<Button>(f, "BtnMnu0").PerformClick();
            Find<Button>(f, "BtnMnu3").PerformClick();     //回到职工管理: 查询框清空
            Assert.Equal(1, Tab.SelectedIndex);
            f.Close();
        }

        [Fact]
        public void DeviceAlarm_ShowsWarningWithDeviceAndRegion()
        {
            FrmMain f = LoginAndShowMain();
            // The alarm is raised by writing device 5 into slot 7 of CARDID, with region 12 set
            // first. The main window clears the slot once it has handled it.
            ClsDeviceTB.ComPort.AlarmRegcode = 12;
            ClsDeviceTB.ComPort.CARDID[7] = "5";
            Wait(() => ClsDeviceTB.ComPort.CARDID[7] == "");
            FrmWarning w = null;
            foreach (Form o in Application.OpenForms)
                if (o is FrmWarning) w = (FrmWarning)o;
            Assert.NotNull(w);
            string s = (string)Find<ListBox>(w, "LstAlarm").Items[0];
            // The warning line names device 5 between SysInfo 124 and 125 and ends with the region
            // ":12".
            Assert.Contains(clsmain.SysInfo[124] + "5" + clsmain.SysInfo[125], s);
            Assert.Contains(":12", s);
            w.Close();
            f.Close();
        }

        [Fact]
        public void Login_WrongPasswordOfAdministrator_IsRefused()
        {
            Assert.True(Program.IniSystem());
            clsmain.CurUserRoot = 0;
            System.Data.DataTable t = new System.Data.DataTable();
            Assert.True(ClsSysUserTB.AddNewObj(null, "王五", "123", "", 2, ref t));
            // The stored password must differ from the typed one.
            Assert.NotEqual("123", Field("select UserPsw from SysUsers where UserName='王五'"));    //不以明文保存
            clsmain.CurUserName = "";
            FrmLogin login = new FrmLogin();
            login.Show();
            login.TxtName.Text = "王五";
            login.TxtPsw.Text = "12";
            // The timer is started before the click, so the refusal box gets closed when it
            // appears.
            CloseMessageBoxes();
            login.BtnOk.PerformClick();
            Assert.NotEqual(DialogResult.OK, login.DialogResult);
            Assert.Equal("", clsmain.CurUserName);
            login.TxtPsw.Text = "123";
            login.BtnOk.PerformClick();
            Assert.Equal("王五", clsmain.CurUserName);
            Assert.Equal(2, clsmain.CurUserRoot);
            // Inserts a row directly, with the password in plain text and level 1, to check that
            // login still accepts such a row.
            Assert.Equal("", ClsDataBase.ModifyData(null, "insert into SysUsers values('赵六','456',1,'')"));     //已有数据库中的明文密码
            login.TxtName.Text = "赵六";
            login.TxtPsw.Text = "456";
            login.BtnOk.PerformClick();
            Assert.Equal("赵六", clsmain.CurUserName);
            login.Close();
        }

        //关闭之后弹出的提示框
        static void CloseMessageBoxes()
        {
            // Closes only the first message box found, then stops. Close is called right before
            // return, so OpenForms is not enumerated after it changes.
            Timer t = new Timer { Interval = 200 };
            t.Tick += delegate
            {
                foreach (Form o in Application.OpenForms)
                    if (o.GetType().Name == "MessageBoxForm") { o.Close(); t.Stop(); return; }
            };
            t.Start();
        }
    }
}
