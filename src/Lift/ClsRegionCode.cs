/*
 * Holds one region record (code, name, section) and writes it to the Region table with SQL built
 * from its properties. After each successful write it copies the change into a caller-supplied
 * DataTable, so a bound grid stays current without reloading. AddNew checks for an existing code
 * before inserting, and UpdateMe and DeleteMe find rows by RegionCode. SetMeInfo fills the
 * properties from a row, so an existing record is loaded with it before being edited or deleted.
 * Each public method catches exceptions and returns an empty string on success or an error
 * message.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace Lift
{
    public class ClsRegionCode
    {
        public int RegionCode { get; set; }
        public string RegionName { get; set; }
        public int Section { get; set; }
        public string TableName { get; set; }
        public ClsRegionCode()
        {
            // Until set, the name is empty and Section is -1; TableName is spliced into every
            // statement this class builds.
            TableName = "Region";
            RegionName = "";
            Section = -1;
        }
        /// <summary>
        /// Returns true when a row with this RegionCode exists, and also when the lookup reports an
        /// error, so a failed check blocks the insert.
        /// </summary>
        private bool CheckRepeatID()
        {
            string sql = "select *  from " + TableName + " where RegionCode =" +RegionCode;

            string Errmsg = "";
            if (ClsDataBase.CheckExsit(null, sql, ref Errmsg) || Errmsg != "")
                return true;
            else
                return false;
        }
        /// <summary>
        /// Doubles single quotes, so O'Neil becomes O''Neil inside the quoted SQL literal; null
        /// passes through unchanged.
        /// </summary>
        private static string EscapeSql(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }
        public string AddNew(ref  DataTable TB)
        {
            string sqlcmd = "insert into " + TableName;
            string Errmsg ="";
            //判断是否已经存在代号
            if( CheckRepeatID())
            {
                // The duplicate message comes from the shared SysInfo table, and no insert is
                // attempted.
                Errmsg = clsmain.SysInfo[245];
                return Errmsg;
            }
            try
            {
                sqlcmd += "([RegionCode],[RegionName],[RegionSection] )";
                 sqlcmd = sqlcmd + " values(" + RegionCode + ",'" + EscapeSql(RegionName) +"'" + ","+Section+")";
                Errmsg = ClsDataBase.ModifyData(null, sqlcmd);
                // The local table is touched only when the insert succeeded and the table has a
                // schema; a column-less table is left alone.
                if (Errmsg == "" && TB.Columns.Count > 0)
                {
                    DataRow MDR = TB.NewRow();
                    MDR["RegionCode"] = RegionCode;
                    MDR["RegionName"] = RegionName;
                    MDR["RegionSection"] = Section;
                    // Index 0 puts the new region first; AcceptChanges marks it Unchanged so it is
                    // not seen as a pending insert.
                    TB.Rows.InsertAt(MDR, 0);
                    TB.AcceptChanges();
                }
            }	/* 处理异常 */
            catch (Exception e)
            {
                Errmsg = e.Message;
            }
            return Errmsg;
        }
        public string UpdateMe(ref DataTable TB)
        {
            string sqlcmd = "update "+TableName;
            string Errmsg= "";
            try
            {
                sqlcmd = sqlcmd + " set RegionName='" + EscapeSql(RegionName) +  
                    "',RegionSection =  " + Section + " where RegionCode =" + RegionCode;
                Errmsg = ClsDataBase.ModifyData(null, sqlcmd);
                if (Errmsg == "" && TB.Rows.Count>0)
                {
                     // Every row with this code is updated, not only the first.
                     DataRow[] MDR = TB.Select(" RegionCode =" + RegionCode);
                     for (int i = 0; i < MDR.Length; i++)
                     {
                        MDR[i]["RegionName"] = RegionName;
                        MDR[i]["RegionSection"] = Section;
                     }
                     TB.AcceptChanges();
                }
            }	/* 处理异常 */
            catch (Exception e)
            {
                Errmsg = e.Message;
            }
            return Errmsg;
        }
        public string DeleteMe(ref DataTable TB)
        {
            string sqlcmd = "delete from " + TableName + " where RegionCode  =" + RegionCode;
            String Errmsg = "";
            try
            {
                Errmsg = ClsDataBase.ModifyData(null, sqlcmd);
              
                if (Errmsg == "" && TB.Rows.Count > 0)
                {
                    DataRow[] MDR = TB.Select("RegionCode  =" + RegionCode);
                    // Only the first matching row is removed; Delete followed by AcceptChanges
                    // drops it from the table entirely.
                    if (MDR.Length > 0)
                        MDR[0].Delete();
                    TB.AcceptChanges();
                }
             }	/* 处理异常 */
            catch (Exception e)
            {
                Errmsg = e.Message;
            }
            return Errmsg;
        }
        public string SetMeInfo(DataRow DR)
        {
            string Errmsg = "";
            try
            {
                // Values pass through ToString, so a DBNull becomes "" and Int32.Parse throws; the
                // message is returned, and fields assigned before the failing one keep their new
                // values.
                RegionCode = Int32.Parse(DR["RegionCode"].ToString());
                RegionName = DR["RegionName"].ToString();
                Section = Int32.Parse(DR["RegionSection"].ToString());
            }	/* 处理异常 */
            catch (Exception e)
            {
                Errmsg = e.Message;
            }
            return Errmsg;
        }
    }
}
