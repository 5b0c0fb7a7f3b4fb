using System;
using System.Data;
using System.Drawing;
using System.Security.Cryptography;
using System.Windows.Forms;

namespace Lift
{
    /// <summary>
    /// 系统管理员实体: 用户名、密码(保存的形式, 见 ClsSysUserTB.HashPsw)、权限级别(0高级管理员,1管理员,2操作员)、备注
    /// </summary>
    public class ClsSysUser
    {
        public string UserName = "";
        public string UserPsw = "";
        /// <summary>
        /// Defaults to 2, the lowest level in the summary above, until SetMeInfo overwrites it.
        /// </summary>
        public byte UserRoot = 2;
        public string Remark = "";

        public string SetMeInfo(DataRow DR)
        {
            string Err = "";
            try
            {
                UserName = DR["UserName"].ToString();
                UserPsw = DR["UserPsw"].ToString();
                UserRoot = byte.Parse(DR["UserRoot"].ToString());
                Remark = DR["Remark"].ToString();
            }
            catch (Exception ex)
            {
                Err = ex.Message;
            }
            return Err;
        }
    }

    /// <summary>
    /// 系统管理员表 SysUsers(UserName,UserPsw,UserRoot,Remark)
    /// </summary>
    public class ClsSysUserTB
    {
        public static DataTable Alltable = new DataTable();
        public static ClsSysUser TemUserObj = new ClsSysUser();

        private static string SqlText(string Value)
        {
            return Value == null ? "" : Value.Replace("'", "''");
        }

        /// <summary>
        /// 保存的密码: "PBKDF2$盐$散列"(Base64, PBKDF2-SHA256)
        /// </summary>
        public static string HashPsw(string Psw)
        {
            // 16 salt bytes and 32 hash bytes give 24 and 44 Base64 characters, so a stored value
            // is 7 + 24 + 1 + 44 = 76 characters long.
            byte[] Salt = new byte[16];
            using (RandomNumberGenerator Rng = RandomNumberGenerator.Create())
                Rng.GetBytes(Salt);
            // The 10000 iterations, SHA-256 and 32-byte output must stay identical in CheckPsw, or
            // no stored hash will match again.
            using (Rfc2898DeriveBytes Kdf = new Rfc2898DeriveBytes(Psw, Salt, 10000, HashAlgorithmName.SHA256))
                return "PBKDF2$" + Convert.ToBase64String(Salt) + "$" + Convert.ToBase64String(Kdf.GetBytes(32));
        }

        /// <summary>
        /// 输入的密码与保存的密码核对; 旧数据库中的明文密码和内置帐号照样按明文核对
        /// </summary>
        public static bool CheckPsw(string Saved, string Psw)
        {
            // Anything that does not split into exactly three '$' parts with PBKDF2 first is
            // compared as plain text, case-sensitively.
            string[] P = Saved.Split('$');
            if (P.Length != 3 || P[0] != "PBKDF2")
                return Saved == Psw;
            // The salt is taken from the stored value, so the right password derives the same 32
            // bytes and the Base64 strings compare equal.
            using (Rfc2898DeriveBytes Kdf = new Rfc2898DeriveBytes(Psw, Convert.FromBase64String(P[1]), 10000, HashAlgorithmName.SHA256))
                return Convert.ToBase64String(Kdf.GetBytes(32)) == P[2];
        }

        public static DataTable LoadAllData(IWin32Window Owner)
        {
            string err = "";
            DataTable TB = ClsDataBase.LoadData(Owner, "select UserName,UserPsw,UserRoot,Remark from SysUsers order by UserRoot,UserName", 0, ref err);
            if (err != "")
                FrmNotice.ShowMe(Owner, clsmain.SysInfo[235] + err, Color.Red, 0.01f);
            return TB;
        }

        /// <summary>
        /// 按用户名取管理员(登录用); 没有时 UserName 为 ""
        /// </summary>
        public static ClsSysUser GetObj(IWin32Window Owner, string UserName)
        {
            string err = "";
            ClsSysUser U = new ClsSysUser();
            // No match leaves the default object, whose UserName is "".
            DataTable TB = ClsDataBase.LoadData(Owner, "select UserName,UserPsw,UserRoot,Remark from SysUsers where UserName='" + SqlText(UserName) + "'", 0, ref err);
            if (TB.Rows.Count > 0)
                U.SetMeInfo(TB.Rows[0]);
            return U;
        }

        public static bool AddNewObj(IWin32Window Owner, string UserName, string Psw, string Remark, byte Root, ref DataTable DT)
        {
            string err = "";
            // Only a current user at level 0 may add accounts.
            if (clsmain.CurUserRoot > 0)
            {
                FrmNotice.ShowMe(Owner, clsmain.SysInfo[5], Color.Red, 0.01f);
                return false;
            }
            if (ClsDataBase.CheckExsit(Owner, "select UserName from SysUsers where UserName='" + SqlText(UserName) + "'", ref err))
            {
                FrmNotice.ShowMe(Owner, clsmain.SysInfo[99] + UserName, Color.Red, 0.01f);
                return false;
            }
            // Hashed before the insert so the database and the local DT row both hold the stored
            // form, not the typed password.
            Psw = HashPsw(Psw);
            err = ClsDataBase.ModifyData(Owner, "insert into SysUsers(UserName,UserPsw,UserRoot,Remark) values('" + SqlText(UserName) + "','"
                + SqlText(Psw) + "'," + Root + ",'" + SqlText(Remark) + "')");
            if (err != "")
            {
                FrmNotice.ShowMe(Owner, clsmain.SysInfo[247] + err, Color.Red, 0.01f);
                return false;
            }
            if (DT.Columns.Count > 0)
                DT.Rows.Add(UserName, Psw, Root, Remark);
            FrmNotice.ShowMe(Owner, clsmain.SysInfo[246], Color.Green, 0.02f);
            return true;
        }

