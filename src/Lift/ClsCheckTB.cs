using System;
using System.Data;
using System.Windows.Forms;

namespace Lift
{
    /// <summary>
    /// 系统校验记录表
    /// </summary>
    public class ClsCheckTB
    {
        public static DataTable Alltable = new DataTable();

        //显示的7列(与表头 ColCk0~6 同序):记录号,校验时间,校验类型(0 脱机验证,1 联机验证),开门延时,区域码,扇区,设置步骤
        private const string BaseSql = "select ID,CkDate,CkType,Delay,RegionCode,Section,SteupType from SysCheck";

        public static DataTable LoadAllData(IWin32Window Owner)
        {
            string Err = "";
            DataTable TB = ClsDataBase.LoadData(Owner, BaseSql + " order by ID desc", 0, ref Err);
            if (Err != "")
                MessageBox.Show(Owner, clsmain.SysInfo[235] + Err, clsmain.SysInfo[0], MessageBoxButtons.OK, MessageBoxIcon.Error);
            return TB;
        }

        /// <summary>
        /// 添加校验记录,并加到显示表的最前面
        /// </summary>
        public static string AddNewObj(IWin32Window Owner, byte CkType, int Delay, int RegionCode, byte Section, byte Step, ref DataTable TB, bool ShowMsg)
        {
            string Err = ClsDataBase.ModifyData(Owner, "insert into SysCheck(CkDate,CkType,Delay,RegionCode,Section,SteupType) values(#"
                + DateTime.Now + "#," + CkType + "," + Delay + "," + RegionCode + "," + Section + "," + Step + ")");
            if (Err == "" && TB.Columns.Count > 0)
            {
                DataTable NewTB = ClsDataBase.LoadData(Owner, BaseSql + " where ID=(select max(ID) from SysCheck)", 0, ref Err);
                if (NewTB.Rows.Count > 0)
                {
                    DataRow DR = TB.NewRow();
                    DR.ItemArray = NewTB.Rows[0].ItemArray;
                    TB.Rows.InsertAt(DR, 0);
                    TB.AcceptChanges();
                }
            }
            if (Err != "" && ShowMsg)
                MessageBox.Show(Owner, Err, clsmain.SysInfo[0], MessageBoxButtons.OK, MessageBoxIcon.Error);
            return Err;
        }

        public static void DelectSel(IWin32Window Owner, DataGridViewSelectedRowCollection SelRows, ref DataTable TB)
        {
            OperateLogTB.DeleteSelRows(Owner, SelRows, "SysCheck", clsmain.SysInfo[70], ref TB);
        }
    }
}
