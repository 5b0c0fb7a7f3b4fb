/*
 * Keeps all of the program's data in one SQLite file beside the executable, through a single
 * shared connection that is opened lazily and serialized by one lock. GetConn opens the connection
 * and runs the create-if-missing schema, and every query or command goes through LoadData or
 * ModifyData, which take the lock first. Those two run the SQL through JetToSQLite, which rewrites
 * #...# date literals. Backup, restore and the daily backup thread close the connection under the
 * same lock before copying the file. The next query then reopens the connection and runs the
 * schema again.
 */
using System;
using System.Data;
using System.Globalization;
using System.IO;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Mono.Data.Sqlite;

namespace Lift
{
    /// <summary>
    /// 数据库操作类：原程序用 Access(Jet)，此处在程序目录下的一个 SQLite 文件中保存全部数据
    /// </summary>
    public class ClsDataBase
    {
        /// <summary>
        /// Path is fixed when the class is first used: Lift.db in the executable's folder.
        /// </summary>
        public static string DBFile = Path.Combine(Application.StartupPath, "Lift.db");
        /// <summary>
        /// One connection is shared by the whole process. It is null until the first GetConn and
        /// after CloseDataBase, and it is only touched while DBLock is held.
        /// </summary>
        private static SqliteConnection Conn;
        /// <summary>
        /// Serializes every use of Conn across the UI thread, worker threads and the backup thread.
        /// Monitor locks are re-entrant, so CopyDataBase can call CloseDataBase while it already
        /// holds the lock.
        /// </summary>
        private static readonly object DBLock = new object();
        /// <summary>
        /// Set once by StartAutoBakTH, so a second call does not start another thread.
        /// </summary>
        private static Thread AutoBakTH;

        //程序需要的表，第一次使用时创建
        private static readonly string[] Schema = new string[] {
            "create table if not exists UserInfo(ID TEXT primary key, UserName TEXT collate nocase, Sex INTEGER not null default 0,"
                + " Company TEXT, Job TEXT, Address TEXT, Tel TEXT collate nocase, Remark TEXT)",
            "create table if not exists Cards(UserID TEXT, CardID TEXT primary key, StartDate1 DATETIME, EndDate1 DATETIME,"
                + " StartDate2 DATETIME, EndDate2 DATETIME, InOutSTime1 TEXT, InOutETime1 TEXT, InOutSTime2 TEXT, InOutETime2 TEXT,"
                + " Times1 INTEGER not null default 0, Times2 INTEGER not null default 0, CardType1 INTEGER not null default 0,"
                + " CardType2 INTEGER not null default 0, Devices1 TEXT not null default '', Devices2 TEXT not null default '',"
                + " RegionCode1 INTEGER default 0, RegionCode2 INTEGER default 0, Floors TEXT not null default '', Blacklist INTEGER not null default 0)",
            "create table if not exists Devices(PKid INTEGER primary key, ID INTEGER, Address TEXT, Status INTEGER not null default 0,"
                + " Enabled INTEGER not null default 0, OnOff INTEGER not null default 0, DeviceType INTEGER default 0,"
                + " RegionCode INTEGER default 0, CommType INTEGER default 0, IPAddress TEXT default '', PortNo INTEGER default 0)",
            "create table if not exists Region(RegionCode INTEGER primary key, RegionName TEXT, RegionSection INTEGER default -1)",
            "create table if not exists Builds(KeyValue TEXT collate nocase primary key) without rowid",
            //系统管理员
            "create table if not exists SysUsers(UserName TEXT collate nocase primary key, UserPsw TEXT, UserRoot INTEGER not null default 2, Remark TEXT)",
            //系统校验记录
            "create table if not exists SysCheck(ID INTEGER primary key autoincrement, CkDate DATETIME, CkType INTEGER not null default 0,"
                + " Delay INTEGER default 0, RegionCode INTEGER default 0, Section INTEGER default 0, SteupType INTEGER not null default 0)",
            //操作日志
            "create table if not exists OperateLog(ID INTEGER primary key autoincrement, OpTime DATETIME, OpUser TEXT, OpItems INTEGER not null default 0, OpText TEXT)",
            //报警记录
            "create table if not exists AlarmLog(ID INTEGER primary key autoincrement, AlarmTime DATETIME, RegionCode INTEGER default 0,"
                + " DevID INTEGER default 0, DevAddress TEXT, AlarmType INTEGER not null default 0)",
            //进出记录
            "create table if not exists InOutRecords(ID INTEGER primary key autoincrement, CardID TEXT, InOutTime DATETIME, InOutDay INTEGER default 0,"
                + " RegionCode INTEGER default 0, DevID INTEGER default 0, DeviceType INTEGER default 0, IOType INTEGER default 0, ReadTime DATETIME)",
        };

