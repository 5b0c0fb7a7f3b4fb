using System;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace Lift.Tests
{
    /// <summary>人员、黑名单、管理员和操作日志</summary>
    public class PeopleTests : TestDB
    {
        /// <summary>act 运行中出现的消息框以 r 回答</summary>
        internal static void Answer(DialogResult r, Action act)
        {
            // This is a WinForms timer, so Tick runs on the UI thread. The modal box's own message
            // loop keeps pumping messages, so Tick still fires while act is blocked inside the box
            // and can answer it within about 100 ms.
            Timer t = new Timer { Interval = 100 };
            t.Tick += delegate
            {
                // The open forms are copied to an array first, because setting DialogResult closes
                // a modal box and changes OpenForms while it is being enumerated. Every box of
                // that type gets the same answer r, on every tick, until act returns.
                foreach (Form f in Application.OpenForms.Cast<Form>().ToArray())
                    if (f.GetType().Name == "MessageBoxForm")
                        f.DialogResult = r;
            };
            t.Start();
            // The timer is disposed even if act throws, so no later tick can answer a box that
            // belongs to another test.
            try { act(); }
            finally { t.Dispose(); }
        }

        /// <summary>
        /// GetField returns null for an unknown name, so a misspelt field fails here with a
        /// NullReferenceException. A field of the wrong type fails the cast instead.
        /// </summary>
        internal static T Get<T>(object o, string name)
        {
            return (T)o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);
        }

        /// <summary>
        /// The args must match the private method's parameters, for example (null, EventArgs.Empty)
        /// for a click handler. An exception thrown inside the method comes back wrapped in a
        /// TargetInvocationException.
        /// </summary>
        internal static void Call(object o, string name, params object[] args)
        {
            o.GetType().GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(o, args);
        }

        /// <summary>选中第 row 行的表格(删除等操作取 SelectedRows)</summary>
        internal static DataGridView Grid(int rows, int row)
        {
            // With AllowUserToAddRows off, no placeholder row is appended, so Grid(2, 1) has
            // exactly two rows. A column must exist before RowCount can be set.
            DataGridView g = new DataGridView { AllowUserToAddRows = false };
            g.Columns.Add("c", "c");
            g.RowCount = rows;
            // The grid lives on a shown form of its own, which is not closed here.
            new Form { Controls = { g } }.Show();
            // A shown grid may already select its first cell. Clearing first leaves only the
            // requested row in SelectedRows.
            g.ClearSelection();
            g.Rows[row].Selected = true;
            return g;
        }

        /// <summary>在职工窗口中添加一名带门禁卡的职工</summary>
        static void AddStaff(string name, string company, string card)
        {
            // This stays null unless the form raises Notify after a successful save.
            DataTable back = null;
            // Loads page 0, so ClsUserTB.UserInfoShowTB[0] holds the current staff list before the
            // form gets it by reference.
            Find("", "", 0);    //职工页已载入
            using (FrmUser f = new FrmUser(new ClsUser(), ref ClsUserTB.UserInfoShowTB[0], 0))
            {
                f.Notify += (tb, i) => back = tb;
                f.Show();
                f.Controls.Find("TxtName", true)[0].Text = name;
                f.Controls.Find("TxtCompany", true)[0].Text = company;
                f.Controls.Find("TxtCardID", true)[0].Text = card;
                // Device lists are kept as pipe-separated numbers, the same format as the Devices1
                // values checked in AccessTests.
                f.Controls.Find("TxtDev1", true)[0].Text = "1|2";
                ((Button)f.Controls.Find("BtnAddCard", true)[0]).PerformClick();
                ((Button)f.Controls.Find("BtnOk", true)[0]).PerformClick();
            }
            // If Notify never fired, back is still null and this line throws, which fails the
            // test. Otherwise the returned table must hold the new person with the entered card.
            Assert.Equal(card, back.Select("UserName='" + name + "'")[0]["CardID"]);
        }

        /// <summary>
        /// Reloads one page with a keyword (info) and a department filter (company), then returns
        /// every row of that page. As these tests use it, page 0 is the staff list and page 1 the
        /// blacklist.
        /// </summary>
        static DataRow[] Find(string info, string company, byte page)
        {
            ClsUserTB.LoadUserWithCardComb(null, info, company, page);
            return ClsUserTB.UserInfoShowTB[page].Select();
        }

        [Fact]
        public void Staff_WithDoorCard_FoundByNameCardAndDepartment()
        {
            AddStaff("张三", "总部\\财务部", "0001234567");
            AddStaff("李四", "总部\\人事部", "0007654321");
            Assert.Equal("0001234567", Find("张三", "", 0).Single()["CardID"]);
            Assert.Equal("张三", Find("0001234567", "", 0).Single()["UserName"]);
            // The department filter "人事部" matches the stored path "总部\人事部", so a part of the path
            // is enough.
            Assert.Equal("李四", Find("", "人事部", 0).Single()["UserName"]);
            Assert.Empty(Find("张三", "人事部", 0));    //关键字和机构都要满足
            // LoadCardWithUser must also find nothing for a keyword and department that belong to
            // different people.
            Assert.Empty(ClsUserTB.LoadCardWithUser(null, "张三", "人事部", 0).Rows);
        }

        [Fact]
        public void NewStaff_RefusedAsDuplicate_CorrectedAndAdded()
        {
            // Both records leave the phone empty, so the second save below repeats name and phone.
            AddStaff("张三", "总部", "0001234567");
            DataTable back = null;
            using (FrmUser f = new FrmUser(new ClsUser(), ref ClsUserTB.UserInfoShowTB[0], 0))
            {
                f.Notify += (tb, i) => back = tb;
                f.Show();
                Button Ok = (Button)f.Controls.Find("BtnOk", true)[0];
                f.Controls.Find("TxtName", true)[0].Text = "张三";     //同名同电话
                Ok.PerformClick();
                // The refused save raises no Notify, and the window stays open so the name can be
                // changed and saved again.
                Assert.Null(back);
                f.Controls.Find("TxtName", true)[0].Text = "李四";
                Ok.PerformClick();
            }
            // Ordinal sorting fixes the order of the two Chinese names regardless of culture
            // collation.
            Assert.Equal(new[] { "张三", "李四" }, Find("", "", 0).Select(r => r["UserName"].ToString()).OrderBy(n => n, StringComparer.Ordinal));
        }

        [Fact]
        public void NewStaff_DataBaseUnreachable_ErrorReturned()
        {
            string File0 = ClsDataBase.DBFile, rep = "";
            DataTable t = new DataTable();
            // The database path cannot exist. AddNew runs on a worker task, so a hang shows up as
            // Ended being false after 10 s instead of blocking the test.
            ClsDataBase.DBFile = "/nonexistent/Lift.db";
            System.Threading.Tasks.Task<string> Add = System.Threading.Tasks.Task.Run(() => new ClsUser { UserName = "张三" }.AddNew(null, ref t, ref rep));
            bool Ended = Add.Wait(10000);
            // The connection is closed and the real path restored before any assertion, so a
            // failing assertion does not leave later tests on the bad path.
            ClsDataBase.CloseDataBase();
            ClsDataBase.DBFile = File0;
            Assert.True(Ended);
            // A non-empty string returned from AddNew is the error text.
            Assert.NotEqual("", Add.Result);
        }

        [Fact]
        public void DeletingPerson_RemovesCards()
        {
            AddStaff("张三", "总部", "0001234567");
            Find("", "", 0);
            // The one selected row stands for the only staff row loaded on page 0. Answering Yes
            // confirms the delete.
            Answer(DialogResult.Yes, () => ClsUserTB.DelectSel(null, Grid(1, 0).SelectedRows, ref ClsUserTB.UserInfoShowTB[0]));
            string err = "";
            Assert.Empty(Find("", "", 0));
            // Deleting the person must also remove every row of the Cards table.
            Assert.Empty(ClsDataBase.LoadData(null, "select * from Cards", 0, ref err).Rows);
        }

        [Fact]
        public void DeletingPersonWithBlacklistedCard_LeavesThatCardOnTheBlacklistOnly()
        {
            AddStaff("张三", "总部", "0001234567");
            DataTable t = new DataTable();
            string id = Find("", "", 0).Single()["ID"].ToString();
            // A second card with Blacklist 4. AddNew returns an empty string on success.
            Assert.Equal("", new ClsCard { UserID = id, CardID = "0007654321", Devices1 = "1", Blacklist = 4 }.AddNew(null, ref t));
            Find("", "", 0);
            Answer(DialogResult.Yes, () => ClsUserTB.DelectSel(null, Grid(1, 0).SelectedRows, ref ClsUserTB.UserInfoShowTB[0]));
            Assert.Empty(Find("", "", 0));
            // Only the blacklisted card survives, and only on page 1. The person's ordinary card
            // 0001234567 is gone.
            Assert.Equal("0007654321", Find("", "", 1).Single()["CardID"]);
        }

        [Fact]
        public void DeletingSeveralPersons_LeavesTheirBlacklistedCardsOnTheBlacklist()
        {
            AddStaff("张三", "总部", "0001234567");
            AddStaff("李四", "总部", "0007654321");
            DataTable t = new DataTable();
            string id = Find("张三", "", 0).Single()["ID"].ToString();
            Assert.Equal("", new ClsCard { UserID = id, CardID = "0009999999", Devices1 = "1", Blacklist = 4 }.AddNew(null, ref t));
            Find("", "", 0);
            DataGridView g = Grid(2, 0);
            // Row 1 joins row 0 in the selection, so both people are deleted in one call.
            g.Rows[1].Selected = true;
            Answer(DialogResult.Yes, () => ClsUserTB.DelectSel(null, g.SelectedRows, ref ClsUserTB.UserInfoShowTB[0]));
            Assert.Empty(Find("", "", 0));
            Assert.Equal("0009999999", Find("", "", 1).Single()["CardID"]);
        }

        [Fact]
        public void RemovingCardOfPersonWithoutCards_RemovesThePerson()
        {
            DataTable t = new DataTable();
            string rep = "";
            new ClsUser { UserName = "张三" }.AddNew(null, ref t, ref rep);
            DataGridView g = Grid(1, 0);
            // Eight columns give the cell layout read here: cell 0 holds the person's ID and cell
            // 7 is the card column.
            g.ColumnCount = 8;
            g.Rows[0].Cells[0].Value = Find("", "", 0).Single()["ID"];
            g.Rows[0].Cells[7].Style.NullValue = "";       //没有卡号
            // Removing the card of a person who has no card must remove the person.
            Answer(DialogResult.Yes, () => ClsUserTB.DelectSelCard(null, g.SelectedRows, 0, ref ClsUserTB.UserInfoShowTB[0]));
            Assert.Empty(Find("", "", 0));
        }

        [Fact]
        public void DoorBlacklistedCard_OnBlacklistPageNotOnStaffPage()
        {
            AddStaff("张三", "总部", "0001234567");
            Find("", "", 1);
            clscom Com = ClsDeviceTB.ComPort;
            // Both port paths point to places that cannot exist, so the form works without a
            // reader. The saved port is put back afterwards.
            ClsDeviceTB.ComPort = new clscom("/nonexistent/COM1", 9600, 0, "/nonexistent/COM2");   //发卡器未接
            using (FrmBlacklist f = new FrmBlacklist(1, ClsUserTB.UserInfoShowTB[1]))
            {
                f.Show();
                Get<DataGridView>(f, "GridBlacklist0").Rows[0].Selected = true;
                // Adding a blacklist entry is driven through the private handlers in the same
                // order a user would trigger them.
                Call(f, "BtnAdd_Click", null, EventArgs.Empty);
                Call(f, "CheckCard", "0009999999");    //发卡器上刷过卡后设定黑名单
            }
            ClsDeviceTB.ComPort = Com;
            // The staff card moves to the blacklist page and leaves the staff page empty.
            Assert.Equal("0001234567", Find("", "", 1).Single()["CardID"]);
            Assert.Empty(Find("", "", 0));
            Assert.True(new ClsCard().UpdateBlacklist(null, 3, "0001234567", ref ClsUserTB.UserInfoShowTB[1]));    //加电梯黑名单: 表中同为新值
            Assert.Equal("3", ClsUserTB.UserInfoShowTB[1].Rows[0]["Blacklist"]);
        }

        [Fact]
        public void Administrators_AddedDuplicateRefusedDeleted()
        {
            // Alltable is loaded first because AddNewObj updates it by reference.
            ClsSysUserTB.Alltable = ClsSysUserTB.LoadAllData(null);
            Assert.True(ClsSysUserTB.AddNewObj(null, "admin", "1", "", 0, ref ClsSysUserTB.Alltable));
            Assert.True(ClsSysUserTB.AddNewObj(null, "op", "2", "", 2, ref ClsSysUserTB.Alltable));
            // A second "op" is refused even with another password and level, so the table keeps
            // two rows.
            Assert.False(ClsSysUserTB.AddNewObj(null, "op", "3", "", 1, ref ClsSysUserTB.Alltable));
            Assert.Equal(2, ClsSysUserTB.Alltable.Rows.Count);
            // Row 1 is the second administrator added, "op". Deleting it must leave only "admin"
            // in the stored table.
            Answer(DialogResult.Yes, () => ClsSysUserTB.DelectSel(null, Grid(2, 1).SelectedRows, 0, ref ClsSysUserTB.Alltable));
            Assert.Equal("admin", ClsSysUserTB.LoadAllData(null).Rows.Cast<DataRow>().Single()["UserName"]);
        }

        [Fact]
        public void OperationLog_FoundByTypeAndDate()
        {
            DataTable t = new DataTable();
            // Three entries are logged with different types. Only the first result is checked for
            // an empty string.
            Assert.Equal("", OperateLogTB.AddNewObj(null, (byte)OPLOG_TYPE.YkOpenDoor, "设备1", ref t));
            OperateLogTB.AddNewObj(null, (byte)OPLOG_TYPE.ReadDev, "设备2", ref t);
            OperateLogTB.AddNewObj(null, (byte)OPLOG_TYPE.Restore, "", ref t);
            using (FrmOpLog f = new FrmOpLog())
            {
                f.Show();
                ComboBox type = Get<ComboBox>(f, "CmbType");
                // The combo box lists each type one place after its enum value, so this index
                // selects the YkOpenDoor entry.
                type.SelectedIndex = (int)OPLOG_TYPE.YkOpenDoor + 1;
                Call(f, "BtnFind_Click", null, EventArgs.Empty);
                DataGridView g = Get<DataGridView>(f, "DgLog");
                Assert.Equal(1, g.RowCount);
                // In the log grid, cell 4 holds the entry's text and cell 3 the type name as the
                // combo box shows it.
                Assert.Equal("设备1", g.Rows[0].Cells[4].FormattedValue);
                Assert.Equal(type.Text, g.Rows[0].Cells[3].FormattedValue);
                type.SelectedIndex = (int)OPLOG_TYPE.Restore + 1;       //恢复通讯
                Call(f, "BtnFind_Click", null, EventArgs.Empty);
                Assert.Equal(1, g.RowCount);
                Assert.Equal(type.Text, g.Rows[0].Cells[3].FormattedValue);
                // With DTET set to yesterday, none of the entries logged today match any more.
                Get<DateTimePicker>(f, "DTET").Value = DateTime.Now.AddDays(-1);
                Call(f, "BtnFind_Click", null, EventArgs.Empty);
                Assert.Equal(0, g.RowCount);
            }
        }

        [Fact]
        public void Notice_AfterLogRowsDeleted_ClosesOnTimeWithItsWindowClosedAndTheScreenBusy()
        {
            DataTable t = new DataTable();
            OperateLogTB.AddNewObj(null, (byte)OPLOG_TYPE.ReadDev, "设备1", ref t);
            using (FrmOpLog f = new FrmOpLog())
            {
                f.Show();
                Call(f, "BtnFind_Click", null, EventArgs.Empty);
                Get<DataGridView>(f, "DgLog").Rows[0].Selected = true;
                // Deleting the selected log row is confirmed with Yes. The notice it opens
                // outlives FrmOpLog, which is disposed below.
                Answer(DialogResult.Yes, () => Call(f, "RbMnu0_Click", null, EventArgs.Empty));
            }
            // Last picks the most recently opened notice.
            FrmNotice n = Application.OpenForms.OfType<FrmNotice>().Last();     //"删除成功", 约 4 秒
            DateTime St = DateTime.Now;
            // The loop copies the program's own waiting style and also caps the wait at 8 s so a
            // notice that never closes cannot hang the test.
            while (!n.IsDisposed && (DateTime.Now - St).TotalSeconds < 8)      //程序的等待循环: Sleep + DoEvents
            {
                System.Threading.Thread.Sleep(100);
                Application.DoEvents();
            }
            Assert.True(n.IsDisposed);
            // The notice must be gone within 3 to 6 s of the wait starting, allowing for 100 ms
            // steps around its nominal time.
            Assert.InRange((DateTime.Now - St).TotalSeconds, 3, 6);
        }
    }

    /// <summary>TCP 门禁权限(FrmUserAccess 发送 HC 到替身控制器)</summary>
    public class AccessTests : TestDB, IClassFixture<StandIn>, IDisposable
    {
        private readonly StandIn Dev;

        public AccessTests(StandIn StandIn)
        {
            Dev = StandIn;
            // The device table is reloaded for each test, since every test adds its own
            // controllers.
            ClsDeviceTB.LoadAllData(null);
        }

        /// <summary>
        /// AccessTests lists IDisposable itself, so xUnit's call through the interface reaches this
        /// method. TCP links are closed before the base cleanup runs.
        /// </summary>
        public new void Dispose()
        {
            ClsDeviceTB.CloseAllTcpDev();
            base.Dispose();
        }

        [Fact]
        public void AccessRight_GrantedOnController_StoredWithCard()
        {
            ClsDevice D = new ClsDevice { ID = 2, RegionCode = 1, CommType = 1, Address = "一号楼", IPAddress = "127.0.0.1", PortNo = 50101 };
            Assert.True(ClsDeviceTB.AddNewObj(null, D, ref ClsDeviceTB.Alltable));
            DataRow[] Rows = ClsDeviceTB.Alltable.Select("PKid=" + D.PKid);
            // An empty string means the controller answered and is online.
            Assert.Equal("", ClsDeviceTB.DevicesCheckStatus(null, 0, ref Rows, ""));     //在线
            DataTable t = new DataTable();
            string rep = "";
            ClsUser U = new ClsUser { UserName = "张三" };
            Assert.Equal("", U.AddNew(null, ref t, ref rep));
            Assert.Equal("", new ClsCard { UserID = U.ID, CardID = "0001234567", Devices1 = "1", RegionCode1 = 1, EndDate1 = new DateTime(2030, 1, 2, 23, 59, 59) }.AddNew(null, ref t));
            using (FrmUserAccess f = new FrmUserAccess())
            {
                f.Show();
                PeopleTests.Get<DataGridView>(f, "LUser").Rows[0].Selected = true;
                PeopleTests.Call(f, "BtnAdd_Click", null, EventArgs.Empty);
                PeopleTests.Get<DataGridView>(f, "LDevices").Rows[0].Selected = true;
                PeopleTests.Call(f, "BtnAdd1_Click", null, EventArgs.Empty);
                // Enabling access is confirmed with OK. The button is passed as sender because the
                // handler receives it.
                PeopleTests.Answer(DialogResult.OK, () => PeopleTests.Call(f, "BtnEnabled_Click", PeopleTests.Get<Button>(f, "BtnEnabled"), EventArgs.Empty));
            }
            string err = "";
            // The stored device list grows from "1" to "1|2" once controller 2 accepts the card.
            Assert.Equal("1|2", ClsDataBase.LoadData(null, "select Devices1 from Cards", 0, ref err).Rows[0][0]);
            Dev.Send("list");
            Assert.Contains("cards 1,", Dev.Wait("127.0.0.1:50101"));
            Assert.Equal(new DateTime(2030, 1, 2, 23, 59, 59), ClsCardTB.GetObj(null, "0001234567").EndDate1);     //有效期至未勾选
        }

        /// <summary>区域 1 的控制器: 替身 2 (50101) 或无人监听的端口 (失败)</summary>
        static void AddDev(int ID, uint Port)
        {
            Assert.True(ClsDeviceTB.AddNewObj(null, new ClsDevice { ID = ID, RegionCode = 1, CommType = 1, Status = 1, IPAddress = "127.0.0.1", PortNo = Port }, ref ClsDeviceTB.Alltable));
        }

        static void AddCard(string Name, string Card, string Devs, int Region)
        {
            DataTable t = new DataTable();
            string rep = "";
            ClsUser U = new ClsUser { UserName = Name };
            Assert.Equal("", U.AddNew(null, ref t, ref rep));
            Assert.Equal("", new ClsCard { UserID = U.ID, CardID = Card, Devices1 = Devs, RegionCode1 = Region, EndDate1 = new DateTime(2030, 1, 2) }.AddNew(null, ref t));
        }

        static void Select(DataGridView g, int Row)
        {
            // Clearing first means only Row is passed on as selected.
            g.ClearSelection();
            g.Rows[Row].Selected = true;
        }

        [Fact]
        public void AccessRight_StoppedAtFailedController_GrantedPartStoredForNewRegion()
        {
            AddDev(2, 50101);
            AddDev(5, 50109);
            AddCard("张三", "0001234567", "1", 2);     //原权限属于区域 2
            using (FrmUserAccess f = new FrmUserAccess())
            {
                f.Show();
                Select(PeopleTests.Get<DataGridView>(f, "LUser"), 0);
                PeopleTests.Call(f, "BtnAdd_Click", null, EventArgs.Empty);
                for (int i = 0; i < 2; i++)     //先设备 2, 后设备 5
                {
                    // Row 0 is selected again on each pass, so both listed devices are added in
                    // list order.
                    Select(PeopleTests.Get<DataGridView>(f, "LDevices"), 0);
                    PeopleTests.Call(f, "BtnAdd1_Click", null, EventArgs.Empty);
                }
                // No is given to the prompt raised when controller 5 fails.
                PeopleTests.Answer(DialogResult.No, () => PeopleTests.Call(f, "BtnEnabled_Click", PeopleTests.Get<Button>(f, "BtnEnabled"), EventArgs.Empty));
            }
            // Only controller 2 is kept, and the region changes from 2 to 1: "2|1".
            Assert.Equal("2|1", Field("select Devices1 || '|' || RegionCode1 from Cards"));
        }

        [Fact]
        public void CopyAccess_OneControllerFailed_TargetNotSaved()
        {
            AddDev(5, 50109);
            AddDev(2, 50101);
            // The source card lists device 5 before device 2, so the failing controller is tried
            // first.
            AddCard("李四", "0007654321", "5|2", 1);  //源卡: 先设备 5 (失败), 后设备 2
            AddCard("张三", "0001234567", "1", 1);
            using (FrmCopyAccess f = new FrmCopyAccess())
            {
                f.Show();
                DataTable L = PeopleTests.Get<DataTable>(f, "LUserTB");
                // The grid row is found by the source card's index in LUserTB.
                Select(PeopleTests.Get<DataGridView>(f, "LUser"), L.Rows.IndexOf(L.Select("CardID='0007654321'")[0]));
                PeopleTests.Call(f, "BtnAdd_Click", null, EventArgs.Empty);
                Select(PeopleTests.Get<DataGridView>(f, "LUser"), 0);
                PeopleTests.Call(f, "BtnAdd1_Click", null, EventArgs.Empty);
                Select(PeopleTests.Get<DataGridView>(f, "RUser0"), 0);
                PeopleTests.Answer(DialogResult.Yes, () => PeopleTests.Call(f, "BtnOK_Click", PeopleTests.Get<Button>(f, "BtnOK"), EventArgs.Empty));
            }
            // Because one controller failed, the target card keeps its old list "1".
            Assert.Equal("1", Field("select Devices1 from Cards where CardID='0001234567'"));
        }
    }
}
