using System;
using System.Data;
using System.Linq;
using System.Net.Sockets;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace Lift.Tests
{
    /// <summary>
    /// 控制器与发卡器, 通过 ClsDeviceTB、TCP_Client、TCP_Server、UDP_Server、clscom 对 stubs/ 的设备替身
    /// </summary>
    public class DeviceTests : TestDB, IClassFixture<StandIn>, IDisposable
    {
        private readonly StandIn Dev;

        public DeviceTests(StandIn StandIn)
        {
            Dev = StandIn;
            // The device table is reloaded for every test, since xUnit builds a new instance per
            // test while Dev stays shared.
            ClsDeviceTB.LoadAllData(null);
        }

        /// <summary>
        /// The class lists IDisposable itself, so the interface maps to this hiding method, which
        /// then calls TestDB's Dispose.
        /// </summary>
        public new void Dispose()
        {
            ClsDeviceTB.CloseAllTcpDev();     //程序先断开, 替身的端口可以马上再用
            base.Dispose();
        }

        private static ClsDevice AddDevice(int ID, byte CommType, uint Port)
        {
            // CommType 1 is the TCP case here and gets an IP and a port; other types get no
            // address. For TCP the method returns the entry that AddNewObj registered in
            // TCPDevices under Obj's new PKid, and the tests use that entry's TCPClient.
            ClsDevice Obj = new ClsDevice { ID = ID, RegionCode = 1, CommType = CommType, Address = "一号楼" };
            if (CommType == 1) { Obj.IPAddress = "127.0.0.1"; Obj.PortNo = Port; }
            Assert.True(ClsDeviceTB.AddNewObj(null, Obj, ref ClsDeviceTB.Alltable));
            return CommType == 1 ? ClsDeviceTB.TCPDevices[Obj.PKid] : Obj;
        }

        private static void WaitTCP()
        {
            while (ClsDeviceTB.CheckTCPDevBusy()) Thread.Sleep(100);
        }

        private static clscom Com()
        {
            // The port is created once, at 9600 baud on COM1, and kept in ClsDeviceTB.ComPort, so
            // later calls, ClsDeviceTB and the bus devices all use that same object.
            if (ClsDeviceTB.ComPort == null) ClsDeviceTB.ComPort = new clscom("COM1", 9600, 0, "COM2");
            return ClsDeviceTB.ComPort;
        }

        [Fact]
        public void TcpController_AddedAndFoundOnline()
        {
            ClsDevice D = AddDevice(1, 1, 50100);
            DataRow[] Rows = ClsDeviceTB.Alltable.Select("PKid=" + D.PKid);
            Assert.Equal("", ClsDeviceTB.DevicesCheckStatus(null, 0, ref Rows, ""));
            Assert.Equal("1", Field("select Status from Devices where PKid=" + D.PKid));
        }

        [Fact]
        public void TcpController_ParametersWrittenThenReadBack()
        {
            ClsDevice D = AddDevice(1, 1, 50100);
            // 300, 5 and 10 come back as region code, section and open delay. The Devices row must
            // hold region 300 at once, before the read, and the device clock must be within 10
            // seconds of now.
            ClsDeviceTB.WriteLinkDev(null, 1, 1, 300, 5, 10, 0, 3000);
            Assert.Equal("300", Field("select RegionCode from Devices where PKid=" + D.PKid));
            D.TCPClient.ReadDevice(D);
            WaitTCP();
            Assert.Equal(enumCmdResult.R_SUCCESS, D.TCPClient.STC_RESULT.RESULT);
            Assert.Equal(300, D.TCPClient.STC_RESULT.DevRegionCode);
            Assert.Equal(5, D.TCPClient.STC_RESULT.DevSection);
            Assert.Equal(10, D.TCPClient.STC_RESULT.DevOpenDelay);
            Assert.True(Math.Abs((clsmain.CDate(D.TCPClient.STC_RESULT.DevDate) - DateTime.Now).TotalSeconds) < 10);
        }

        [Fact]
        public void TcpController_DoorOpened()
        {
            ClsDevice D = AddDevice(2, 1, 50101);
            D.TCPClient.OpenDoor(D, 30);
            WaitTCP();
            Assert.Equal(enumCmdResult.R_SUCCESS, D.TCPClient.STC_RESULT.RESULT);
            DataRow[] Rows = ClsDeviceTB.Alltable.Select("PKid=" + D.PKid);
            ClsDeviceTB.DevicesCheckStatus(null, 1, ref Rows, "");
            Assert.Equal("1", Field("select OnOff from Devices where PKid=" + D.PKid));
        }

        [Fact]
        public void TcpController_ModifyFrameEndsAfterItsPayload()
        {
            ClsDevice D = AddDevice(1, 1, 50100);
            D.MACAdress = "005846010001";
            D.TCPClient.ModifyDevice(D);
            // Wait returns the frame that contains 0100001DB. The pattern needs the MAC set above
            // in the payload, then any two hex digits and <0D>, and $ allows nothing after them.
            Assert.Matches("<01>0100001DB0058460100017F000001C3B4<02>[0-9A-F]{2}<0D>$", Dev.Wait("0100001DB"));
        }

        [Fact]
        public void TcpServer_ReconnectedClientServed_ClosedClientReleased()
        {
            TCP_Server S = new TCP_Server();
            S.CreatServer("127.0.0.1", 50110);
            using (TcpClient A = new TcpClient("127.0.0.1", 50110))
            using (TcpClient B = new TcpClient("127.0.0.1", 50110))      //同一IP再次连接
            {
                B.GetStream().Write(new byte[] { 0x41 }, 0, 1);
                // Waits up to 5 seconds for the byte 0x41 sent on B, the second connection from
                // the same address, to arrive as RMessage "A".
                for (DateTime St = DateTime.Now; S.RMessage == "" && (DateTime.Now - St).TotalSeconds < 5; ) Thread.Sleep(50);
                Assert.Equal("A", S.RMessage);
                B.Client.Shutdown(SocketShutdown.Send);      //B 断开: 服务端也关闭这个连接
                // A read-ready poll with no bytes available means the server has closed its end; a
                // send to that address is then expected to fail.
                Assert.True(B.Client.Poll(5000000, SelectMode.SelectRead) && B.Available == 0);
                Assert.False(S.SendMessage("x", "127.0.0.1"));
            }
            bool Told = false;      //端口已被占用: 创建时提示
            using (System.Windows.Forms.Timer t = new System.Windows.Forms.Timer { Interval = 100 })
            {
                // Message boxes are found by type name and closed by setting DialogResult;
                // creating a second server on the same port is expected to show one.
                t.Tick += delegate { foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToArray()) { Told = true; f.DialogResult = DialogResult.OK; } };
                t.Start();
                new TCP_Server().CreatServer("127.0.0.1", 50110);
            }
            Assert.True(Told);
            S.Stop();
        }

        [Fact]
        public void TcpController_RecordsReadIntoInOutTable()
        {
            ClsDevice D = AddDevice(1, 1, 50100);
            Dev.Send("swipe 1 1234567890");
            Dev.Wait("controller 1: IOType 3");
            // One swipe gives one record, and a second read is expected to find none, so a record
            // is not read twice. The row is checked as CardID|DevID|IOType, joined with ||.
            Assert.Equal(1, clsInOutDoorTB.ReadRecords(ClsDeviceTB.Alltable, false));
            Assert.Equal(0, clsInOutDoorTB.ReadRecords(ClsDeviceTB.Alltable, false));
            Assert.Equal(enumCmdResult.R_SUCCESS_MEMORY, D.TCPClient.STC_RESULT.RESULT);
            Assert.Equal("1234567890|1|3", Field("select CardID||'|'||DevID||'|'||IOType from InOutRecords"));

            // Com runs before the bus device is added, so the port exists for device 3; this time
            // the table given to ReadRecords comes from LoadRegionDev.
            Com();
            AddDevice(3, 0, 0);      //RS485 总线设备
            Dev.Send("swipe 3 0000000042");
            Dev.Wait("controller 3: IOType 3");
            Assert.Equal(1, clsInOutDoorTB.ReadRecords(ClsDeviceTB.LoadRegionDev(null, -1, 0, -1, 0), false));
            Assert.Equal("0000000042|3|3", Field("select CardID||'|'||DevID||'|'||IOType from InOutRecords where DevID=3"));
        }

        [Fact]
        public void DeviceRows_EditRefusesTakenOrInvalidID_EnabledKeptAtClose_MenuUsable()
        {
            AddDevice(3, 0, 0);
            ClsDevice D = new ClsDevice { ID = 3, RegionCode = 2, Address = "二号楼" };
            // Device 3 in region 2 is accepted beside device 3 in region 1, so IDs are expected to
            // be unique only within a region. The two refused edits below leave the saved row at
            // 3|2.
            Assert.True(ClsDeviceTB.AddNewObj(null, D, ref ClsDeviceTB.Alltable));
            Assert.False(ClsDeviceTB.ModifyObj(null, D, ref ClsDeviceTB.Alltable, 3, 1, false));      //区域 1 已有设备 3
            Assert.False(ClsDeviceTB.ModifyObj(null, D, ref ClsDeviceTB.Alltable, 281, 2, false));    //设备号 1~280
            Assert.Equal("3|2", Field("select ID||'|'||RegionCode from Devices where PKid=" + D.PKid));
            ClsDeviceTB.ResetStatus(null);      //关闭程序时: 允许通行的设置留下
            Assert.Equal("1", Field("select Enabled from Devices where PKid=" + D.PKid));

            ToolStripMenuItem Edit = new ToolStripMenuItem { Tag = "0" };
            // With Tag "0" and an empty grid, the Edit item is expected to stay enabled.
            ClsDeviceTB.RBMnu_Click(Edit, EventArgs.Empty, new DataGridView(), 0, null);
            Assert.True(Edit.Enabled);
        }

        [Fact]
        public void UdpSearch_ListsTheControllers()
        {
            ClsDeviceTB.ClearUDPRetTB();
            ClsDeviceTB.UDPServer.GbIPAdress = "127.0.0.1";
            ClsDeviceTB.UDPServer.IPPort = 50102;
            for (int i = 0; i < 2; i++)      //第二次搜索也要收到
            {
                ClsDeviceTB.UDPServer.SearchDev();
                DateTime St = DateTime.Now;
                while (ClsDeviceTB.UDPSHTB.Rows.Count < 2 && (DateTime.Now - St).TotalSeconds < 3) Thread.Sleep(100);
                // ThStop ends this search, and the rows are cleared after the check, so the next
                // pass must fill UDPSHTB with new answers.
                ClsDeviceTB.UDPServer.ThStop = true;
                Assert.Equal(2, ClsDeviceTB.UDPSHTB.Select("IP地址='127.0.0.1' and (端口=50100 or 端口=50101)").Length);
                ClsDeviceTB.ClearUDPRetTB();
            }
        }

        [Fact]
        public void Issuer_CardAfterSysCheck_ReachesNotifyWithItsIndex()
        {
            int Index = -1;
            string Card = "";
            ManualResetEvent Got = new ManualResetEvent(false);
            clscom.NotifyEventHandler H = (i, c) => { Index = i; Card = c; Got.Set(); };
            // The handler is removed in finally because the port object is shared with later
            // tests.
            Com().Notify += H;
            try
            {
                Assert.True(Com().Isopen);
                // yyMMddHHmmss followed by the weekday as two digits, with Sunday as 00; Monday 9
                // March 2026 at 23:30:00 gives 26030923300001.
                string Dt = DateTime.Now.ToString("yyMMddHHmmss") + Convert.ToInt32(DateTime.Now.DayOfWeek).ToString("00");
                Assert.True(Com().SysCheck(1000, 1, 0, 0, 0, 1, 5, 1, Dt));
                Dev.Send("card 12345");
                Assert.True(Got.WaitOne(5000));
                Assert.Equal(1, Index);
                // Card 12345 is expected padded to ten digits and reported at index 1, the same
                // slot as CARDID[1].
                Assert.Equal("0000012345", Card);
                Assert.Equal(Card, Com().CARDID[1]);
            }
            finally { Com().Notify -= H; }
        }

        [Fact]
        public void BusController_Silent_EndsInTimeout()
        {
            Com();
            AddDevice(3, 0, 0);
            AddDevice(9, 0, 0);
            DataRow[] Rows = ClsDeviceTB.Alltable.Select("CommType=0", "ID");
            // Rows are sorted by ID. Only 9 is expected in the returned text, followed by 、, with
            // device 3 at Status 1 and device 9 at Status 0.
            Assert.Equal("9、", ClsDeviceTB.DevicesCheckStatus(null, 0, ref Rows, ""));
            Assert.Equal(4, ClsDeviceTB.ComPort.STC_RESULT.RESULT);
            Assert.Equal("1", Field("select Status from Devices where ID=3"));
            Assert.Equal("0", Field("select Status from Devices where ID=9"));
        }
    }
}
