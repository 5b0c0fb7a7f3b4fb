/*
 * Holds one Builds row, keyed by a backslash-separated path string in the KeyValue column, and
 * writes its insert, rename and delete through ClsDataBase while mirroring each change into a
 * caller's DataTable cache. Values go into SQL text after SqlText doubles single quotes. LikeText
 * also marks LIKE wildcards as literal for statements that end in escape '!'. Each method returns
 * an error message, and an empty string means success.
 */
using System;
using System.Data;
using System.Windows.Forms;
namespace Lift
{
    class ClsBuilds
    {
        public string TableName;
        public string KeyValue = "";
        public ClsBuilds()
        {
            TableName = "Builds";
        }
        internal static string SqlText(string sValue)
        {
            return sValue == null ? "" : sValue.Replace("'", "''");
        }
        //like 的文字: 名称中的 % _ 按原字符比较(语句末尾加 escape '!')
        internal static string LikeText(string sValue)
        {
            // The '!' escape is doubled first, so the marks added for % and _ are not doubled
            // again; for example 50%_a! becomes 50!%!_a!!.
            return SqlText(sValue).Replace("!", "!!").Replace("%", "!%").Replace("_", "!_");
        }
        private bool CheckRepeatID(IWin32Window owner, string sValue)
        {
            string sCmd = "select *  from " + TableName + " where KeyValue ='" + SqlText(sValue) + "'";
            string sErr = "";
            // A failed lookup also counts as a duplicate, so an insert is blocked whenever the
            // check can't run.
            if(ClsDataBase.CheckExsit(owner, sCmd, ref sErr) || sErr != "")
                return true;
            else
                return false;
        }
        public string AddNew(IWin32Window owner,ref DataTable TB)
        {
            string sCmd = "insert into " + TableName;
            string Err = "";
            if (CheckRepeatID(owner, KeyValue))
            {
                // On a duplicate or a failed check, the repeat message is returned and the
                // database is not touched.
                Err = clsmain.SysInfo[179] + clsmain.SysInfo[180];
                return Err;
            }
            try
            {
                sCmd = sCmd + "([KeyValue]) values ('" + SqlText(KeyValue) + "')";
                Err = ClsDataBase.ModifyData(owner, sCmd, 0, CommandType.Text, null);
                // The cache gets the row only after the insert succeeded and only when TB already
                // has columns, that is, when it was loaded. The row goes to the top, and
                // AcceptChanges marks it unchanged so it is not seen as a pending edit.
                if (Err == "" && TB.Columns.Count > 0)
                {
                    DataRow DR;
                    DR = TB.NewRow();
                    DR["KeyValue"] = KeyValue;
                    TB.Rows.InsertAt(DR, 0);
                    TB.AcceptChanges();
                }
            }
            catch(Exception Exc)
            {
                Err = Exc.Message;
            }
            return Err;
        }
        public string UpdateMe(IWin32Window Owner, ref DataTable TB,string NewKeyValue)
        {
            // Renames the row keyed by the current KeyValue to NewKeyValue. KeyValue itself keeps
            // the old key, so the caller sets it before each call.
            string sCmd = "update " + TableName + " set ";
            string Err = "";
            try
            {
                sCmd = sCmd + "KeyValue ='" + SqlText(NewKeyValue) + "'";
                sCmd = sCmd + " where KeyValue ='" + SqlText(KeyValue) + "'";
                Err = ClsDataBase.ModifyData(Owner, sCmd, 0, CommandType.Text, null);
                if (Err == "" && TB.Rows.Count > 0)
                {
                    // DataTable filter expressions also escape a quote by doubling it, so SqlText
                    // works here too; only the first match is changed.
                    DataRow[] tempDR = TB.Select("KeyValue  ='" + SqlText(KeyValue) + "'");
                    if(tempDR.Length!=0)
                        tempDR[0]["KeyValue"] = NewKeyValue;
                    TB.AcceptChanges();
                }
            }
            catch (Exception Exc)
            {
                Err = Exc.Message;
            }
            return Err;
        }
        public string DeleteMe(IWin32Window Owner, ref DataTable TB)
        {
            string sCmd = "delete from " + TableName + " where KeyValue  ='" + SqlText(KeyValue) + "'";
            string Err = "";
            try
            {
                Err = ClsDataBase.ModifyData(Owner, sCmd, 0, CommandType.Text, null);
                if (Err == "" && TB.Rows.Count > 0)
                {
                    // In the cache, Delete marks the row and the following AcceptChanges removes
                    // it from TB.
                    DataRow[] tempDR = TB.Select("KeyValue  ='" + SqlText(KeyValue) + "'");
                    if(tempDR.Length!=0)
                        tempDR[0].Delete();
                    
                    TB.AcceptChanges();
                }
            }
            catch (Exception Exc)
            {
                Err = Exc.Message;
            }
            return Err;
        }
        public string SetMeInfo(System.Data.DataRow DR)
        {
            string Err = "";
            try
            {
                // Errors such as a missing KeyValue column come back as the returned message
                // instead of being thrown.
                KeyValue = DR["KeyValue"].ToString();
            }
            catch (System.Exception ex)
            {
                Err = ex.Message;
            }
            return Err;
        }
    }
}
