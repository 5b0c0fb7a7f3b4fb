/*
 * Stores, queries, imports and displays the in/out records of the InOutRecords table, kept per
 * device type in slot 0 (door access) and slot 1 (lift) of the static tables. Every query shares
 * one 13-column select that joins cards, users and devices, and Load runs it and shows an error
 * box only when an owner window is given. ReadRecords polls each listed device once per call over
 * the RS485 bus or TCP and saves what it gets through AddNewObj, which also appends the row to the
 * real-time table. ReadDevRecords repeats ReadRecords until a round returns nothing or is aborted.
 * It shares the Answered set and the StopRead flag with ReadRecords.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace Lift
{
    /// <summary>
    /// 一条进出记录
    /// </summary>
    public class clsInOutDoor
    {
        public string CardID { get; set; }
        public DateTime InOutTime { get; set; }
        public byte InOutDay { get; set; }
        public byte IOType { get; set; }
    }

    /// <summary>
    /// 进出记录表, [0] 门禁, [1] 电梯
    /// </summary>
    public class clsInOutDoorTB
    {
        public static DataTable[] ShowTable = new DataTable[2];
        public static DataTable[] ShowRealTable = new DataTable[2];
        /// <summary>
        /// ReadRecords checks this before each device, and ReadDevRecords sets it back to false
        /// before reading.
        /// </summary>
        public static bool StopRead = false;
        //已应答的设备(PKid)
        private static System.Collections.Generic.HashSet<int> Answered = new System.Collections.Generic.HashSet<int>();

        //显示的13列:记录号,姓名,卡号,进出时间,星期,区域码,设备号,设备安装地址,用户所属机构,用户住址,设备类型,记录类型,读取时间
        private const string BaseSql = "select R.ID,U.UserName,R.CardID,R.InOutTime,R.InOutDay,R.RegionCode,R.DevID,D.Address as DevAddress,"
            + "U.Company,U.Address as UserAddress,R.DeviceType,R.IOType,R.ReadTime from InOutRecords R"
            + " left join Cards C on C.CardID=R.CardID left join UserInfo U on U.ID=C.UserID"
            + " left join Devices D on D.RegionCode=R.RegionCode and D.ID=R.DevID and D.DeviceType=R.DeviceType";

        /// <summary>
        /// Callers passing a null owner, as AddNewObj does, get the table with no message shown.
        /// </summary>
        private static DataTable Load(IWin32Window Owner, string Sql)
        {
            string Err = "";
            DataTable TB = ClsDataBase.LoadData(Owner, Sql, 0, ref Err);
            if (Err != "" && Owner != null)
                MessageBox.Show(Owner, clsmain.SysInfo[235] + Err, clsmain.SysInfo[0], MessageBoxButtons.OK, MessageBoxIcon.Error);
            return TB;
        }

        /// <summary>
        /// Always opens the where clause, so callers add only " and ..." parts. DevType 1 with
        /// DevID " 12 " gives " where R.DeviceType=1 and R.DevID=12". A null, empty or non-numeric
        /// DevID adds no device filter.
        /// </summary>
        private static string DevFilter(byte DevType, string DevID)
        {
            int ID;
            return " where R.DeviceType=" + DevType + (int.TryParse((DevID ?? "").Trim(), out ID) ? " and R.DevID=" + ID : "");
        }

        /// <summary>
        /// 按关键字(姓名,卡号,住址),机构,区域码,时间段,设备号查询
        /// </summary>
        public static DataTable LoadData(IWin32Window Owner, string Info, string Builds, int RegionCode, DateTime ST, DateTime ET, byte DevType, string DevID = null)
        {
            // BETWEEN includes both ST and ET.
            string Sql = BaseSql + DevFilter(DevType, DevID) + " and R.InOutTime between #" + ST + "# and #" + ET + "#";
            // An empty keyword skips the filter; otherwise it matches anywhere in the user name,
            // card number or user address.
            if (Info != "")
            {
                string s = ClsBuilds.SqlText(Info);
                Sql += " and (U.UserName like '%" + s + "%' or R.CardID like '%" + s + "%' or U.Address like '%" + s + "%')";
            }
            if (Builds != "")
                Sql += " and U.Company like '" + ClsBuilds.SqlText(Builds) + "%'";
            // A negative RegionCode means all regions.
            if (RegionCode >= 0)
                Sql += " and R.RegionCode=" + RegionCode;
            // Newest first; records with the same time are ordered by descending ID.
            return Load(Owner, Sql + " order by R.InOutTime desc,R.ID desc");
        }

        /// <summary>
        /// 最近的 Count 条记录
        /// </summary>
        public static DataTable LoadData(IWin32Window Owner, int Count, byte DevType, string DevID)
        {
            // ImportDT and ReadDevRecords use this to show only the records just added.
            return Load(Owner, BaseSql + DevFilter(DevType, DevID) + " order by R.InOutTime desc,R.ID desc limit " + Count);
        }

        /// <summary>
        /// 保存设备上传的一条记录;实时记录同时加入实时显示表
        /// </summary>
        public static string AddNewObj(IWin32Window Owner, int DevPkId, clsInOutDoor Obj, bool RealTime)
        {
            // The region, device ID and device type saved come from the device list entry for
            // DevPkId, not from the uploaded record.
            ClsDevice Dev = ClsDeviceTB.GetObj(DevPkId);
            string Err = ClsDataBase.ModifyData(Owner, "insert into InOutRecords(CardID,InOutTime,InOutDay,RegionCode,DevID,DeviceType,IOType,ReadTime) values('"
                + ClsBuilds.SqlText(Obj.CardID) + "',#" + Obj.InOutTime + "#," + Obj.InOutDay + "," + Dev.RegionCode + "," + Dev.ID + ","
                + Dev.DeviceType + "," + Obj.IOType + ",#" + DateTime.Now + "#)");
            // The real-time table is only filled once it has columns.
            DataTable Real = ShowRealTable[Dev.DeviceType];
            if (Err == "" && RealTime && Real != null && Real.Columns.Count > 0)
            {
                // Re-reads the newest row for this card through BaseSql, so the imported row has
                // the same 13 columns as the real-time table.
                DataTable TB = Load(null, BaseSql + " where R.ID=(select max(ID) from InOutRecords where CardID='" + ClsBuilds.SqlText(Obj.CardID) + "')");
                lock (Real)
                {
                    if (TB.Rows.Count > 0)
                        Real.ImportRow(TB.Rows[0]);
                    // Marks the imported row unchanged so it is not treated as a pending edit.
                    Real.AcceptChanges();
                }
            }
            return Err;
        }

        /// <summary>
        /// 向每台设备读一条记录(IA 存储记录 / IB 实时记录),返回本轮读到的记录数
        /// </summary>
        public static int ReadRecords(DataTable DevTB, bool RealTime)
        {
            int Count = 0;
            for (int i = 0; i < DevTB.Rows.Count && !StopRead; i++)
            {
                ClsDevice Dev = new ClsDevice();
                Dev.SetMeInfo(DevTB.Rows[i]);
                // Serial devices and TCP devices are polled differently; a device that does not
                // answer is skipped.
                if (Dev.CommType == 0)
                {
                    //RS485 总线设备
                    if (ClsDeviceTB.ComPort == null || !ClsDeviceTB.ComPort.GetInOutDoor(Dev.ID, RealTime, 1000, 1))
                        continue;
                    // A device counts as answered even when it has no record to give.
                    Answered.Add(Dev.PKid);
                    InOutRecord R = ClsDeviceTB.ComPort.STC_RESULT.DevIORecord;
                    // An empty card number or IOType 0 means the device had no record.
                    if (R.CardID != "" && R.IOType != 0)
                    {
                        AddNewObj(null, Dev.PKid, new clsInOutDoor { CardID = R.CardID, InOutTime = R.InOutTime, InOutDay = R.WeekDay, IOType = R.IOType }, RealTime);
                        Count++;
                    }
                    continue;
                }
                // Only devices with an entry in TCPDevices are polled.
                if (!ClsDeviceTB.TCPDevices.ContainsKey(Dev.PKid))
                    continue;
                TCP_Client Client = ClsDeviceTB.TCPDevices[Dev.PKid].TCPClient;
                Client.GetInOutDoor(Dev, RealTime);
                // Polls every 10 ms. Once more than 1000 ms have passed since SENDST, the result
                // is forced to R_TIMEOUT so the loop ends.
                while (Client.STC_RESULT.RESULT == enumCmdResult.R_WAITING_RET)
                {
                    System.Threading.Thread.Sleep(10);
                    if ((DateTime.Now - Client.STC_RESULT.SENDST).TotalMilliseconds > 1000)
                        Client.STC_RESULT.RESULT = enumCmdResult.R_TIMEOUT;
                }
                // R_SUCCESS_MEMORY marks the device as answered but adds nothing to the count.
                // Only R_SUCCESS with a card number counts as a record.
                if (Client.STC_RESULT.RESULT == enumCmdResult.R_SUCCESS || Client.STC_RESULT.RESULT == enumCmdResult.R_SUCCESS_MEMORY)
                    Answered.Add(Dev.PKid);
                if (Client.STC_RESULT.RESULT == enumCmdResult.R_SUCCESS && Client.STC_RESULT.DevIORecord.CardID != "")
                    Count++;
            }
            return Count;
        }

        /// <summary>
        /// Row or column indexes outside the table leave e.Value unset.
        /// </summary>
        public static void CellValueNeeded(DataTable DT, DataGridViewCellValueEventArgs e, DataGridView DG)
        {
            if (DT == null || e.RowIndex < 0 || e.ColumnIndex < 0 || e.RowIndex >= DT.Rows.Count || e.ColumnIndex >= DT.Columns.Count)
                return;
            object Value = DT.Rows[e.RowIndex][e.ColumnIndex];
            int n;
            switch (DT.Columns[e.ColumnIndex].ColumnName.ToUpper())
            {
                case "IOTYPE":
                    // IOType values 0 to 7 show the texts SysInfo[270..277], so 1 shows
                    // SysInfo[271]. Other values show as stored.
                    e.Value = int.TryParse(Value.ToString(), out n) && n < 8 ? clsmain.SysInfo[270 + n] : Value;
                    break;
                case "INOUTDAY":
                    // Weekday values 0 to 6 show SysInfo[292..298]; other values show as stored.
                    e.Value = int.TryParse(Value.ToString(), out n) && n < 7 ? clsmain.SysInfo[292 + n] : Value;
                    break;
                default:
                    e.Value = Value;
                    break;
            }
        }

        /// <summary>
        /// 记录表格右键菜单:0 删除选定,1 导入,2 导出,3 实时记录,4 从设备读取记录
        /// </summary>
        public static void RBMnu_Click(object sender, EventArgs e, DataGridView DG, IWin32Window Owner, int TabIndex)
        {
            switch (int.Parse(((ToolStripItem)sender).Tag.ToString()))
            {
                case 0:
                    // Deleting is allowed only when CurUserRoot is 0; other users get no action.
                    if (clsmain.CurUserRoot == 0)
                        OperateLogTB.DeleteSelRows(Owner, DG.SelectedRows, "InOutRecords", clsmain.SysInfo[69], ref ShowTable[TabIndex]);
                    break;
                case 1:
                    ImportDT(Owner, (byte)TabIndex);
                    break;
                case 2:
                    ClsExImPort.SaveExcel(Owner, "Records", ShowTable[TabIndex], false, false, DG);
                    break;
                case 3:
                    // The tab index doubles as the device type.
                    FrmIOMinitor.ShowMe(Owner, (byte)TabIndex);
                    break;
                case 4:
                    ReadDevRecords(Owner, (byte)TabIndex);
                    break;
            }
        }

        /// <summary>
        /// 导入按导出格式(13列)保存的记录
        /// </summary>
        private static void ImportDT(IWin32Window Owner, byte DevType)
        {
            // Columns are read by position in the export layout: 2 card, 3 time, 4 weekday, 5
            // region, 6 device, 11 IOType, 12 read time. The device type comes from the current
            // tab, not from the file.
            DataTable TB = ClsExImPort.ImportExcel(Owner);
            if (TB.Rows.Count < 1)
                return;
            if (TB.Columns.Count < 13)
            {
                MessageBox.Show(Owner, clsmain.SysInfo[101], clsmain.SysInfo[4], MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            int Done = 0;
            foreach (DataRow DR in TB.Rows)
            {
                string Err = "";
                // A row matching an existing record on card, time, region, device and type is
                // skipped.
                if (ClsDataBase.CheckExsit(Owner, "select ID from InOutRecords where CardID='" + ClsBuilds.SqlText(DR[2].ToString()) + "' and InOutTime=#" + clsmain.CDate(DR[3].ToString())
                    + "# and RegionCode=" + ToInt(DR[5]) + " and DevID=" + ToInt(DR[6]) + " and DeviceType=" + DevType, ref Err))
                    continue;       //已有的记录(卡号,时间,设备)跳过
                Err = ClsDataBase.ModifyData(Owner, "insert into InOutRecords(CardID,InOutTime,InOutDay,RegionCode,DevID,DeviceType,IOType,ReadTime) values('"
                    + ClsBuilds.SqlText(DR[2].ToString()) + "',#" + clsmain.CDate(DR[3].ToString()) + "#," + ToInt(DR[4]) + "," + ToInt(DR[5]) + ","
                    + ToInt(DR[6]) + "," + DevType + "," + ToInt(DR[11]) + ",#" + clsmain.CDate(DR[12].ToString()) + "#)");
                if (Err == "")
                    Done++;
            }
            // Shows the total row count, then the count not imported, which includes both skipped
            // duplicates and failed inserts.
            FrmNotice.ShowMe(Owner, clsmain.SysInfo[75] + TB.Rows.Count + clsmain.SysInfo[76] + (TB.Rows.Count - Done), Color.DarkBlue);
            if (Done > 0)       //没有新导入的记录时保留当前显示
                ShowTable[DevType] = LoadData(Owner, Done, DevType, "");
        }

        /// <summary>
        /// Values that do not parse as integers become 0.
        /// </summary>
        private static int ToInt(object Value)
        {
            int n;
            return int.TryParse(Value.ToString(), out n) ? n : 0;
        }

        /// <summary>
        /// 从选定的在线设备读取全部存储记录
        /// </summary>
        private static void ReadDevRecords(IWin32Window Owner, byte DevType)
        {
            DataTable DevTB = FrmSelDevices.ShowMe(Owner, DevType);
            if (DevTB.Rows.Count < 1)
                return;
            FrmMsg Msg = new FrmMsg(clsmain.SysInfo[96], false, 100, true, false, 100);
            Msg.Show(Owner);
            clsmain.AbortLoop = false;
            StopRead = false;
            // Cleared so the final count covers only devices that answered during this read.
            Answered.Clear();
            int Total = 0, Got;
            // Each round takes one record from each device and ends after a round that gets none.
            // For example, devices holding 3 and 1 records give rounds of 2, 1, 1 and 0, so Total
            // is 4.
            do
            {
                Got = ReadRecords(DevTB, false);
                Total += Got;
                Msg.Message = clsmain.SysInfo[96] + " " + clsmain.SysInfo[82] + Total;
                // Keeps the progress window responsive and lets a user abort set AbortLoop.
                Application.DoEvents();
            } while (Got > 0 && !clsmain.AbortLoop);
            Msg.Close();
            MessageBox.Show(Owner, clsmain.SysInfo[81] + Answered.Count + "\r\n" + clsmain.SysInfo[82] + Total, clsmain.SysInfo[4], MessageBoxButtons.OK, MessageBoxIcon.Information);
            // At least 1, so nothing empty is asked for when no records were read.
            ShowTable[DevType] = LoadData(Owner, Math.Max(Total, 1), DevType, "");
        }
    }
}