        /// <summary>
        /// Callers must already hold DBLock. Opening a SQLite file that does not exist creates it,
        /// and the schema statements then add any missing tables. Because this runs on every
        /// reopen, a restored older file also gains any tables it lacks.
        /// </summary>
        private static SqliteConnection GetConn()
        {
            if (Conn == null)
            {
                Conn = new SqliteConnection("Data Source=" + DBFile + ";Version=3;");
                Conn.Open();
                foreach (string s in Schema)
                    using (SqliteCommand cmd = new SqliteCommand(s, Conn))
                        cmd.ExecuteNonQuery();
            }
            return Conn;
        }

        /// <summary>
        /// Jet 的日期常量 #...# 改写为 SQLite 的 'yyyy-MM-dd HH:mm:ss' 或 'HH:mm:ss'，引号内的文字不变
        /// </summary>
        internal static string JetToSQLite(string sql)
        {
            // The SQL is copied one character at a time. A #...# literal is replaced only when its
            // contents parse as a time or a date; anything else is copied unchanged.
            StringBuilder sb = new StringBuilder();
            // Each quote toggles the state, so a doubled '' inside a string toggles twice and
            // leaves the state unchanged.
            bool inQuote = false;
            for (int i = 0; i < sql.Length; i++)
            {
                char c = sql[i];
                if (c == '\'')
                    inQuote = !inQuote;
                // A '#' inside quotes, or one with no later '#', yields -1 and is copied as plain
                // text.
                int end = (!inQuote && c == '#') ? sql.IndexOf('#', i + 1) : -1;
                if (end < 0)
                {
                    sb.Append(c);
                    continue;
                }
                string s = sql.Substring(i + 1, end - i - 1).Trim();
                TimeSpan ts;
                DateTime dt;
                // Only text with a colon and no '/' or '-' is tried as a time. For example,
                // #08:30:00# becomes '08:30:00'. Anything else is parsed as a date in the current
                // culture and written in invariant yyyy-MM-dd HH:mm:ss form.
                if (s.IndexOf(':') > 0 && s.IndexOf('/') < 0 && s.IndexOf('-') < 0 && TimeSpan.TryParseExact(s, "c", CultureInfo.InvariantCulture, out ts))
                    sb.Append("'" + ts.ToString(@"hh\:mm\:ss") + "'");
                else if (DateTime.TryParse(s, CultureInfo.CurrentCulture, DateTimeStyles.None, out dt))
                    sb.Append("'" + dt.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture) + "'");
                else
                {
                    // The contents did not parse, so only this '#' is copied. Scanning resumes at
                    // the next character, and the closing '#' may then pair with a later one.
                    sb.Append(c);
                    continue;
                }
                // Skips the closing '#'; the loop's increment moves past it.
                i = end;
            }
            return sb.ToString();
        }

        /// <summary>
        /// On any error, err receives the message and an empty table is returned. err is not
        /// cleared on success, so a reused string still holds an earlier message.
        /// </summary>
        public static DataTable LoadData(IWin32Window Owner, string sql, int n, ref string err)
        {
            DataTable TB = new DataTable();
            lock (DBLock)
            {
                try
                {
                    using (SqliteDataAdapter da = new SqliteDataAdapter(JetToSQLite(sql), GetConn()))
                        da.Fill(TB);
                }
                catch (Exception ex)
                {
                    err = ex.Message;
                    TB = new DataTable();
                }
            }
            return TB;
        }

        /// <summary>
        /// Returns "" on success, or the prefix text, the SQL and the exception message. Parameters
        /// are attached after the SQL is rewritten by JetToSQLite.
        /// </summary>
        public static string ModifyData(IWin32Window Owner, string sql, int n = 0, CommandType t = CommandType.Text, SqliteParameter[] Params = null)
        {
            lock (DBLock)
            {
                try
                {
                    using (SqliteCommand cmd = new SqliteCommand(JetToSQLite(sql), GetConn()))
                    {
                        if (Params != null)
                            cmd.Parameters.AddRange(Params);
                        cmd.ExecuteNonQuery();
                    }
                    return "";
                }
                catch (Exception ex)
                {
                    return clsmain.SysInfo[236] + sql + "\r\n" + ex.Message;
                }
            }
        }

