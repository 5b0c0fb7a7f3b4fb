/*
 * Checks the data layer against the test database: department rows through ClsBuilds, region codes
 * through ClsRegionCode and ClsRegionCodeTB, raw SQL through ModifyData and LoadData, and a backup
 * followed by a restore. A write counts as successful when it returns an empty string, and each
 * result is confirmed by reading the rows back. The date test builds #...# literals by
 * concatenating DateTime values, so their text follows the current culture, and it runs under two
 * cultures.
 */
using System;
using System.Data;
using System.Globalization;
using System.IO;
using System.Threading;
using Xunit;

namespace Lift.Tests
{
    public class DataBaseTests : TestDB
    {
        [Fact]
        public void Department_AddDuplicateRenameDelete()
        {
            DataTable tb = new DataTable();
            ClsBuilds b = new ClsBuilds { KeyValue = "总部\\财务部" };
            Assert.Equal("", b.AddNew(null, ref tb));
            Assert.NotEqual("", new ClsBuilds { KeyValue = "总部\\财务部" }.AddNew(null, ref tb));

            string err = "";
            // tb is reloaded from the database so that UpdateMe edits the saved row; row 0 should
            // then carry the new key, and the old key should be gone from the table.
            tb = ClsDataBase.LoadData(null, "select * from Builds", 0, ref err);
            Assert.Equal("", b.UpdateMe(null, ref tb, "总部\\人事部"));
            Assert.Equal("总部\\人事部", tb.Rows[0]["KeyValue"]);
            Assert.False(ClsDataBase.CheckExsit(null, "select * from Builds where KeyValue='总部\\财务部'", ref err));

            // KeyValue is set to the new name before DeleteMe; afterwards the table is expected to
            // be empty, with no error text.
            b.KeyValue = "总部\\人事部";
            Assert.Equal("", b.DeleteMe(null, ref tb));
            Assert.Equal(0, ClsDataBase.LoadData(null, "select * from Builds", 0, ref err).Rows.Count);
            Assert.Equal("", err);
        }

        [Fact]
        public void RegionCode_AddUpdateGetDelete()
        {
            DataTable tb = new DataTable();
            ClsRegionCode rc = new ClsRegionCode { RegionCode = 300, RegionName = "A座", Section = 2 };
            Assert.Equal("", rc.AddNew(ref tb));
            // Adding region code 300 a second time is expected to fail.
            Assert.NotEqual("", rc.AddNew(ref tb));
            rc.RegionName = "B座";
            rc.Section = 5;
            Assert.Equal("", rc.UpdateMe(ref tb));

            ClsRegionCode back = ClsRegionCodeTB.GetObj(null, 300);
            Assert.Equal("B座", back.RegionName);
            Assert.Equal(5, back.Section);

            Assert.Equal("", back.DeleteMe(ref tb));
            // After the delete, GetObj is expected to return an object with RegionCode -1 rather
            // than null, since its field is read directly.
            Assert.Equal(-1, ClsRegionCodeTB.GetObj(null, 300).RegionCode);
        }

        [Theory]
        [InlineData("zh-CN")]
        [InlineData("en-US")]
        public void JetDateLiterals_StoreAndFilterInCurrentCulture(string culture)
        {
            CultureInfo old = Thread.CurrentThread.CurrentCulture;
            Thread.CurrentThread.CurrentCulture = new CultureInfo(culture);
            try
            {
                // 9 March is used so that swapping day and month would give 3 September, a
                // different date. The filter runs from 9 March 00:00 to 11 March 00:00, which
                // takes d1 at 23:30 and leaves out d2 at 08:00 on the 11th, so one row matches.
                // Under en-US, d1 is written as 3/9/2026 11:30:00 PM.
                DateTime d1 = new DateTime(2026, 3, 9, 23, 30, 0), d2 = new DateTime(2026, 3, 11, 8, 0, 0);
                TimeSpan t = new TimeSpan(8, 0, 0);
                Assert.Equal("", ClsDataBase.ModifyData(null, "insert into Cards(UserID,CardID,EndDate1,InOutSTime1) values('u','0001',#" + d1 + "#,#" + t + "#)"));
                // This row has a '#' inside a quoted value and a space after the opening '#'; the
                // last query expects 'u#1' to come back unchanged.
                Assert.Equal("", ClsDataBase.ModifyData(null, "insert into Cards(UserID,CardID,EndDate1) values('u#1','0002',# " + d2 + "#)"));

                string err = "";
                DataTable tb = ClsDataBase.LoadData(null, "select CardID,EndDate1,InOutSTime1,UserID from Cards where EndDate1 between #"
                    + d1.Date + "# and #" + d1.Date.AddDays(2) + "# order by CardID", 0, ref err);
                Assert.Equal("", err);
                Assert.Equal(1, tb.Rows.Count);
                Assert.Equal(d1, (DateTime)tb.Rows[0]["EndDate1"]);
                // The time is compared through its text and TimeOfDay, so only the 08:00 part is
                // checked, whatever date is stored with it.
                Assert.Equal(t, DateTime.Parse(tb.Rows[0]["InOutSTime1"].ToString()).TimeOfDay);

                // Only d2 is later than d1 (d1 is equal, not greater), so the single match is the
                // 'u#1' row.
                tb = ClsDataBase.LoadData(null, "select UserID from Cards where EndDate1 > #" + d1 + "#", 0, ref err);
                Assert.Equal("u#1", tb.Rows[0][0]);
            }
            finally
            {
                // The culture is restored in finally so that later tests on this thread do not
                // inherit it.
                Thread.CurrentThread.CurrentCulture = old;
            }
        }

        [Fact]
        public void WrongStatement_ReturnsErrorText()
        {
            string err = "";
            DataTable tb = ClsDataBase.LoadData(null, "select * from NoSuchTable", 0, ref err);
            Assert.NotNull(tb);
            Assert.Equal(0, tb.Rows.Count);
            Assert.Contains("NoSuchTable", err);
            Assert.Contains("NoSuchTable", ClsDataBase.ModifyData(null, "delete from NoSuchTable"));
            Assert.Equal(1, ClsDataBase.GetNextID(null, "PKid", "Devices", ref err));
        }

        [Fact]
        public void Backup_ThenRestore_BringsOldRowsBack()
        {
            DataTable tb = new DataTable();
            new ClsBuilds { KeyValue = "一号楼" }.AddNew(null, ref tb);
            string bak = ClsDataBase.DBFile + ".bak";
            ClsDataBase.CloseDataBase();
            ClsDataBase.BackupDataBase(bak, null, false);
            new ClsBuilds { KeyValue = "二号楼" }.AddNew(null, ref tb);
            Assert.Equal("", ClsDataBase.ModifyData(null, "delete from Builds where KeyValue='一号楼'"));

            // The backup holds only 一号楼. After it, 二号楼 is added and 一号楼 is deleted, so a single
            // row 一号楼 after the restore shows that both later changes were undone.
            ClsDataBase.CloseDataBase();
            ClsDataBase.RestoreDataBase(bak, null, false);
            string err = "";
            DataTable back = ClsDataBase.LoadData(null, "select * from Builds", 0, ref err);
            Assert.Equal(1, back.Rows.Count);
            Assert.Equal("一号楼", back.Rows[0][0]);
            File.Delete(bak);
        }
    }
}
