/*
 * Drives the main window's network control, device list, UDP search, records and staff blacklist
 * pages against the devices reached through Dev. AddDevice seeds TCP or bus controllers. ShowMain
 * logs in, runs a connection check over every device row, then reloads the device table. Child
 * forms and message boxes are answered by UI-thread timers that poll Application.OpenForms. One
 * test starts a child mono process that calls SearchAndClose, then reads its stdout to check that
 * the search ran and that the process ended after the main window closed.
 */
using System;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Lift.Tests
{
    /// <summary>
    /// 主窗口的联网控制、设备列表、UDP 搜索、进出记录与人员黑名单页, 对 stubs/ 的设备替身
    /// (控制器 1:50100、2:50101 为 TCP, 3 在总线上, 都在区域 1)
    /// </summary>
    public class NetTests : MainWindowTests
    {
        public NetTests(StandIn StandIn) : base(StandIn)
        {
        }

        private T C<T>(string Name) where T : Control
        {
            return StartTests.Find<T>(Main, Name);
        }

        private static void AddDevice(int ID, uint Port, int Region = 1)
        {
            // A nonzero Port makes a TCP device (CommType 1) on 127.0.0.1. Port 0 makes a bus
            // device with no IP address.
            ClsDevice Obj = new ClsDevice { ID = ID, RegionCode = Region, CommType = (byte)(Port > 0 ? 1 : 0), Address = "一号楼" };
            if (Port > 0) { Obj.IPAddress = "127.0.0.1"; Obj.PortNo = Port; }
            Assert.True(ClsDeviceTB.AddNewObj(null, Obj, ref ClsDeviceTB.Alltable));
        }

        private ToolStripMenuItem Menu(string Name)
        {
            return PeopleTests.Get<ToolStripMenuItem>(Main, Name);
        }

        /// <summary>登录并打开主窗口, 设备先测试联线</summary>
        private void ShowMain()
        {
            Main = StartTests.LoginAndShowMain();
            DataRow[] Rows = ClsDeviceTB.Alltable.Select();
            // DevicesCheckStatus runs over every row before LoadAllData reloads Alltable.
            ClsDeviceTB.DevicesCheckStatus(null, 0, ref Rows, "");
            ClsDeviceTB.LoadAllData(null);
        }

        [Fact]
        public void DoorPage_OpenDoorAsThePageOpens_HoldOpenAndBarKeptWhenPickedAgain()
        {
            AddDevice(2, 50101);
            AddDevice(3, 0);
            ShowMain();     //新安装: 未做系统校验, MySet.RegeionCode1 为 0
            C<Button>("BtnMnu2").PerformClick();
            DataGridView Grid = C<DataGridView>("DgDoorDev1");
            Assert.Equal(2, Grid.RowCount);
            C<TextBox>("TxtOpenTime").Text = "3";
            PeopleTests.Answer(DialogResult.OK, () => C<Button>("BtnNet0").PerformClick());        //立即开门: 区域码、新地址如打开时
            // Dev.List()[1] is the line for the second controller. Here it must show that
            // controller 2 was opened.
            Assert.Contains("ID 2 open", Dev.List()[1]);
            Assert.StartsWith(clsmain.SysInfo[9], Field("select OpText from OperateLog where OpItems=7"));

            C<TextBox>("txtNet").Text = "1.5";       //新地址不是整数: 别的命令照常
            C<Button>("BtnNet4").PerformClick();       //常开
            C<Button>("BtnNet3").PerformClick();       //禁止通行
            Assert.Contains("disabled", Dev.List()[1]);
            // Picking the other row and then this one again must restore its hold-open and
            // disabled state on the two buttons.
            foreach (int Row in new[] { 1, 0 })        //选另一台, 再选回
            {
                Grid.CurrentCell = Grid.Rows[Row].Cells[1];
                PeopleTests.Call(Main, "DgDoorDev1_CellClick", null, new DataGridViewCellEventArgs(1, Row));
            }
            Assert.Equal(new[] { clsmain.SysInfo[35], clsmain.SysInfo[33] }, new[] { C<Button>("BtnNet4").Text, C<Button>("BtnNet3").Text });
            Grid.CurrentCell = null;        //有行而没有当前单元格时点击表头
            PeopleTests.Call(Main, "DgDoorDev1_CellClick", null, new DataGridViewCellEventArgs(1, -1));
            // A header click with no current cell leaves the open button disabled.
            Assert.False(C<Button>("BtnNet0").Enabled);
        }

        [Fact]
        public void EmergencyStopAndRestore_ReachTcpBusAndUdp()
        {
            AddDevice(1, 50100);
            AddDevice(3, 0);
            Assert.True(ClsDeviceTB.AddNewObj(null, new ClsDevice { ID = 1, CommType = 1 }, ref ClsDeviceTB.Alltable));     //TCP/IP 而无 IP 地址 (区域 0, 排在最前): 不在 TCP 设备表中
            ShowMain();
            clsmain.MySet.GbPort = "50102";     //替身的 UDP 端口; 控制器 2 只经 UDP 收到
            C<Button>("BtnMnu2").PerformClick();
            C<Button>("BtnEmgency").PerformClick();
            // The test waits until every controller line reads open, and later shut, whether it
            // was reached over TCP, the bus or UDP.
            StartTests.Wait(() => Dev.List().All(l => l.Contains(" open")));
            Assert.All(Dev.List(), l => Assert.Contains(" open", l));
            C<Button>("BtnHF").PerformClick();
            StartTests.Wait(() => Dev.List().All(l => l.Contains(" shut")));
            Assert.All(Dev.List(), l => Assert.Contains(" shut", l));
            // Exactly two operations are logged, in ID order: OpItems 0, then 15.
            Assert.Equal("0|15", Field("select group_concat(OpItems,'|') from (select OpItems from OperateLog order by ID)"));
        }

        [Fact]
        public void DeviceList_OpenCheckingShowsNewDevice_ButtonResetOnOtherTab_AllOnTheWindowThread()
        {
            AddDevice(1, 50100);
            ShowMain();
            C<Button>("BtnMnu1").PerformClick();
            DataGridView Grid = C<DataGridView>("GridDevices");
            Button Btn = C<Button>("BtnCheckOpen");
            // Both handlers count events raised off this thread. The final assert requires that
            // grid rows and button text change only on the UI thread.
            int Ui = System.Threading.Thread.CurrentThread.ManagedThreadId, Other = 0;
            Grid.RowsAdded += delegate { if (System.Threading.Thread.CurrentThread.ManagedThreadId != Ui) Other++; };
            Btn.TextChanged += delegate { if (System.Threading.Thread.CurrentThread.ManagedThreadId != Ui) Other++; };
            Btn.PerformClick();
            AddDevice(3, 0);        //检测中加入的设备由刷新线程显示
            StartTests.Wait(() => Grid.RowCount == 2);
            C<TabControl>("MainTab1").SelectedIndex = 1;      //换页停止检测, 检测线程结束时按钮复原
            StartTests.Wait(() => Btn.Text == clsmain.SysInfo[304]);
            Assert.Equal(clsmain.SysInfo[304], Btn.Text);
            Assert.Equal(0, Other);
        }

        [Fact]
        public void UdpSearch_ModifiedControllerResetFromItsRow()
        {
            ShowMain();
            DataGridView Grid = UdpSearch(Main);
            Assert.Equal(2, Grid.RowCount);
            // The row is found by port 50100, so the test does not depend on the order of search
            // results.
            int Row = ClsDeviceTB.UDPSHTB.Rows.IndexOf(ClsDeviceTB.UDPSHTB.Select("端口=50100")[0]);
            foreach (string Col in new[] { "UDP_ColModiy", "UDP_ColReset" })        //图标, 不是红叉
                Assert.Same(((DataGridViewImageColumn)Grid.Columns[Col]).Image, Grid.Rows[Row].Cells[Col].Value);

            // The first attempt uses a port that is not a number. The delegate reads Port when it
            // runs, so setting it later changes what the second opening types.
            string Port = "5010x";
            Timer t = new Timer { Interval = 100 };
            t.Tick += delegate
            {
                foreach (FrmModifyUDPDev f in Application.OpenForms.OfType<FrmModifyUDPDev>().ToArray())
                {
                    TextBox ID = PeopleTests.Get<TextBox>(f, "TxtID");
                    // A form whose TxtID is still empty is not filled yet, so it is left for a
                    // later tick.
                    if (ID.Text == "") continue;
                    t.Stop();
                    ID.Text = "7";
                    PeopleTests.Get<TextBox>(f, "TxtPort").Text = Port;
                    PeopleTests.Get<Button>(f, "BtnOk").PerformClick();
                    if (f.Visible) f.Close();       //端口不对: 没有修改, 关闭
                }
            };
            using (t)
            {
                t.Start();
                PeopleTests.Call(Main, "DGUDPFind_CellContentClick", Grid, new DataGridViewCellEventArgs(Grid.Columns["UDP_ColModiy"].Index, Row));
                // After the rejected port, the search row still shows device ID 1.
                Assert.Equal("1", ClsDeviceTB.UDPSHTB.Rows[Row]["设备ID"].ToString());      //行不变
                Port = "50105";
                // The timer was stopped by the first answer and is started again for the second
                // form.
                t.Start();
                PeopleTests.Answer(DialogResult.Yes, () =>
                {
                    PeopleTests.Call(Main, "DGUDPFind_CellContentClick", Grid, new DataGridViewCellEventArgs(Grid.Columns["UDP_ColModiy"].Index, Row));
                    StartTests.Wait(() => Dev.List()[0].Contains("50105 region 1 ID 7"));
                    Assert.Contains("50105 region 1 ID 7", Dev.List()[0]);
                    PeopleTests.Call(Main, "DGUDPFind_CellContentClick", Grid, new DataGridViewCellEventArgs(Grid.Columns["UDP_ColReset"].Index, Row));
                });
            }
            // The trailing space keeps ID 1 from matching a longer ID such as 10.
            StartTests.Wait(() => Dev.List()[0].Contains("50100 region 1 ID 1 "));
            Assert.Contains("50100 region 1 ID 1 ", Dev.List()[0]);
        }

        /// <summary>系统通讯页: 在替身的 UDP 端口搜索设备, 返回结果表格</summary>
        private static DataGridView UdpSearch(FrmMain Main)
        {
            StartTests.Find<Button>(Main, "BtnMnu5").PerformClick();
            StartTests.Find<TabControl>(Main, "MainTab5").SelectedIndex = 1;
            StartTests.Find<TextBox>(Main, "TxtGBIP").Text = "127.0.0.1";
            StartTests.Find<TextBox>(Main, "TxtGBPort").Text = "50102";
            StartTests.Find<Button>(Main, "BtnUDPFind").PerformClick();
            return StartTests.Find<DataGridView>(Main, "DGUDPFind");
        }

        /// <summary>子进程: 登录, 搜索设备, 关闭主窗口</summary>
        public static void SearchAndClose(string DBFile, string TrialFile)
        {
            ClsDataBase.DBFile = DBFile;
            ClsSoftLisence.TrialFile = TrialFile;
            FrmMain Main = StartTests.LoginAndShowMain();
            Console.WriteLine("found " + UdpSearch(Main).RowCount);
            Main.Close();
        }

        [Fact]
        public void UdpSearch_ThenMainWindowClosed_ProcessEnds()
        {
            //csharp.exe 复制到测试目录: 子进程的 Application.StartupPath (Key.dat) 与依赖都在这里
            string Dir = AppDomain.CurrentDomain.BaseDirectory;
            string Csharp = Path.Combine(Dir, "csharp.exe");
            File.Copy(Path.Combine(Path.GetDirectoryName(typeof(object).Assembly.Location), "csharp.exe"), Csharp, true);
            // The child loads Lift.exe and the test assembly from Dir. Paths are passed as C#
            // string literals with escaped quotes.
            ProcessStartInfo Psi = new ProcessStartInfo("mono", "\"" + Csharp + "\" -r:Lift.exe -r:Lift.Tests.dll -e \"Lift.Tests.NetTests.SearchAndClose(\\\""
                + ClsDataBase.DBFile + "\\\", \\\"" + ClsSoftLisence.TrialFile + "\\\");\"") { UseShellExecute = false, WorkingDirectory = Dir, RedirectStandardOutput = true };
            using (Process P = Process.Start(Psi))
            {
                // The temporary csharp.exe and Key.dat are removed before the asserts, so they go
                // even when an assert fails.
                bool Ended = P.WaitForExit(20000);
                if (!Ended) P.Kill();
                File.Delete(Csharp);
                File.Delete(Path.Combine(Dir, "Key.dat"));     //子进程写的默认设置
                Assert.Contains("found 2", P.StandardOutput.ReadToEnd());
                Assert.True(Ended);
            }
        }

        [Fact]
        public void RecordsPage_ReadRecordsFromDevicesOfPickedRegion()
        {
            AddDevice(1, 50100);
            ShowMain();
            Dev.Send("swipe 1 1234567890");
            // Waiting for the controller's reply ensures the swipe record exists before records
            // are read.
            Dev.Wait("controller 1: IOType");
            C<Button>("BtnMnu4").PerformClick();
            Timer t = new Timer { Interval = 100 };
            t.Tick += delegate
            {
                foreach (FrmSelDevices f in Application.OpenForms.OfType<FrmSelDevices>().Where(f => f.Visible).ToArray())
                {
                    t.Stop();
                    // The selector is set to region 1, so it reads the devices added there.
                    PeopleTests.Get<ComboBox>(f, "CmbRegion").Text = "1";        //区域 1 (设置中为 0)
                    PeopleTests.Get<CheckBox>(f, "CkAll").Checked = true;
                    PeopleTests.Get<Button>(f, "BtnRead").PerformClick();
                    f.Close();
                }
            };
            using (t)
            {
                t.Start();
                PeopleTests.Answer(DialogResult.OK, () => Menu("RbIO4").PerformClick());
            }
            Assert.Equal("1234567890|1", Field("select CardID||'|'||DevID from InOutRecords"));
            string Xls = Path.Combine(Path.GetTempPath(), "lift_io_" + Guid.NewGuid().ToString("N") + ".xls");
            using (ExcelTests.AnswerFileDialog(Xls))
                Menu("RbIO2").PerformClick();       //导出, 再导入同一数据库: 已有的跳过
            using (ExcelTests.AnswerFileDialog(Xls))
                Menu("RbIO1").PerformClick();
            File.Delete(Xls);
            // Importing the exported file into the same database still leaves a single record.
            Assert.Equal("1", Field("select count(*) from InOutRecords"));

            Dev.Send("fire 1");     //读完记录后同一控制器的报警
            StartTests.Wait(() => Field("select count(*) from AlarmLog") == "1");
            Assert.Equal("1", Field("select count(*) from AlarmLog"));
        }

        [Fact]
        public void DeviceList_ExportedOneDeletedImported_AsBefore()
        {
            AddDevice(1, 50100);
            AddDevice(2, 50101);
            AddDevice(3, 0);
            ShowMain();
            C<Button>("BtnMnu1").PerformClick();
            // Region, ID, CommType, IP and port of every device, in ID order, are joined into one
            // string. This gives a fingerprint to compare before and after.
            string Devices = "select group_concat(RegionCode||','||ID||','||CommType||','||IPAddress||','||PortNo,';') from (select * from Devices order by ID)";
            string Before = Field(Devices);
            string Xls = Path.Combine(Path.GetTempPath(), "lift_dev_" + Guid.NewGuid().ToString("N") + ".xls");
            DataGridView Grid = C<DataGridView>("GridDevices");
            using (ExcelTests.AnswerFileDialog(Xls))
                Menu("RbDevices3").PerformClick();
            Grid.ClearSelection();
            Grid.Rows[1].Selected = true;
            // The selected row is deleted with Yes, leaving two devices. The import below must
            // restore the same fingerprint.
            PeopleTests.Answer(DialogResult.Yes, () => Menu("RbDevices1").PerformClick());
            Assert.Equal("2", Field("select count(*) from Devices"));
            using (ExcelTests.AnswerFileDialog(Xls))
                PeopleTests.Answer(DialogResult.OK, () => Menu("RbDevices2").PerformClick());
            File.Delete(Xls);
            Assert.Equal(Before, Field(Devices));
        }

        [Fact]
        public void StaffPage_CardBlacklistedOnControllerThenTakenOff()
        {
            AddDevice(1, 50100);
            DataTable t = new DataTable();
            string Rep = "";
            ClsUser U = new ClsUser { UserName = "张三" };
            Assert.Equal("", U.AddNew(null, ref t, ref Rep));
            // The card has device 1 and region 1, so the blacklist is sent to controller 1.
            Assert.Equal("", new ClsCard { UserID = U.ID, CardID = "0000004660", Devices1 = "1", RegionCode1 = 1 }.AddNew(null, ref t));
            ShowMain();
            C<Button>("btnUserSearch0").PerformClick();
            DataGridView Staff = C<DataGridView>("GridUserInfo0");
            Assert.Equal("0000004660", Staff.Rows[0].Cells[7].FormattedValue);     //表格显示出卡号
            Staff.Rows[0].Selected = true;
            Menu("RbMnuUserInfo3").PerformClick();        //添加到黑名单
            // The short number 4660 is the stored card 0000004660. IOType 4 is the reply expected
            // while the card is blacklisted.
            Dev.Send("swipe 1 4660");
            Assert.Equal("controller 1: IOType 4", Dev.Wait("controller 1: IOType"));

            C<TabControl>("MainTab3").SelectedIndex = 2;        //门禁黑名单
            DataGridView Black = C<DataGridView>("GridUserInfo1");
            Assert.Equal("0000004660", Black.Rows[0].Cells[7].FormattedValue);
            Black.Rows[0].Selected = true;
            Menu("RbMnuUserInfo4").PerformClick();        //取消黑名单
            Dev.Send("swipe 1 4660");
            // After taking the card off the list, the swipe must no longer give IOType 4, and the
            // row's Blacklist must be 0.
            Assert.NotEqual("controller 1: IOType 4", Dev.Wait("controller 1: IOType"));
            Assert.Equal("0", Field("select Blacklist from Cards"));
        }
    }
}