        /// <summary>
        /// True when the query returns at least one row. A failed query gives an empty table, so it
        /// reports false and sets err.
        /// </summary>
        public static bool CheckExsit(IWin32Window Owner, string sql, ref string err)
        {
            return LoadData(Owner, sql, 0, ref err).Rows.Count > 0;
        }

        /// <summary>
        /// Returns the column's maximum plus one. For example, if the maximum is 7 the result is 8.
        /// An empty table, NULL or a failed query gives 1.
        /// </summary>
        public static int GetNextID(IWin32Window Owner, string KeyField, string Table, ref string err)
        {
            DataTable TB = LoadData(Owner, "select max(" + KeyField + ") from " + Table, 0, ref err);
            if (TB.Rows.Count == 0 || TB.Rows[0][0] == DBNull.Value)
                return 1;
            return Convert.ToInt32(TB.Rows[0][0]) + 1;
        }

        /// <summary>
        /// 程序启动时在工作线程中载入控制器(并打开TCP连接)、区域码及系统检查记录;
        /// 不在界面线程,所以不用 Owner 显示对话框
        /// </summary>
        public static void Ini_LoadTable(IWin32Window Owner)
        {
            // Only the device load's error string is collected and reported in the message box
            // below. That box has no owner.
            string err = ClsDeviceTB.LoadAllData(null);
            ClsDeviceTB.LoadRegionCodes(null);
            ClsRegionCodeTB.LoadAllData(null);
            ClsCheckTB.Alltable = ClsCheckTB.LoadAllData(null);
            if (err != "")
                MessageBox.Show(clsmain.SysInfo[64] + err, clsmain.SysInfo[4], MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        /// <summary>
        /// Setting Conn to null makes the next GetConn reopen the file and rerun the schema.
        /// </summary>
        public static void CloseDataBase()
        {
            lock (DBLock)
            {
                if (Conn != null)
                {
                    Conn.Close();
                    Conn.Dispose();
                    Conn = null;
                }
            }
        }

        /// <summary>
        /// The file must not be open while it is copied, so the connection is closed first. If the
        /// database file does not exist yet, a brief open creates it with all tables, so a backup
        /// always has a source.
        /// </summary>
        private static void CopyDataBase(string from, string to)
        {
            lock (DBLock)
            {
                CloseDataBase();
                if (!File.Exists(DBFile))
                    GetConn();
                CloseDataBase();
                File.Copy(from, to, true);
            }
        }

        public static void BackupDataBase(string file, IWin32Window Owner, bool show)
        {
            CopyDataBase(DBFile, file);
            if (show)
                MessageBox.Show(Owner, clsmain.SysInfo[23], clsmain.SysInfo[4], MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>
        /// Overwrites Lift.db. The next query opens the restored file.
        /// </summary>
        public static void RestoreDataBase(string file, IWin32Window Owner, bool show)
        {
            CopyDataBase(file, DBFile);
            if (show)
                MessageBox.Show(Owner, clsmain.SysInfo[24], clsmain.SysInfo[4], MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>
        /// 自动备份线程：每天把数据库复制一份到备份路径 (未设置时为数据库旁的 Backup 文件夹)
        /// </summary>
        public static void StartAutoBakTH()
        {
            // The first backup runs as soon as the thread starts and then every 24 hours. The file
            // name carries only the day, so a second run on the same day overwrites that day's
            // copy.
            if (AutoBakTH != null)
                return;
            AutoBakTH = new Thread(delegate ()
            {
                while (true)
                {
                    try
                    {
                        string path = clsmain.MySet.BakPath;
                        if (string.IsNullOrEmpty(path))     //未设置备份目录: 备份到数据库旁的 Backup 文件夹
                            path = Directory.CreateDirectory(Path.Combine(Path.GetDirectoryName(Path.GetFullPath(DBFile)), "Backup")).FullName;
                        // A configured path that does not exist is skipped rather than created.
                        if (Directory.Exists(path))
                            CopyDataBase(DBFile, Path.Combine(path, "Lift_" + DateTime.Now.ToString("yyyyMMdd") + ".db"));
                    }
                    catch
                    {
                    }
                    // Every exception is swallowed above, so a failed backup does not end the
                    // loop.
                    Thread.Sleep(TimeSpan.FromHours(24));
                }
            });
            // A background thread does not keep the process alive when the main window closes.
            AutoBakTH.IsBackground = true;
            AutoBakTH.Start();
        }
    }
}
