using System;
using System.IO;
using System.Windows.Forms;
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
            // Closed before DBFile changes, so the next open uses the new path.
            ClsDataBase.CloseDataBase();
            ClsDataBase.DBFile = Path.Combine(Path.GetTempPath(), "lift_test_" + Guid.NewGuid().ToString("N") + ".db");
        }

        /// <summary>查询结果第一行第一列</summary>
        protected static string Field(string Sql)
        {
            string Err = "";
            // Throws if the query returns no rows; Err is not checked.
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

    /// <summary>登录后的主窗口对 stubs/ 的设备替身: 新的设置、试用期记录和数据库, 替身串口上的 clscom</summary>
    public abstract class MainWindowTests : TestDB, IClassFixture<StandIn>, IDisposable
    {
        protected readonly StandIn Dev;
        private readonly string KeyFile = Path.Combine(Application.StartupPath, "Key.dat");
        protected FrmMain Main;

        protected MainWindowTests(StandIn StandIn)
        {
            Dev = StandIn;
            ClsSoftLisence.TrialFile = Path.Combine(Path.GetTempPath(), "lift_trial_" + Guid.NewGuid().ToString("N"));
            File.Delete(KeyFile);
            ClsDeviceTB.ComPort = Dev.Com;
            ClsDeviceTB.LoadAllData(null);
        }

        /// <summary>
        /// Because this class re-lists IDisposable, xUnit's Dispose call maps here, and this method
        /// calls the base Dispose itself.
        /// </summary>
        public new void Dispose()
        {
            if (Main != null) Main.Close();
            ClsDeviceTB.CloseAllTcpDev();
            ClsDeviceTB.ComPort = null;     //别的测试类用自己的替身
            // The database closes only after the window and TCP devices are closed.
            base.Dispose();
            File.Delete(KeyFile);
            File.Delete(ClsSoftLisence.TrialFile);
        }
    }
}
