using System;
using System.Drawing;
using System.Windows.Forms;

namespace Lift
{
    /// <summary>
    /// 登录: 用户名和密码与系统管理员表核对, 另有内置帐号 clsmain.DefaultUser/DefaultPsw
    /// </summary>
    public class FrmLogin : MySkins.MyForm
    {
        internal TextBox TxtName, TxtPsw;
        internal Button BtnOk;
        private Button BtnCancel;

        public FrmLogin()
        {
            Name = "FrmLogin";
            Text = "用户登录";
            // The height is 23 + 120 + 23 = 166 pixels: 120 for the fields and buttons plus a
            // 23-pixel band above and below.
            ClientSize = new Size(330, 23 + 120 + 23);
            StartPosition = FormStartPosition.CenterScreen;
            SizeAble = false;
            Ctrbox = false;
            contentPanel.Controls.Add(new Label { Name = "LblName", Text = "用户名:", Location = new Point(30, 22), Size = new Size(70, 20) });
            contentPanel.Controls.Add(new Label { Name = "LblPsw", Text = "密码:", Location = new Point(30, 52), Size = new Size(70, 20) });
            TxtName = new TextBox { Name = "TxtName", Text = clsmain.MySet.LastLoginUser, Location = new Point(100, 20), Size = new Size(190, 21) };
            TxtPsw = new TextBox { Name = "TxtPsw", PasswordChar = '*', Location = new Point(100, 50), Size = new Size(190, 21) };
            BtnOk = new Button { Name = "BtnOk", Text = "登录", Location = new Point(100, 84), Size = new Size(90, 26) };
            BtnCancel = new Button { Name = "BtnCancel", Text = "退出", Location = new Point(200, 84), Size = new Size(90, 26), DialogResult = DialogResult.Cancel };
            BtnOk.Click += BtnOk_Click;
            contentPanel.Controls.AddRange(new Control[] { TxtName, TxtPsw, BtnOk, BtnCancel });
            AcceptButton = BtnOk;
            CancelButton = BtnCancel;
            // When the last user name is prefilled, focus starts in the password box.
            if (TxtName.Text != "") ActiveControl = TxtPsw;
            clsmain.SetGUILag(this);
        }

        private void BtnOk_Click(object sender, EventArgs e)
        {
            // The name is trimmed and passed through ToDBC before comparing. The password is used
            // as typed, so leading and trailing spaces count.
            string sName = clsmain.ToDBC(TxtName.Text.Trim());
            string Psw = TxtPsw.Text;
            ClsSysUser U = new ClsSysUser();
            // The built-in account is matched before the table and gets root level 0. A table row
            // with the same name is never read.
            if (sName == clsmain.DefaultUser)
            {
                U.UserName = clsmain.DefaultUser;
                U.UserPsw = clsmain.DefaultPsw;
                U.UserRoot = 0;
            }
            else
                U = ClsSysUserTB.GetObj(this, sName);
            // An empty UserName is treated as an unknown user.
            if (U.UserName == "")
            {
                MessageBox.Show(this, clsmain.SysInfo[2], clsmain.SysInfo[0], MessageBoxButtons.OK, MessageBoxIcon.Error);
                TxtName.Focus();
                TxtName.SelectAll();
                return;
            }
            if (!ClsSysUserTB.CheckPsw(U.UserPsw, Psw))
            {
                MessageBox.Show(this, clsmain.SysInfo[1], clsmain.SysInfo[0], MessageBoxButtons.OK, MessageBoxIcon.Error);
                TxtPsw.Focus();
                TxtPsw.SelectAll();
                return;
            }
            // Session values and the remembered name are set only after both checks pass. WriteDAT
            // saves the name for the next login.
            clsmain.CurUserName = U.UserName;
            clsmain.CurUserRoot = U.UserRoot;
            clsmain.MySet.LastLoginUser = U.UserName;
            clsmain.WriteDAT();
            DialogResult = DialogResult.OK;
        }
    }
}
