/*
 * Modal picker with two modes. Mode 0 lists lift devices from a DataTable and returns the chosen
 * row's ID. Any other mode shows 64 floor check boxes and returns the checked floor numbers joined
 * with '|'. ShowMe builds the form, shows it modally and reads the result with Selected;
 * cancelling returns the value passed in. In single-select mode, checking one floor unchecks the
 * rest.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace Lift
{
    /// <summary>
    /// 电梯选择(Mode 0, 返回电梯的设备号) 和楼层选择(Mode 1, 返回 1~64 中选定的楼层, 以|分隔)
    /// 取消时返回原来的值
    /// </summary>
    public class FrmFloor : MySkins.MyForm
    {
        private ListBox LstLift;
        private CheckBox[] CkFloor = new CheckBox[64];
        private CheckBox CkAll;
        private Button BtnOk, BtnCancel;
        private DataTable Lifts;
        private bool Single;

        /// <summary>
        /// h is the vertical position of the OK and Cancel buttons, which depends on which mode's
        /// controls were placed.
        /// </summary>
        private FrmFloor(int Mode, DataTable Devices, string Current, bool SingleSelect)
        {
            Lifts = Devices;
            Single = SingleSelect;
            Name = "FrmFloor";
            StartPosition = FormStartPosition.CenterParent;
            SizeAble = false;
            Ctrbox = false;
            ShowInTaskbar = false;
            int h;
            if (Mode == 0)
            {
                Text = clsmain.SysInfo[110];
                LstLift = new ListBox { Name = "LstLift", Location = new Point(8, 8), Size = new Size(344, 244) };
                for (int i = 0; i < Devices.Rows.Count; i++)
                {
                    DataRow R = Devices.Rows[i];
                    LstLift.Items.Add(clsmain.SysInfo[111] + R["ID"] + "  " + R["Address"] + "  (" + clsmain.SysInfo[259] + ":" + R["RegionCode"] + ")");
                    // The current value is matched as the ID's text, so the matching lift is
                    // preselected.
                    if (R["ID"].ToString() == Current) LstLift.SelectedIndex = i;
                }
                // Double-clicking a row confirms the choice, the same as pressing OK.
                LstLift.DoubleClick += delegate { if (LstLift.SelectedIndex >= 0) BtnOk.PerformClick(); };
                contentPanel.Controls.Add(LstLift);
                h = 260;
            }
            else
            {
                Text = clsmain.SysInfo[112];
                // Pipes are added at both ends so a floor matches only as a whole entry. For
                // example, "1|11" becomes "|1|11|": "|1|" and "|11|" match, but "|2|" does not.
                string Cur = "|" + Current + "|";
                for (int i = 0; i < 64; i++)
                {
                    // Eight boxes per row: column i % 8 and row i / 8. For example, floor 10 has i
                    // = 9, giving column 1, row 1 at (51, 34).
                    CkFloor[i] = new CheckBox { Name = "CkFloor" + (i + 1), Text = (i + 1).ToString(), Location = new Point(8 + (i % 8) * 43, 8 + (i / 8) * 26),
                        Size = new Size(42, 22), Checked = Cur.IndexOf("|" + (i + 1) + "|") >= 0 };
                    CkFloor[i].CheckedChanged += CkFloor_CheckedChanged;
                    contentPanel.Controls.Add(CkFloor[i]);
                }
                // Hidden in single-select mode, where checking every floor would conflict with the
                // one-floor rule.
                CkAll = new CheckBox { Name = "CkAll", Text = clsmain.SysInfo[123], Location = new Point(8, 218), Size = new Size(120, 22), Visible = !SingleSelect };
                // Setting Checked raises each box's CheckedChanged event.
                CkAll.Click += delegate { foreach (CheckBox C in CkFloor) C.Checked = CkAll.Checked; };
                contentPanel.Controls.Add(CkAll);
                h = 246;
            }
            BtnOk = new Button { Name = "BtnOk", Text = "确认", Location = new Point(144, h), Size = new Size(100, 26), DialogResult = DialogResult.OK };
            BtnCancel = new Button { Name = "BtnCancel", Text = "取消", Location = new Point(252, h), Size = new Size(100, 26), DialogResult = DialogResult.Cancel };
            contentPanel.Controls.Add(BtnOk);
            contentPanel.Controls.Add(BtnCancel);
            AcceptButton = BtnOk;
            CancelButton = BtnCancel;
            // Title strip, content up to the buttons, button row and bottom edge.
            ClientSize = new Size(364, 23 + h + 34 + 23);
            clsmain.SetGUILag(this);
        }

        //单层卡只能选一层
        private void CkFloor_CheckedChanged(object sender, EventArgs e)
        {
            // Unchecking raises this event too, but it returns at once, so clearing the other
            // boxes does not recurse.
            CheckBox Ck = (CheckBox)sender;
            if (!Single || !Ck.Checked) return;
            foreach (CheckBox C in CkFloor)
                if (C != Ck) C.Checked = false;
        }

        private string Selected()
        {
            // LstLift is created only in mode 0. The list index equals the row index because the
            // list was filled in table order.
            if (LstLift != null)
                return LstLift.SelectedIndex < 0 ? "" : Lifts.Rows[LstLift.SelectedIndex]["ID"].ToString();
            string s = "";
            for (int i = 0; i < 64; i++)
                if (CkFloor[i].Checked) s = s == "" ? (i + 1).ToString() : s + "|" + (i + 1);
            return s;
        }

        /// <summary>
        /// Mode 0: 从 Devices 中选电梯, 返回设备号; Mode 1: 选楼层, 返回"1|5|8"; SingleSelect: 只能选一层
        /// </summary>
        public static string ShowMe(int Mode, DataTable Devices, string Current, bool SingleSelect, IWin32Window Owner)
        {
            using (FrmFloor frm = new FrmFloor(Mode, Devices, Current, SingleSelect))
            {
                // Cancel returns Current unchanged. OK with nothing selected returns "".
                if (frm.ShowDialog(Owner) == DialogResult.OK)
                    return frm.Selected();
                return Current;
            }
        }
    }
}