        /// <summary>
        /// 修改管理员; OldName 为修改前的用户名, U.UserPsw 为保存的形式(HashPsw)
        /// </summary>
        public static bool ModifyObj(IWin32Window Owner, string OldName, ClsSysUser U, ref DataTable DT)
        {
            string err = "";
            // The comparison ignores case, so renaming to a case variant of the old name skips the
            // duplicate check.
            if (U.UserName.ToLower() != OldName.ToLower()
                && ClsDataBase.CheckExsit(Owner, "select UserName from SysUsers where UserName='" + SqlText(U.UserName) + "'", ref err))
            {
                FrmNotice.ShowMe(Owner, clsmain.SysInfo[99] + U.UserName, Color.Red, 0.01f);
                return false;
            }
            // U.UserPsw is written as given; it must be HashPsw output or the already saved value.
            err = ClsDataBase.ModifyData(Owner, "update SysUsers set UserName='" + SqlText(U.UserName) + "',UserPsw='" + SqlText(U.UserPsw)
                + "',UserRoot=" + U.UserRoot + ",Remark='" + SqlText(U.Remark) + "' where UserName='" + SqlText(OldName) + "'");
            if (err != "")
            {
                FrmNotice.ShowMe(Owner, clsmain.SysInfo[249] + err, Color.Red, 0.01f);
                return false;
            }
            if (DT.Columns.Count > 0)
                foreach (DataRow R in DT.Select("UserName='" + SqlText(OldName) + "'"))
                {
                    R["UserName"] = U.UserName;
                    R["UserPsw"] = U.UserPsw;
                    R["UserRoot"] = U.UserRoot;
                    R["Remark"] = U.Remark;
                }
            DT.AcceptChanges();
            FrmNotice.ShowMe(Owner, clsmain.SysInfo[248], Color.Green, 0.02f);
            return true;
        }

        public static void DelectSel(IWin32Window Owner, DataGridViewSelectedRowCollection selectRows, int Mode, ref DataTable AimTable)
        {
            if (selectRows.Count < 1)
                return;
            if (MessageBox.Show(Owner, clsmain.SysInfo[14], clsmain.SysInfo[4], MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                return;
            // Names are read by grid row index against AimTable, which relies on the grid showing
            // AimTable rows in the same order; all are read before any row is deleted.
            string[] Names = new string[selectRows.Count];
            for (int i = 0; i < selectRows.Count; i++)
                Names[i] = AimTable.Rows[selectRows[i].Index]["UserName"].ToString();
            foreach (string Name in Names)
            {
                string err = ClsDataBase.ModifyData(Owner, "delete from SysUsers where UserName='" + SqlText(Name) + "'");
                // Stops at the first failed delete; users deleted before it stay removed and their
                // rows are accepted.
                if (err != "")
                {
                    FrmNotice.ShowMe(Owner, err, Color.Red, 0.01f);
                    AimTable.AcceptChanges();
                    return;
                }
                foreach (DataRow R in AimTable.Select("UserName='" + SqlText(Name) + "'"))
                    R.Delete();
            }
            AimTable.AcceptChanges();
            FrmNotice.ShowMe(Owner, clsmain.SysInfo[243], Color.Green, 0.015f);
        }

        /// <summary>
        /// 表格显示: 密码以*显示, 级别显示为 cmbRoot 的项
        /// </summary>
        public static void CellValueNeeded(DataTable DT, DataGridViewCellValueEventArgs e, DataGridView DG, ComboBox cmbRoot)
        {
            if (e.ColumnIndex >= 0 && DG.Columns[e.ColumnIndex] is DataGridViewImageColumn)//修改、删除图标: Mono的空单元格不显示列的Image及NullValue
                e.Value = ((DataGridViewImageColumn)DG.Columns[e.ColumnIndex]).Image;
            if (DT == null || e.RowIndex < 0 || e.ColumnIndex < 0 || e.RowIndex >= DT.Rows.Count || e.ColumnIndex >= DT.Columns.Count)
                return;
            object V = DT.Rows[e.RowIndex][e.ColumnIndex];
            switch (DT.Columns[e.ColumnIndex].ColumnName.ToUpper())
            {
                case "USERPSW":
                    e.Value = "******";
                    break;
                case "USERROOT":
                    // int.TryParse sets i to 0 when parsing fails, so an unreadable value shows
                    // the first cmbRoot item; an out-of-range number shows the raw value. Example:
                    // "1" with three items shows item 1.
                    int i = 2;
                    int.TryParse(V.ToString(), out i);
                    e.Value = i >= 0 && i < cmbRoot.Items.Count ? cmbRoot.Items[i].ToString() : V.ToString();
                    break;
                default:
                    e.Value = V.ToString();
                    break;
            }
        }

        /// <summary>
        /// 操作员列表(日志查询用)
        /// </summary>
        public static void FillUserNames(ComboBox Cmb)
        {
            string err = "";
            Cmb.Items.Clear();
            // The empty first entry means user names start at index 1.
            Cmb.Items.Add("");
            foreach (DataRow R in ClsDataBase.LoadData(null, "select UserName from SysUsers order by UserName", 0, ref err).Rows)
                Cmb.Items.Add(R[0].ToString());
        }
    }
}
