/*
 * Decides whether the program may run: with a dongle it always may, otherwise a 30-day trial is
 * measured from a first-run timestamp kept in a per-user file. Every check rewrites that file with
 * the first run and the latest time seen, so setting the clock back can be detected.
 */
using System;
using System.IO;

namespace Lift
{
    /// <summary>
    /// 软件许可: 加密锁检测与试用期
    /// 试用期 30 天, 从第一次启动算起; 第一次启动时间和最后一次检测时间(UTC)
    /// 存在用户应用数据目录的 Lift/Trial.dat 中
    /// </summary>
    public class ClsSoftLisence
    {
        /// <summary>
        /// Length of the trial in whole days.
        /// </summary>
        public const int TrialDays = 30;
        internal static string TrialFile = Path.Combine(Path.Combine(
            Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "Lift"), "Trial.dat");
        /// <summary>
        /// Process-wide, so only the first trial check in each run returns -1.
        /// </summary>
        internal static bool Reminded = false;

        /// <summary>
        /// 检测加密锁
        /// </summary>
        public static bool CheckKeyDog()
        {
            return KeyDog.Find();
        }

        /// <summary>
        /// 试用期检测
        /// </summary>
        /// <returns>-1:第一次检测(提示剩余天数); n:剩余天数; 0:试用期已过且没有加密锁; -2:系统时间被改回</returns>
        public static int CheckRemainDays()
        {
            // With a dongle present the trial file is neither read nor written.
            if (CheckKeyDog()) return int.MaxValue;
            DateTime now = DateTime.UtcNow;
            DateTime first = now, last = now;
            if (File.Exists(TrialFile))
            {
                try
                {
                    // The file holds two UTC tick counts separated by a comma: first run, then
                    // last check.
                    string[] s = File.ReadAllText(TrialFile).Split(',');
                    first = new DateTime(long.Parse(s[0]), DateTimeKind.Utc);
                    last = new DateTime(long.Parse(s[1]), DateTimeKind.Utc);
                }
                catch
                {
                    return 0;   //记录被破坏, 视为试用期已过
                }
            }
            // The clock counts as set back if it is more than 5 minutes behind the last check, or
            // earlier than the first run. The file is not rewritten in that case.
            if ((now - last).TotalMinutes < -5 || now < first) return -2;
            // last only moves forward, so later checks compare against the latest time ever seen.
            if (now > last) last = now;
            Directory.CreateDirectory(Path.GetDirectoryName(TrialFile));
            // On the first run, first and last are both now.
            File.WriteAllText(TrialFile, first.Ticks + "," + last.Ticks);
            // Partial days are dropped. For example, 10.5 days since the first run gives (int)10.5
            // = 10, so 30 - 10 = 20 days remain.
            int days = TrialDays - (int)(now - first).TotalDays;
            if (days <= 0) return 0;
            if (!Reminded)
            {
                Reminded = true;
                return -1;
            }
            return days;
        }
    }
}
