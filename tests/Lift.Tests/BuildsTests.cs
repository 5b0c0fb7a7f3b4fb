/*
 * Exercises the department tree of ClsBuilds and ClsBuildsTB: the constructor saves five
 * backslash-separated paths, a TreeView is built from every saved row, and each test reads the
 * saved keys back to see what a tree operation changed. Renaming goes through ModifyNodes, which
 * opens an InputBox; Rename answers that box from a Forms timer that ticks while ModifyNodes is
 * still running. Keys turns any result table into a sorted array, so expected lists can be written
 * in a fixed order.
 */
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Lift.Tests
{
    public class BuildsTests : TestDB
    {
        /// <summary>
        /// xUnit makes a new instance for each test, so these five rows are added before every
        /// test. They give two roots: 总部, with 财务部 and 人事部 beneath it and 出纳组 under 财务部, and A座
        /// alone.
        /// </summary>
        public BuildsTests()
        {
            DataTable tb = new DataTable();
            foreach (string k in new[] { "总部", "总部\\财务部", "总部\\财务部\\出纳组", "总部\\人事部", "A座" })
                Assert.Equal("", new ClsBuilds { KeyValue = k }.AddNew(null, ref tb));
        }

        static TreeView Tree()
        {
            TreeView tv = new TreeView();
            ClsBuildsTB.ShowTrees(tv, ClsBuildsTB.LoadAllData(null));
            return tv;
        }

        static string[] Keys(DataTable tb)
        {
            // Reads column 0 of each row as text and sorts by char code, so the order depends on
            // neither the database nor the culture; A座 comes before 总部 because 'A' has the lower
            // code.
            return tb.Rows.Cast<DataRow>().Select(r => r[0].ToString()).OrderBy(k => k, System.StringComparer.Ordinal).ToArray();
        }

        /// <summary>右键"修改"节点 nd, 在输入框中填入 name</summary>
        static void Rename(TreeView tv, TreeNode nd, string name)
        {
            tv.SelectedNode = nd;
            Timer t = new Timer { Interval = 100 };
            // The tick runs on this thread while ModifyNodes shows the box. ToArray copies
            // OpenForms first because the click closes the box and changes that collection, and
            // Stop comes first so a later tick does not answer again.
            t.Tick += delegate
            {
                foreach (InputBox f in Application.OpenForms.OfType<InputBox>().Where(f => f.Visible).ToArray())
                {
                    t.Stop();
                    PeopleTests.Get<TextBox>(f, "TxtInput").Text = name;
                    PeopleTests.Get<Button>(f, "BtnOk").PerformClick();
                }
            };
            using (t)
            {
                t.Start();
                ClsBuildsTB.ModifyNodes(tv, null);
            }
        }

        [Fact]
        public void ShowTrees_NestsSavedDepartments()
        {
            TreeView tv = new TreeView();
            ClsBuildsTB.ShowTrees(tv, ClsBuildsTB.LoadAllData(null));
            Assert.Equal(2, tv.Nodes.Count);
            Assert.Equal(2, tv.Nodes["总部"].Nodes.Count);
            // FullPath joins node texts with the TreeView's default backslash separator, so it
            // matches the stored key.
            Assert.Equal("总部\\财务部\\出纳组", tv.Nodes["总部"].Nodes["财务部"].Nodes["出纳组"].FullPath);
            Assert.Empty(tv.Nodes["A座"].Nodes);
        }

        [Fact]
        public void FrmBuilds_ReturnsPathOfChosenNode()
        {
            // 对话框打开后: 选中"财务部", 点右键菜单的"确定"
            Timer t = new Timer { Interval = 100 };
            // ShowMe holds this thread until the dialog closes, so the dialog can only be answered
            // from inside this handler.
            t.Tick += delegate
            {
                foreach (Form f in Application.OpenForms)
                {
                    if (!(f is FrmBuilds) || !f.Visible) continue;
                    t.Stop();
                    TreeView tv = (TreeView)f.Controls.Find("TreeDepart", true)[0];
                    tv.SelectedNode = tv.Nodes["总部"].Nodes["财务部"];
                    tv.ContextMenuStrip.Items["MunOk"].PerformClick();
                    return;
                }
            };
            t.Start();
            Assert.Equal("总部\\财务部", FrmBuilds.ShowMe(null));
            t.Dispose();
        }

        [Fact]
        public void RenamingDepartment_ChildrenFollowSiblingsThatBeginTheSameStay()
        {
            DataTable tb = new DataTable();
            // 财务部二 begins with the same text as 财务部, so only keys whose next segment is exactly
            // 财务部 may move: 出纳组 follows to 总部\财务\出纳组, and 总部\财务部二 stays.
            Assert.Equal("", new ClsBuilds { KeyValue = "总部\\财务部二" }.AddNew(null, ref tb));
            TreeView tv = Tree();
            Rename(tv, tv.Nodes["总部"].Nodes["财务部"], "财务");     //只是已有名称的开头
            Assert.Equal(new[] { "A座", "总部", "总部\\人事部", "总部\\财务", "总部\\财务\\出纳组", "总部\\财务部二" }, Keys(ClsBuildsTB.LoadAllData(null)));
        }

        [Fact]
        public void RenamingToSiblingsName_RefusedAndNodeKeepsItsName()
        {
            TreeView tv = Tree();
            Rename(tv, tv.Nodes["总部"].Nodes["财务部"], "人事部");
            Assert.Equal("财务部", tv.Nodes["总部"].Nodes["财务部"].Text);
            Assert.Contains("总部\\财务部\\出纳组", Keys(ClsBuildsTB.LoadAllData(null)));
        }

        [Fact]
        public void NodeWithUnderscore_RenamedThenDeleted_SimilarNamesStayInDataBaseAndList()
        {
            // In SQL LIKE patterns '_' matches any one character, so a match built from A_座 would
            // also take AB座 and its child. These rows must survive both the rename and the delete.
            string[] Others = { "AB座", "AB座\\一楼", "AB楼", "AB楼\\一楼" };
            DataTable tb = new DataTable();
            foreach (string k in Others.Concat(new[] { "A_座" }))
                Assert.Equal("", new ClsBuilds { KeyValue = k }.AddNew(null, ref tb));
            TreeView tv = Tree();
            Rename(tv, tv.Nodes["A_座"], "A_楼");
            tv.SelectedNode = tv.Nodes["A_座"];     //节点的 Name 不变
            ClsBuildsTB.DeleteNodes(null, tv);
            string err = "";
            string[] Left = Keys(ClsDataBase.LoadData(null, "select KeyValue from Builds", 0, ref err));
            // Neither A_座 nor A_楼 is expected to remain, because the renamed row is deleted
            // through the node that still has the Name A_座.
            Assert.Equal(new[] { "A座", "总部", "总部\\人事部", "总部\\财务部", "总部\\财务部\\出纳组" }.Concat(Others).OrderBy(k => k, System.StringComparer.Ordinal), Left);
            Assert.Equal(Left, Keys(ClsBuildsTB.AllDTbuilds));     //导出、导入用的列表
        }
    }
}
