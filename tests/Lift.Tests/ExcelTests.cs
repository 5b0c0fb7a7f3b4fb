using System;
using System.Data;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace Lift.Tests
{
    public class ExcelTests : TestDB
    {
        private readonly string Xls = Path.Combine(Path.GetTempPath(), "lift_test_" + Guid.NewGuid().ToString("N") + ".xls");

        /// <summary>打开或保存文件对话框出现后,填入文件名并按确定(Mono 的 FileDialog 窗体)</summary>
        internal static Timer AnswerFileDialog(string file)
        {
            Timer t = new Timer { Interval = 100 };
            t.Tick += delegate
            {
                foreach (Form f in Application.OpenForms)
                {
                    FieldInfo owner = f.GetType().GetField("owner", BindingFlags.NonPublic | BindingFlags.Instance);
                    FileDialog dlg = owner == null ? null : owner.GetValue(f) as FileDialog;
                    if (dlg == null || !f.Visible) continue;
                    t.Stop();
                    ((ComboBox)typeof(FileDialog).GetField("fileNameComboBox", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(dlg)).Text = file;
                    ((Button)typeof(FileDialog).GetField("openSaveButton", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(dlg)).PerformClick();
                    return;
                }
            };
            t.Start();
            return t;
        }

        private void NewDataBase()
        {
            ClsDataBase.CloseDataBase();
            File.Delete(ClsDataBase.DBFile);
        }

        [Fact]
        public void Departments_ExportedThenImported()
        {
            DataTable tb = new DataTable();
            foreach (string k in new[] { "总部", "总部\\财务部", "A座" })
                new ClsBuilds { KeyValue = k }.AddNew(null, ref tb);
            using (AnswerFileDialog(Xls))
                Assert.True(ClsBuildsTB.ExportExcel(null, ClsBuildsTB.LoadAllData(null)));
            Assert.True(File.Exists(Xls));

            NewDataBase();
            ClsBuildsTB.LoadAllData(null);
            using (AnswerFileDialog(Xls))
                Assert.True(ClsBuildsTB.ImportDT(null));
            DataTable back = ClsBuildsTB.LoadAllData(null);
            Assert.Equal(new[] { "A座", "总部", "总部\\财务部" }, new[] { back.Rows[0][0], back.Rows[1][0], back.Rows[2][0] });
            File.Delete(Xls);
        }
    }
}
