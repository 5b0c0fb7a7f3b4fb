/*
 * Reads regions from the Region table: GetObj fetches one by code, while LoadAllData fills a
 * shared static table that FillCombox_Type copies into a combo box, so LoadAllData must run first.
 */
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;
using System.Data.OleDb;

namespace Lift
{
    public class ClsRegionCodeTB
    {
        public static ClsRegionCode GetObj(IWin32Window Owner, int RegionCode)
        {
            string Errmsg = "";
            ClsRegionCode Region = new ClsRegionCode();
            string sql = "select *  from Region where RegionCode =" + RegionCode;
            DataTable TB = ClsDataBase.LoadData(Owner, sql, 0, ref Errmsg);
            if (TB.Rows.Count > 0)
            {
                Region.SetMeInfo(TB.Rows[0]);
            }
            else
            {
                // RegionCode -1 tells the caller no row matched; the other properties keep their
                // constructor defaults.
                Region.RegionCode = -1;
            }
            return Region;
        }

        /// <summary>
        /// Shared by all callers and empty at start, so filling a combo box before any load gives
        /// an empty list.
        /// </summary>
        public static DataTable Alltable = new DataTable();

        public static string LoadAllData(IWin32Window Owner)
        {
            /* 载入数据 */
            string Errmsg = "";
            string sql = "select * from Region order by RegionCode ";
            // The whole table is replaced, not merged; the error is both shown and returned.
            Alltable = ClsDataBase.LoadData(Owner, sql, 0, ref Errmsg);
            if (Errmsg != "")
                MessageBox.Show(Owner, Errmsg, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            return Errmsg;
        }
        public static void FillCombox_Type(ComboBox Cmblist)
        {
            Cmblist.Items.Clear();
            for (int i = 0; i < Alltable.Rows.Count; i++)
            {
                // Column 0 is the first column returned by select *, added as text.
                Cmblist.Items.Add(Alltable.Rows[i][0].ToString());

            }
        }

    }
}
