/*
 * Drives the main window's card issuing, system check and device adding pages, and the blacklist
 * form, against the devices reached through Dev. Each test first seeds users, cards and devices
 * through the data classes, then finds controls by name. It clicks or calls handlers and has Dev
 * send card or swipe events. Results are checked in database rows through Field, in labels and
 * grids, and in Dev's replies. Message boxes and child forms that would block are answered by
 * Windows Forms timers that poll Application.OpenForms on the UI thread. One test runs a separate
 * csharp process to check that Environment.Exit ends a process with clscom's serial ports open.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Lift.Tests
{
    /// <summary>
    /// 主窗口上的发卡、系统校验、添加设备, 以及黑名单卡: 对 stubs/ 的发卡器替身 (消息框由定时器回答)
    /// </summary>
    public class IssuerTests : MainWindowTests
    {
        public IssuerTests(StandIn StandIn) : base(StandIn)
        {
        }

        /// <summary>
        /// This is shorthand for a recursive search of f's controls by Name.
        /// </summary>
        private T C<T>(Control f, string Name) where T : Control
        {
            return StartTests.Find<T>(f, Name);
        }

        /// <summary>act 中的消息框按确定; Wait 显示(程序等待刷卡)后在发卡器上放卡</summary>
        private void CardWhenWaiting(Control Wait, string Card, Action act)
        {
            // Wait stays visible for many ticks, and Sent makes sure the card is placed only once.
            bool Sent = false;
            Timer t = new Timer { Interval = 100 };
            t.Tick += delegate
            {
                // The card is sent from a tick while act is still blocked in its modal wait, which
                // is how the waiting code receives it.
                if (Wait.Visible && !Sent) { Sent = true; Dev.Send("card " + Card); }
            };
            t.Start();
            // PeopleTests.Answer presses OK on message boxes raised during act. The finally block
            // disposes the timer so it cannot fire into later tests.
            try { PeopleTests.Answer(DialogResult.OK, act); }
            finally { t.Dispose(); }
        }

        /// <summary>
        /// Adds a user with only a name, asserts that no error text came back, and returns the new
        /// ID.
        /// </summary>
        private static string AddUser(string Name)
        {
            DataTable t = new DataTable();
            string Rep = "";
            ClsUser U = new ClsUser { UserName = Name };
            Assert.Equal("", U.AddNew(null, ref t, ref Rep));
            return U.ID;
        }

        [Fact]
        public void DoorCard_IssuedToChosenUser_StoredWithDevicesAndLogged()
        {
            string ID = AddUser("张三");
            foreach (int d in new[] { 3, 5 })
                Assert.True(ClsDeviceTB.AddNewObj(null, new ClsDevice { ID = d, CommType = 0, Address = "一号楼" }, ref ClsDeviceTB.Alltable));
            Main = StartTests.LoginAndShowMain();
            C<Button>(Main, "BtnMnu0").PerformClick();
            StartTests.Wait(() => C<TextBox>(Main, "TxtRegUserName").Text == "张三");     //表格第一行的用户
            C<ComboBox>(Main, "CmbCMD1").SelectedIndex = 1;    //用户卡
            DataGridView List = C<DataGridView>(Main, "DeviceList1");
            // Devices 3 and 5 were added in that order, yet device 5 is listed in the first row.
            // Only that row is ticked below.
            Assert.Equal("5", List.Rows[0].Cells[3].Value.ToString());
            List.Rows[0].Cells[2].Value = true;
            Button Start = C<Button>(Main, "BtnRegStart");
            Start.PerformClick();
            Assert.Equal(clsmain.SysInfo[51], Start.Text);      //发卡中
            // The short card number 1234567 is shown and stored padded to ten digits, as
            // 0001234567.
            Dev.Send("card 1234567");
            StartTests.Wait(() => C<Label>(Main, "LblRegResut").Text == clsmain.SysInfo[58] + "0001234567");
            // The stored row joins UserID, Devices1 and CardType1. It shows that only device 5 was
            // written, with the card type from combo index 1.
            Assert.Equal(ID + "|5|1", Field("select UserID||'|'||Devices1||'|'||CardType1 from Cards where CardID='0001234567'"));
            Assert.Equal(clsmain.SysInfo[58] + "0001234567", Field("select OpText from OperateLog where OpItems=13"));
            // A second click on the same button ends issuing, and its text returns to SysInfo[50].
            Start.PerformClick();       //停止发卡
            Assert.Equal(clsmain.SysInfo[50], Start.Text);
        }

        [Fact]
        public void DoorCard_OneCardPerPerson_OneOfTheUsersTwoCardsIssuedAgain()
        {
            DataTable t = new DataTable();
            string ID = AddUser("张三");
            foreach (string Card in new[] { "0001234567", "0007654321" })
                Assert.Equal("", new ClsCard { UserID = ID, CardID = Card, Devices1 = "5" }.AddNew(null, ref t));
            Assert.True(ClsDeviceTB.AddNewObj(null, new ClsDevice { ID = 5, CommType = 0, Address = "一号楼" }, ref ClsDeviceTB.Alltable));
            Main = StartTests.LoginAndShowMain();
            C<Button>(Main, "BtnMnu0").PerformClick();
            StartTests.Wait(() => C<TextBox>(Main, "TxtRegUserName").Text == "张三");
            C<ComboBox>(Main, "CmbCMD1").SelectedIndex = 1;    //用户卡, 一人一卡
            C<DataGridView>(Main, "DeviceList1").Rows[0].Cells[0].Value = true;
            Button Start = C<Button>(Main, "BtnRegStart");
            Start.PerformClick();
            // Message boxes raised while the existing card is issued again are answered OK. The
            // result label must still end on that card.
            PeopleTests.Answer(DialogResult.OK, () =>
            {
                Dev.Send("card 7654321");
                StartTests.Wait(() => C<Label>(Main, "LblRegResut").Text == clsmain.SysInfo[58] + "0007654321");
            });
            Start.PerformClick();       //停止发卡
            Assert.Equal(clsmain.SysInfo[58] + "0007654321", Field("select OpText from OperateLog where OpItems=13"));
        }

        [Fact]
        public void LiftPage_PickedCardShowsOnlyItsLiftsAndFloors_SingleFloorCardKeepsWholeFirstFloor()
        {
            DataTable t = new DataTable();
            // Floors holds one group per lift, split by ';', and floors inside a group are split
            // by '|'. So lift 3 gets 3|5 and lift 4 gets 12.
            Assert.Equal("", new ClsCard { UserID = AddUser("王五"), CardID = "0000000111", Devices2 = "3|4", Floors = "3|5;12", CardType2 = 2 }.AddNew(null, ref t));
            Assert.Equal("", new ClsCard { UserID = AddUser("张三"), CardID = "0000000222", Devices2 = "3", Floors = "4", CardType2 = 2 }.AddNew(null, ref t));
            Main = StartTests.LoginAndShowMain();
            C<Button>(Main, "BtnMnu0").PerformClick();
            C<TabControl>(Main, "MainTab0").SelectedIndex = 1;     //电梯发卡
            DataGridView Users = C<DataGridView>(Main, "DGRegUser"), Lifts = C<DataGridView>(Main, "DeviceList2");
            // Pick selects the user row by name, then reads the lift ID (column 1) and floors
            // (column 3) from the first two lift rows. These are flattened into four strings.
            Func<string, string[]> Pick = Name =>
            {
                DataGridViewRow Row = Users.Rows.Cast<DataGridViewRow>().Single(r => r.Cells[1].FormattedValue.ToString() == Name);
                // Column 7 must show a card, so the row belongs to a card holder.
                Assert.NotEqual("", Row.Cells[7].FormattedValue);      //表格显示的卡
                Users.CurrentCell = Row.Cells[1];
                return new[] { 0, 1 }.SelectMany(i => new[] { Lifts.Rows[i].Cells[1].Value, Lifts.Rows[i].Cells[3].Value }).Select(v => v.ToString()).ToArray();
            };
            Assert.Equal(new[] { "3", "3|5", "4", "12" }, Pick("王五"));
            // This card has one lift, so the second row shows empty cells instead of keeping the
            // previous card's values.
            Assert.Equal(new[] { "3", "4", "", "" }, Pick("张三"));
            Pick("王五");
            // The single-floor type is applied to the first card picked again. 3|5 becomes 3,
            // while 12 stays 12 rather than being cut to 1.
            C<ComboBox>(Main, "CmbCMD2").SelectedIndex = 1;    //单层卡: 每台电梯只留第一层
            Assert.Equal(new[] { "3", "12" }, new[] { Lifts.Rows[0].Cells[3].Value, Lifts.Rows[1].Cells[3].Value });
        }

        [Fact]
        public void LiftCard_IssuedWithLiftAndFloorsPicked_StoredAndSwipeAllowed()
        {
            string ID = AddUser("李四");
            Assert.True(ClsDeviceTB.AddNewObj(null, new ClsDevice { ID = 3, DeviceType = 1, CommType = 0, Address = "一号梯" }, ref ClsDeviceTB.Alltable));
            Main = StartTests.LoginAndShowMain();
            C<Button>(Main, "BtnMnu0").PerformClick();
            C<TabControl>(Main, "MainTab0").SelectedIndex = 1;     //电梯发卡
            StartTests.Wait(() => C<TextBox>(Main, "TxtRegUserName").Text == "李四");
            C<ComboBox>(Main, "CmbCMD2").SelectedIndex = 2;    //多层卡
            // Done.Add returns false for a form already handled, so each visible FrmFloor is
            // answered once.
            HashSet<FrmFloor> Done = new HashSet<FrmFloor>();
            Timer t = new Timer { Interval = 100 };
            t.Tick += delegate
            {
                foreach (FrmFloor f in Application.OpenForms.OfType<FrmFloor>().Where(f => f.Visible && Done.Add(f)).ToArray())
                {
                    // The form with a lift list gets its first lift. The floor form instead gets
                    // floors 3 and 5 ticked, where n - 1 turns a floor number into an array index.
                    ListBox Lift = PeopleTests.Get<ListBox>(f, "LstLift");
                    if (Lift != null)
                        Lift.SelectedIndex = 0;
                    else
                        foreach (int n in new[] { 3, 5 }) PeopleTests.Get<CheckBox[]>(f, "CkFloor")[n - 1].Checked = true;
                    PeopleTests.Get<Button>(f, "BtnOk").PerformClick();
                }
            };
            using (t)
            {
                t.Start();
                DataGridView Lifts = C<DataGridView>(Main, "DeviceList2");
                // Column 0 opens the lift picker and column 2 the floor picker. The handler is
                // called directly with those column indexes.
                foreach (int Col in new[] { 0, 2 })        //选电梯, 选楼层
                    PeopleTests.Call(Main, "DeviceList2_CellContentClick", Lifts, new DataGridViewCellEventArgs(Col, 0));
            }
            Button Start = C<Button>(Main, "BtnRegStart");
            Start.PerformClick();
            Dev.Send("card 7654321");
            StartTests.Wait(() => C<Label>(Main, "LblRegResut").Text == clsmain.SysInfo[58] + "0007654321");
            Start.PerformClick();       //停止发卡
            // The stored row shows UserID, lift 3 in Devices2, and floors 3|5.
            Assert.Equal(ID + "|3|3|5", Field("select UserID||'|'||Devices2||'|'||Floors from Cards where CardID='0007654321'"));
            Dev.Send("swipe 3 7654321");
            // A swipe of the new card on controller 3 must report IOType 1.
            Assert.Equal("controller 3: IOType 1", Dev.Wait("controller 3: IOType"));
        }

        [Fact]
        public void CardOnIdleIssuer_ShowsItsHolderOnIssuingPage()
        {
            DataTable t = new DataTable();
            AddUser("张三");
            Assert.Equal("", new ClsCard { UserID = AddUser("王五"), CardID = "0000000777", Devices1 = "1" }.AddNew(null, ref t));
            Main = StartTests.LoginAndShowMain();
            C<Button>(Main, "BtnMnu0").PerformClick();
            // The page first fills the name box with some user, so the change caused by the card
            // can be seen.
            StartTests.Wait(() => C<TextBox>(Main, "TxtRegUserName").Text != "");
            // Card 777 is matched to the stored 0000000777 as padded digits. The page then
            // switches to that holder and filters the grid to a single row.
            Dev.Send("card 777");
            StartTests.Wait(() => C<TextBox>(Main, "TxtRegUserName").Text == "王五");
            Assert.Equal("王五", C<TextBox>(Main, "TxtRegUserName").Text);
            Assert.Equal(1, C<DataGridView>(Main, "DGRegUser").RowCount);
        }

        [Fact]
        public void TrialOverExit_WithSerialPortsOpen_EndsTheProcess()
        {
            //TimMain_Tick 试用期满时 Environment.Exit: 另一个进程打开发卡器和总线串口, 读线程在读时退出
            ProcessStartInfo Psi = new ProcessStartInfo("csharp", "-r:\"" + typeof(clscom).Assembly.Location + "\" -e \"new Lift.clscom(\\\"COM1\\\", 9600, 0, \\\"COM2\\\");"
                + " System.Threading.Thread.Sleep(500); System.Environment.Exit(3);\"") { UseShellExecute = false };
            // Waits up to 20 s and kills the process on timeout. Exit code 3 shows the process
            // ended through Environment.Exit and not some other way.
            using (Process P = Process.Start(Psi))
            {
                bool Ended = P.WaitForExit(20000);
                if (!Ended) P.Kill();
                Assert.True(Ended);
                Assert.Equal(3, P.ExitCode);
            }
        }

        [Fact]
        public void SystemCheck_CardOnIssuer_WritesRegionSettingsAndRecord()
        {
            Main = StartTests.LoginAndShowMain();
            C<Button>(Main, "BtnMnu5").PerformClick();
            C<TabControl>(Main, "MainTab5").SelectedIndex = 2;
            C<ComboBox>(Main, "CmbSysCheckRegionCode").Text = "300";
            // Section is set by list index 5, and the asserts below expect Section 5 to be stored.
            C<ComboBox>(Main, "CmbCheckSection").SelectedIndex = 5;
            C<TextBox>(Main, "TxtCheckDelay").Text = "10";
            // The button waits for a card while LblEFT is shown. Card 7654321 is placed then, and
            // any message boxes are answered OK.
            CardWhenWaiting(C<Label>(Main, "LblEFT"), "7654321", () => C<Button>(Main, "BtnSysCheck").PerformClick());
            Assert.Equal(5, ClsRegionCodeTB.GetObj(null, 300).Section);
            // The same region, section and delay must reach the region table, the settings in
            // MySet, the SysCheck row and the check grid.
            Assert.Equal(new[] { 300, 5, 10 }, new[] { clsmain.MySet.RegeionCode1, clsmain.MySet.Section1, clsmain.MySet.Delay1 });
            Assert.Equal("0|300|5|10", Field("select CkType||'|'||RegionCode||'|'||Section||'|'||Delay from SysCheck"));
            Assert.Equal(300, Convert.ToInt32(ClsCheckTB.Alltable.Rows[0]["RegionCode"]));
            DataGridViewRow Hist = C<DataGridView>(Main, "GridCheck").Rows[0];     //校验记录: 开门延时, 设置步骤(脱机验证无)
            Assert.Equal(new object[] { "10", "" }, new[] { Hist.Cells["ColCk3"].FormattedValue, Hist.Cells["ColCk6"].FormattedValue });
        }

        [Fact]
        public void TcpDevice_AddedInEditWindow_StoredAndListed()
        {
            Main = StartTests.LoginAndShowMain();
            C<Button>(Main, "BtnMnu1").PerformClick();
            // The value -1 remains if the timer never found the edit form, and the later assert
            // then fails.
            int Listed = -1;
            Timer t = new Timer { Interval = 100 };
            t.Tick += delegate
            {
                foreach (Form f in Application.OpenForms)
                    if (f is FrmDeviceEdit)
                    {
                        // Stopping first keeps a second tick from refilling the form while OK is
                        // being handled.
                        t.Stop();
                        PeopleTests.Get<TextBox>(f, "TxtID").Text = "2";
                        PeopleTests.Get<TextBox>(f, "TxtAddress").Text = "大堂";
                        PeopleTests.Get<RadioButton>(f, "RdComm1").Checked = true;
                        PeopleTests.Get<TextBox>(f, "TxtIP").Text = "127.0.0.1";
                        PeopleTests.Get<TextBox>(f, "TxtPort").Text = "50101";
                        PeopleTests.Get<Button>(f, "BtnOk").PerformClick();
                        // The grid is counted right after OK, inside the same tick, so the count
                        // shows a refresh made by the time OK returns.
                        Listed = C<DataGridView>(Main, "GridDevices").RowCount;     //Notify 已刷新设备表
                        return;
                    }
            };
            t.Start();
            using (t) C<Button>(Main, "BtnAddDev").PerformClick();
            Assert.Equal(1, Listed);
            // RdComm1 gives CommType 1, and DeviceType stays 0.
            Assert.Equal("2|0|1|127.0.0.1|50101|大堂", Field("select ID||'|'||DeviceType||'|'||CommType||'|'||IPAddress||'|'||PortNo||'|'||Address from Devices"));
            // TCPDevices is keyed by the row's PKid, not by the device ID the user typed.
            Assert.True(ClsDeviceTB.TCPDevices.ContainsKey(Convert.ToInt32(ClsDeviceTB.Alltable.Select("ID=2")[0]["PKid"])));
        }

        [Fact]
        public void DoorBlacklist_SentToIssuer_CardOnIssuerBlacklistsTheCards()
        {
            DataTable t = new DataTable();
            Assert.Equal("", new ClsCard { UserID = AddUser("张三"), CardID = "0001234567", Devices1 = "1" }.AddNew(null, ref t));
            // The trailing 1 fills UserInfoShowTB[1], which is the table FrmBlacklist is built
            // from.
            ClsUserTB.LoadUserWithCardComb(null, "", "", 1);
            using (FrmBlacklist f = new FrmBlacklist(1, ClsUserTB.UserInfoShowTB[1]))
            {
                f.Show();
                PeopleTests.Get<DataGridView>(f, "GridBlacklist0").Rows[0].Selected = true;
                PeopleTests.Get<Button>(f, "BtnAdd").PerformClick();
                // The card placed on the issuer while LblEFT is shown is 99, not the blacklisted
                // card. The stored card must still end up with Blacklist 1.
                CardWhenWaiting(PeopleTests.Get<Label>(f, "LblEFT"), "99", () => PeopleTests.Get<Button>(f, "BtnSend").PerformClick());
            }
            Assert.Equal("1", Field("select Blacklist from Cards where CardID='0001234567'"));
        }
    }
}
