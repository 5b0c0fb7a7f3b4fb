/*
 * Round-trips data through .xls files. Departments, a grid of records, and staff with their cards
 * are exported to a temporary file and read back, and two of the tests delete the database file
 * before importing. Export and import both open a modal file dialog, so each call is wrapped in
 * AnswerFileDialog. Its timer finds the dialog from inside the modal message loop, types the path
 * and presses the open/save button. The using block disposes the timer, which keeps it from
 * reaching a dialog in a later call. Each test deletes the files it wrote once its asserts pass.
 */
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
        /// <summary>
        /// A new GUID is drawn for every class instance, and xUnit builds one instance per test, so
        /// each test writes its own file.
        /// </summary>
        private readonly string Xls = Path.Combine(Path.GetTempPath(), "lift_test_" + Guid.NewGuid().ToString("N") + ".xls");

        /// <summary>打开或保存文件对话框出现后,填入文件名并按确定(Mono 的 FileDialog 窗体); 先关掉对话框弹出的提示</summary>
        internal static Timer AnswerFileDialog(string file)
        {
            // This is the Windows Forms timer, so Tick runs on the UI thread inside the modal
            // dialog's message loop. It polls every 100 ms until it has answered.
            Timer t = new Timer { Interval = 100 };
            t.Tick += delegate
            {
                foreach (Form f in Application.OpenForms)
                {
                    // A message box found first is closed with OK, and the tick ends there. The
                    // file dialog is then looked for again on a later tick.
                    if (f.GetType().Name == "MessageBoxForm")
                    {
                        f.DialogResult = DialogResult.OK;   //如: 上次的文件夹已不存在
                        return;
                    }
                    // A form is taken as the file dialog's window only when its private owner
                    // field holds a FileDialog. Other open forms, and hidden dialog windows, are
                    // skipped.
                    FieldInfo owner = f.GetType().GetField("owner", BindingFlags.NonPublic | BindingFlags.Instance);
                    FileDialog dlg = owner == null ? null : owner.GetValue(f) as FileDialog;
                    if (dlg == null || !f.Visible) continue;
                    // The timer stops before the click, because the click can end the modal loop.
                    // Stopping first means each timer answers exactly one dialog.
                    t.Stop();
                    ((ComboBox)typeof(FileDialog).GetField("fileNameComboBox", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(dlg)).Text = file;
                    ((Button)typeof(FileDialog).GetField("openSaveButton", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(dlg)).PerformClick();
                    return;
                }
            };
            t.Start();
            return t;
        }

        /// <summary>
        /// The database is closed before its file is deleted, so the file is not held open. Later
        /// calls then run without the rows written earlier.
        /// </summary>
        private void NewDataBase()
        {
            ClsDataBase.CloseDataBase();
            File.Delete(ClsDataBase.DBFile);
        }

        [Fact]
        public void Departments_ExportedThenImported()
        {
            DataTable tb = new DataTable();
            // One key holds a backslash between two names, so the separator must survive the
            // export and the import.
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
            // The rows come back sorted differently from how they were inserted, with A座 first.
            // The assertion pins that order.
            Assert.Equal(new[] { "A座", "总部", "总部\\财务部" }, new[] { back.Rows[0][0], back.Rows[1][0], back.Rows[2][0] });
            File.Delete(Xls);
        }

        [Fact]
        public void Grid_WithSameAndEmptyHeaders_ExportedThenReadFromUpperCaseName_CallersTableKept()
        {
            DataTable tb = new DataTable();
            foreach (string c in new[] { "A", "B", "C" })
                tb.Columns.Add(c);
            tb.Rows.Add("1", "2", "3");
            DataGridView dg = new DataGridView();
            // Two headers are the same and one is empty. On read-back, only the first header keeps
            // its text, and the other columns become F2 and F3, named by their position.
            foreach (string h in new[] { "时间", "时间", "" })
                dg.Columns.Add(new DataGridViewTextBoxColumn { HeaderText = h });
            using (AnswerFileDialog(Xls))
                Assert.True(ClsExImPort.SaveExcel(null, "Records", tb, false, false, dg));
            // Renaming to an upper-case extension checks that the import accepts .XLS as well as
            // .xls.
            string Upper = Path.ChangeExtension(Xls, ".XLS");
            File.Move(Xls, Upper);
            DataTable back;
            using (AnswerFileDialog(Upper))
                back = ClsExImPort.ImportExcel(null);
            Assert.Equal(new object[] { "时间", "F2", "F3", "1", "2", "3" },
                new object[] { back.Columns[0].ColumnName, back.Columns[1].ColumnName, back.Columns[2].ColumnName, back.Rows[0][0], back.Rows[0][1], back.Rows[0][2] });

            string Other = Path.ChangeExtension(Xls, ".2.xls");     //Mono 的文件对话框会把 Xls 补全为 Upper
            using (AnswerFileDialog(Other))
                Assert.True(ClsExImPort.SaveExcel(null, "Records", tb, true, true, null));      //不用表格, 跳过首尾列
            // Saving with both skip flags must leave the caller's DataTable with all three of its
            // columns.
            Assert.Equal(3, tb.Columns.Count);
            File.Delete(Upper);
            File.Delete(Other);
        }

        [Fact]
        public void Staff_WithCards_ExportedThenImportedIntoEmptyDataBase()
        {
            DataTable tb = new DataTable();
            string err = "";
            ClsUser u = new ClsUser { UserName = "张三", Sex = 1, Company = "总部\\财务部", Job = "会计", Tel = "13800000000" };
            Assert.Equal("", u.AddNew(null, ref tb, ref err));
            // The card fills both device and region sets, floors, an end date with seconds, a
            // start time and a count. The import must restore every one of these exactly.
            ClsCard c = new ClsCard { UserID = u.ID, CardID = "0001234567", Devices1 = "1|2", RegionCode1 = 300, Devices2 = "5", RegionCode2 = 400,
                Floors = "3|4", EndDate1 = new DateTime(2030, 1, 2, 3, 4, 5), InOutSTime1 = new TimeSpan(8, 0, 0), Times1 = 12 };
            Assert.Equal("", c.AddNew(null, ref tb));
            // The staff-with-card list is loaded before ExportExcel is called with the same
            // trailing 0.
            ClsUserTB.LoadUserWithCardComb(null, "", "", 0);
            using (AnswerFileDialog(Xls))
                ClsUserTB.ExportExcel(null, 0);

            NewDataBase();
            using (AnswerFileDialog(Xls))
                ClsUserTB.ImportDT(null, 0);
            // The card number is the only key used to find the imported holder. This shows the
            // user-to-card link survived the trip through the file.
            ClsUser back = ClsUserTB.GetObjByCard(null, "0001234567");
            Assert.Equal(new object[] { "张三", 1, "总部\\财务部", "会计", "13800000000" }, new object[] { back.UserName, back.Sex, back.Company, back.Job, back.Tel });
            ClsCard card = ClsCardTB.GetObj(null, "0001234567");
            Assert.Equal(new object[] { "1|2", 300, "5", 400, "3|4", new DateTime(2030, 1, 2, 3, 4, 5), new TimeSpan(8, 0, 0), 12 },
                new object[] { card.Devices1, card.RegionCode1, card.Devices2, card.RegionCode2, card.Floors, card.EndDate1, card.InOutSTime1, card.Times1 });
            File.Delete(Xls);
        }
    }
}
