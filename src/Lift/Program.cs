/*
 * Starts the application. IniSystem loads settings, falling back to defaults, loads the language
 * text and checks the database. A loop then shows the login dialog and runs the main form. If the
 * main form closes with clsmain.ChangeUser set, the loop returns to a fresh login. Cancelling the
 * login, or closing without that flag, ends the program.
 */
using System;
using System.Windows.Forms;

namespace Lift
{
    static class Program
    {
        /// <summary>
        /// 程序入口: 读设置、语言、打开数据库, 登录后运行主窗口; 切换用户时重新登录
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            if (!IniSystem())
                return;
            do
            {
                // The flag is reset on each pass, so only a request made during this main-form
                // session repeats the loop.
                clsmain.ChangeUser = false;
                using (FrmLogin Login = new FrmLogin())
                    if (Login.ShowDialog() != DialogResult.OK)
                        break;
                // Application.Run blocks until FrmMain closes.
                Application.Run(new FrmMain());
            } while (clsmain.ChangeUser);
        }

        /// <summary>
        /// 读设置(Key.dat 不存在或损坏时写入默认设置), 载入语言, 打开数据库
        /// </summary>
        internal static bool IniSystem()
        {
            // Any nonzero result from ReadDAT counts as a failure. The defaults are written back
            // so the next start can read them.
            if (clsmain.ReadDAT() != 0)
            {
                clsmain.MySet = DefaultSet();
                clsmain.WriteDAT();
            }
            clsmain.IniSysInfo();
            string err = "";
            // The count query only tests the connection. Its result is discarded and only err is
            // checked, and a failure ends Main before login.
            ClsDataBase.LoadData(null, "select count(*) from SysUsers", 0, ref err);
            if (err != "")
            {
                MessageBox.Show(clsmain.SysInfo[64] + err, clsmain.SysInfo[0], MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            return true;
        }

        /// <summary>
        /// 默认设置: 发卡器 COM1, 联网串口 COM2, 9600; 启用 RS485 与 TCP/IP; UDP 搜索 127.0.0.1:50002
        /// </summary>
        private static clsmain.Appset DefaultSet()
        {
            clsmain.Appset S = new clsmain.Appset();
            // Every string field is set to empty rather than left null.
            S.AdminPSW = S.IPAdress = S.SQLAdress = S.SQLUser = S.SQLPasswords = S.BakPath = "";
            S.SysCheckDate1 = S.SysCheckDate2 = S.LastLoginUser = S.CmpName = S.sReverse4 = S.sReverse5 = S.sReverse6 = "";
            S.PortNo = new byte[] { 1, 2, 0, 0, 0, 0 };
            S.ComSpeed = new int[] { 9600, 9600, 9600, 9600, 9600, 9600 };
            // Every array is allocated, each with six slots except TempPrice with ten, so code
            // that indexes them finds them present.
            S.ParityType = new int[6];
            S.ComPortEnable = new bool[] { true, false, false, true, false, false };
            S.TempPrice = new float[10];
            S.SpanEanbe = new bool[6];
            S.SpanStart = new double[6];
            S.SpanEnd = new double[6];
            S.bReverse = new bool[6];
            S.fReverse = new float[6];
            S.iReverse = new int[6];
            S.Delay1 = S.Delay2 = 1;
            S.GbIPAdress = "127.0.0.1";
            S.GbPort = "50002";
            return S;
        }
    }
}
