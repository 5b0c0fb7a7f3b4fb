/*
 * Appends timestamped communication-trace lines to a per-day log file in the program folder, only
 * while logging is enabled in the settings. A lock serializes writers from different threads, and
 * write failures are ignored.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace Lift
{
    /// <summary>
    /// 通讯日志: 设置了 LogEnable 时写入程序目录下的 Lift_yyyyMMdd.log
    /// </summary>
    public class ClsLog
    {
        private static readonly object Locker = new object();

        /// <param name="Index">SysInfo[231..234]: RS485->: RS485<-: TCP/IP->: TCP/IP<-:</param>
        public static void Write_Trace(int Index, string Text, int Level)
        {
            // The setting is read on every call, so turning logging on or off takes effect
            // immediately.
            if (!clsmain.MySet.LogEnable) return;
            try
            {
                lock (Locker)
                {
                    // The file name uses the current day, so lines roll into a new file at
                    // midnight. Each line is the time to the millisecond, the direction prefix
                    // SysInfo[Index], then the text.
                    File.AppendAllText(Path.Combine(Application.StartupPath, "Lift_" + DateTime.Now.ToString("yyyyMMdd") + ".log"),
                        DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff") + " " + clsmain.SysInfo[Index] + Text + Environment.NewLine);
                }
            }
            catch { }
        }
    }
}
