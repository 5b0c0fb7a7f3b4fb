using System;
using System.Drawing;
using System.Windows.Forms;

namespace Lift
{
    /// <summary>
    /// 修改管理员: 用户名、密码(需旧密码)、权限级别、备注
    /// </summary>
    public class FrmSysUser : MySkins.MyForm
    {
        private TextBox TxtName, TxtOldPsw, TxtPsw1, TxtPsw2, TxtRemark;
        private ComboBox CmbRoot;
        private Button BtnOk, BtnCancel;
        private ClsSysUser User;

        public FrmSysUser(ClsSysUser U)
        {
            User = U;
            Name = "FrmSysUser";
            Text = "管理员信息";
            ClientSize = new Size(320, 276);
            StartPosition = FormStartPosition.CenterParent;
            SizeAble = false;
            Ctrbox = false;
            ShowInTaskbar = false;
            string[] Lbls = { "用户名", "旧密码", "新密码", "确认密码", "权限级别", "备注" };
            for (int i = 0; i < Lbls.Length; i++)
                contentPanel.Controls.Add(new Label { Name = "Lbl" + i, Text = Lbls[i], Location = new Point(12, 15 + 30 * i), Size = new Size(75, 20) });
            TxtName = AddText("TxtName", 0, U.UserName, '\0');
            TxtOldPsw = AddText("TxtOldPsw", 1, "", '*');
            TxtPsw1 = AddText("TxtPsw1", 2, "", '*');
            TxtPsw2 = AddText("TxtPsw2", 3, "", '*');
            // Text boxes sit at y = 12 + 30*row. The combo takes row 4 (12 + 120 = 132), so the
            // remark goes on row 5 (y 162).
            CmbRoot = new ComboBox { Name = "CmbRoot", DropDownStyle = ComboBoxStyle.DropDownList, Location = new Point(90, 132), Size = new Size(210, 20) };
            CmbRoot.Items.AddRange(new object[] { "高级管理员", "管理员", "操作员" });
            // The item index equals the stored level: 0 is top and 2 is operator. A level of 3 or
            // more shows as operator, and saving writes the index back, so it becomes 2.
            CmbRoot.SelectedIndex = U.UserRoot < 3 ? U.UserRoot : 2;
            CmbRoot.Enabled = clsmain.CurUserRoot == 0;    //只有高级管理员能改权限
            contentPanel.Controls.Add(CmbRoot);
            TxtRemark = AddText("TxtRemark", 5, U.Remark, '\0');
            BtnOk = new Button { Name = "BtnOk", Text = clsmain.SysInfo[116], Location = new Point(90, 190), Size = new Size(100, 26) };
            BtnCancel = new Button { Name = "BtnCancel", Text = "取消", Location = new Point(200, 190), Size = new Size(100, 26), DialogResult = DialogResult.Cancel };
            BtnOk.Click += BtnOk_Click;
            contentPanel.Controls.Add(BtnOk);
            contentPanel.Controls.Add(BtnCancel);
            AcceptButton = BtnOk;
            CancelButton = BtnCancel;
            clsmain.SetGUILag(this);
        }

        private TextBox AddText(string name, int row, string text, char pwd)
        {
            TextBox T = new TextBox { Name = name, Text = text, PasswordChar = pwd, Location = new Point(90, 12 + 30 * row), Size = new Size(210, 20) };
            contentPanel.Controls.Add(T);
            return T;
        }

        public static void ShowMe(IWin32Window Owner, ClsSysUser U)
        {
            // A user above level 0 may only open their own record.
            if (clsmain.CurUserRoot > 0 && clsmain.CurUserName != U.UserName)
            {
                MessageBox.Show(Owner, clsmain.SysInfo[11], clsmain.SysInfo[4], MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            using (FrmSysUser F = new FrmSysUser(U))
                F.ShowDialog(Owner);
        }

        private void BtnOk_Click(object sender, EventArgs e)
        {
            string Name0 = clsmain.ToDBC(TxtName.Text.Trim());
            //高级管理员改别人的信息不需要旧密码
            bool NeedOld = clsmain.CurUserRoot > 0 || clsmain.CurUserName == User.UserName;
            // A level-0 user editing their own record still has to give the old password.
            if (Name0 == "")
            {
                MessageBox.Show(this, clsmain.SysInfo[6], clsmain.SysInfo[4], MessageBoxButtons.OK, MessageBoxIcon.Warning);
                TxtName.Focus();
            }
            else if (NeedOld && !ClsSysUserTB.CheckPsw(User.UserPsw, TxtOldPsw.Text))
            {
                MessageBox.Show(this, clsmain.SysInfo[113], clsmain.SysInfo[4], MessageBoxButtons.OK, MessageBoxIcon.Warning);
                TxtOldPsw.Focus();
            }
            else if (TxtPsw1.Text != TxtPsw2.Text)
            {
                MessageBox.Show(this, clsmain.SysInfo[7], clsmain.SysInfo[4], MessageBoxButtons.OK, MessageBoxIcon.Warning);
                TxtPsw2.Focus();
            }
            else if (MessageBox.Show(this, clsmain.SysInfo[114], clsmain.SysInfo[4], MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                // N is filled first, and User is updated only after ModifyObj succeeds. A failed
                // save therefore leaves User unchanged and keeps the dialog open.
                ClsSysUser N = new ClsSysUser();
                N.UserName = Name0;
                N.UserPsw = TxtPsw1.Text == "" ? User.UserPsw : ClsSysUserTB.HashPsw(TxtPsw1.Text);   //新密码为空则不改密码
                N.UserRoot = (byte)CmbRoot.SelectedIndex;
                N.Remark = TxtRemark.Text.Trim();
                // The record is found by the old name, so User.UserName must not change before
                // this call.
                if (!ClsSysUserTB.ModifyObj(this, User.UserName, N, ref ClsSysUserTB.Alltable))
                    return;
                // This compares against the old name, so it has to run before User.UserName is
                // overwritten.
                if (clsmain.CurUserName == User.UserName)
                    clsmain.CurUserName = N.UserName;
                User.UserName = N.UserName;
                User.UserPsw = N.UserPsw;
                User.UserRoot = N.UserRoot;
                User.Remark = N.Remark;
                // Setting DialogResult closes the modal dialog.
                DialogResult = DialogResult.OK;
            }
        }
    }
}
