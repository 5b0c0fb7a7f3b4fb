/*
 * Writes to and queries two database tables, the operation log and the alarm log, through
 * ClsDataBase. Each AddNewObj inserts one record. Only when the insert reports no error and the
 * passed DataTable already has columns does it also place the record at the top of that table, so
 * a newest-first grid stays current without a reload. LoadData builds a query filtered by a time
 * range. Both DelectSel methods go through the shared DeleteSelRows, which deletes by ID in one
 * statement and then removes the same rows from the in-memory table.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace Lift
{
    /// <summary>
    /// 操作日志表
    /// </summary>
    public class OperateLogTB
    {
        /// <summary>
        /// Shared table behind the display; AddNewObj copies new records into it only once it has
        /// columns.
        /// </summary>
        public static DataTable ShowTable = new DataTable();

        /// <summary>
        /// 添加一条操作日志:时间,当前管理员,类型(OPLOG_TYPE)和内容
        /// </summary>
        public static string AddNewObj(IWin32Window Owner, byte OpType, string OpText, ref DataTable TB)
        {
            // Now is read once so the stored OpTime and the displayed OpTime are identical.
            DateTime Now = DateTime.Now;
            string Err = ClsDataBase.ModifyData(Owner, "insert into OperateLog(OpTime,OpUser,OpItems,OpText) values(#" + Now + "#,'"
                + ClsBuilds.SqlText(clsmain.CurUserName) + "'," + OpType + ",'" + ClsBuilds.SqlText(OpText) + "')");
            // An empty Err means the insert succeeded. A table with no columns receives no row.
            if (Err == "" && TB.Columns.Count > 0)
            {
                // Inserting at index 0 keeps the table in the same newest-first order that
                // LoadData produces. AcceptChanges then leaves the row marked unchanged.
                TB.Rows.InsertAt(TB.NewRow(), 0);
                TB.Rows[0]["OpTime"] = Now;
                TB.Rows[0]["OpUser"] = clsmain.CurUserName;
                TB.Rows[0]["OpItems"] = OpType;
                TB.Rows[0]["OpText"] = OpText;
                TB.AcceptChanges();
            }
            return Err;
        }

        /// <summary>
        /// 查询日志
        /// </summary>
        /// <param name="TypeIndex">0 全部, n+1 为类型 n</param>
        public static DataTable LoadData(IWin32Window Owner, int TypeIndex, string UserName, string Remark, DateTime ST, DateTime ET)
        {
            string Err = "";
            // between includes both ends, so records stamped exactly ST or ET are returned.
            string Sql = "select ID,OpTime,OpUser,OpItems,OpText from OperateLog where OpTime between #" + ST + "# and #" + ET + "#";
            // TypeIndex 0 adds no type filter; for example, TypeIndex 3 filters on OpItems=2.
            if (TypeIndex > 0)
                Sql += " and OpItems=" + (TypeIndex - 1);
            if (UserName.Trim() != "")
                Sql += " and OpUser='" + ClsBuilds.SqlText(UserName.Trim()) + "'";
            // A blank user or remark adds no condition. The remark matches anywhere inside OpText.
            if (Remark.Trim() != "")
                Sql += " and OpText like '%" + ClsBuilds.SqlText(Remark.Trim()) + "%'";
            // Rows sharing an OpTime are ordered by ID descending, so the later insert comes
            // first. On error the message box is shown and the returned table is still handed
            // back.
            DataTable TB = ClsDataBase.LoadData(Owner, Sql + " order by OpTime desc,ID desc", 0, ref Err);
            if (Err != "")
                MessageBox.Show(Owner, clsmain.SysInfo[235] + Err, clsmain.SysInfo[0], MessageBoxButtons.OK, MessageBoxIcon.Error);
            return TB;
        }

        public static void DelectSel(IWin32Window Owner, DataGridViewSelectedRowCollection SelRows, int n, ref DataTable TB)
        {
            // Passes the OperateLog table name and a confirmation text to the shared delete.
            DeleteSelRows(Owner, SelRows, "OperateLog", clsmain.SysInfo[254], ref TB);
        }

        /// <summary>
        /// 删除表格中选中行对应的记录(按ID列)
        /// </summary>
        internal static void DeleteSelRows(IWin32Window Owner, DataGridViewSelectedRowCollection SelRows, string TableName, string Question, ref DataTable TB)
        {
            // Nothing happens when no row is selected or when the user answers No.
            if (SelRows.Count < 1 || MessageBox.Show(Owner, Question, clsmain.SysInfo[4], MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                return;
            DataRow[] Rows = new DataRow[SelRows.Count];
            string IDs = "";
            for (int i = 0; i < SelRows.Count; i++)
            {
                // The grid row index is used as a DataTable row index, so the grid must list TB's
                // rows in the same order, with no sorting or filtering.
                Rows[i] = TB.Rows[SelRows[i].Index];
                // Builds a comma list such as "5,9,12" from the ID column.
                IDs += (i > 0 ? "," : "") + Rows[i]["ID"];
            }
            string Err = ClsDataBase.ModifyData(Owner, "delete from " + TableName + " where ID in (" + IDs + ")");
            // On failure the table is left untouched, so the grid still matches the database.
            if (Err != "")
            {
                MessageBox.Show(Owner, Err, clsmain.SysInfo[0], MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // Rows were collected beforehand because removing one shifts the indexes of the rows
            // after it.
            foreach (DataRow DR in Rows)
                TB.Rows.Remove(DR);
            TB.AcceptChanges();
            FrmNotice.ShowMe(Owner, clsmain.SysInfo[243], Color.Green, 0.01f);
        }
    }

    /// <summary>
    /// 报警记录表
    /// </summary>
    public class AlarmLogTB
    {
        public static DataTable ShowTable = new DataTable();

        /// <summary>
        /// 添加报警记录(由TCP接收线程调用)
        /// </summary>
        /// <param name="AlarmType">0 消防报警(KA), 1 入侵报警(KB)</param>
        public static string AddNewObj(IWin32Window Owner, int DevPkId, int AlarmType, ref DataTable TB)
        {
            // The device is looked up by primary key. Its RegionCode, ID and Address are copied
            // into the record.
            ClsDevice Dev = ClsDeviceTB.GetObj(DevPkId);
            DateTime Now = DateTime.Now;
            string Err = ClsDataBase.ModifyData(Owner, "insert into AlarmLog(AlarmTime,RegionCode,DevID,DevAddress,AlarmType) values(#" + Now + "#,"
                + Dev.RegionCode + "," + Dev.ID + ",'" + ClsBuilds.SqlText(Dev.Address) + "'," + AlarmType + ")");
            if (Err == "" && TB.Columns.Count > 0)
            {
                // Locks TB because this runs on the serial receive thread. The lock only excludes
                // other code that also locks the same table object.
                lock (TB)
                {
                    TB.Rows.InsertAt(TB.NewRow(), 0);
                    TB.Rows[0]["AlarmTime"] = Now;
                    TB.Rows[0]["RegionCode"] = Dev.RegionCode;
                    TB.Rows[0]["DevID"] = Dev.ID;
                    TB.Rows[0]["DevAddress"] = Dev.Address;
                    TB.Rows[0]["AlarmType"] = AlarmType;
                    TB.AcceptChanges();
                }
            }
            return Err;
        }

        /// <param name="TypeIndex">0 全部, n+1 为报警类型 n</param>
        /// <param name="RegionCode">-1 全部区域</param>
        public static DataTable LoadData(IWin32Window Owner, int TypeIndex, int RegionCode, DateTime ST, DateTime ET)
        {
            string Err = "";
            string Sql = "select ID,AlarmTime,RegionCode,DevID,DevAddress,AlarmType from AlarmLog where AlarmTime between #" + ST + "# and #" + ET + "#";
            if (TypeIndex > 0)
                Sql += " and AlarmType=" + (TypeIndex - 1);
            // Any negative RegionCode, such as -1, skips the region filter.
            if (RegionCode >= 0)
                Sql += " and RegionCode=" + RegionCode;
            DataTable TB = ClsDataBase.LoadData(Owner, Sql + " order by AlarmTime desc,ID desc", 0, ref Err);
            if (Err != "")
                MessageBox.Show(Owner, clsmain.SysInfo[235] + Err, clsmain.SysInfo[0], MessageBoxButtons.OK, MessageBoxIcon.Error);
            return TB;
        }

        public static void DelectSel(IWin32Window Owner, DataGridViewSelectedRowCollection SelRows, int n, ref DataTable TB)
        {
            // Same shared delete, aimed at the AlarmLog table.
            OperateLogTB.DeleteSelRows(Owner, SelRows, "AlarmLog", clsmain.SysInfo[254], ref TB);
        }
    }
}
