using System;
using System.IO;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Lift.Tests
{
    /// <summary>每个测试类用一个新的空数据库文件</summary>
    public abstract class TestDB : IDisposable
    {
        protected TestDB()
        {
            clsmain.IniSysInfo();
            ClsDataBase.CloseDataBase();
            ClsDataBase.DBFile = Path.Combine(Path.GetTempPath(), "lift_test_" + Guid.NewGuid().ToString("N") + ".db");
        }

        /// <summary>查询结果第一行第一列</summary>
        protected static string Field(string Sql)
        {
            string Err = "";
            return ClsDataBase.LoadData(null, Sql, 0, ref Err).Rows[0][0].ToString();
        }

        public void Dispose()
        {
            GC.Collect();       //Mono: libgdiplus 的字体由终结器线程释放, 与界面线程同时用 fontconfig 会破坏堆; 在测试之间释放
            GC.WaitForPendingFinalizers();
            ClsDataBase.CloseDataBase();
            File.Delete(ClsDataBase.DBFile);
        }
    }
}
