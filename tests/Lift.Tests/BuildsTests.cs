using System.Data;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Lift.Tests
{
    public class BuildsTests : TestDB
    {
        public BuildsTests()
        {
            DataTable tb = new DataTable();
            foreach (string k in new[] { "总部", "总部\\财务部", "总部\\财务部\\出纳组", "总部\\人事部", "A座" })
                Assert.Equal("", new ClsBuilds { KeyValue = k }.AddNew(null, ref tb));
        }

        [Fact]
        public void ShowTrees_NestsSavedDepartments()
        {
            TreeView tv = new TreeView();
            ClsBuildsTB.ShowTrees(tv, ClsBuildsTB.LoadAllData(null));
            Assert.Equal(2, tv.Nodes.Count);
            Assert.Equal(2, tv.Nodes["总部"].Nodes.Count);
            Assert.Equal("总部\\财务部\\出纳组", tv.Nodes["总部"].Nodes["财务部"].Nodes["出纳组"].FullPath);
            Assert.Empty(tv.Nodes["A座"].Nodes);
        }

        [Fact]
        public void FrmBuilds_ReturnsPathOfChosenNode()
        {
            // 对话框打开后: 选中"财务部", 点右键菜单的"确定"
            Timer t = new Timer { Interval = 100 };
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
            Assert.Equal("", new ClsBuilds { KeyValue = "总部\\财务部二" }.AddNew(null, ref tb));
            TreeView tv = new TreeView();
            ClsBuildsTB.ShowTrees(tv, ClsBuildsTB.LoadAllData(null));
            tv.SelectedNode = tv.Nodes["总部"].Nodes["财务部"];
            Timer t = new Timer { Interval = 100 };
            t.Tick += delegate
            {
                foreach (InputBox f in Application.OpenForms.OfType<InputBox>().Where(f => f.Visible).ToArray())
                {
                    t.Stop();
                    PeopleTests.Get<TextBox>(f, "TxtInput").Text = "财务";     //只是已有名称的开头
                    PeopleTests.Get<Button>(f, "BtnOk").PerformClick();
                }
            };
            using (t)
            {
                t.Start();
                ClsBuildsTB.ModifyNodes(tv, null);
            }
            Assert.Equal(new[] { "A座", "总部", "总部\\人事部", "总部\\财务", "总部\\财务\\出纳组", "总部\\财务部二" },
                ClsBuildsTB.LoadAllData(null).Rows.Cast<DataRow>().Select(r => r[0].ToString()).OrderBy(k => k, System.StringComparer.Ordinal));
        }
    }
}
