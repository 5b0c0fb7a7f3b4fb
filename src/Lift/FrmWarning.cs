/*
 * Shows a topmost, fixed-size alarm window whose red list box gains one time-stamped line for each
 * alarm. Callers add lines through Additems, and the OK button closes the form. The window caption
 * and the line text both come from entries in clsmain.SysInfo.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Lift
{
    /// <summary>
    /// 报警提示窗口: 列出报警的设备号和区域码
    /// </summary>
    public class FrmWarning : MySkins.MyForm
    {
        private ListBox LstAlarm;
        private Button BtnOk;

        public FrmWarning()
        {
            Name = "FrmWarning";
            Text = clsmain.SysInfo[124].TrimEnd(',', '，');
            ClientSize = new Size(460, 23 + 190 + 23);
            StartPosition = FormStartPosition.CenterScreen;
            SizeAble = false;
            Ctrbox = false;
            TopMost = true;
            LstAlarm = new ListBox { Name = "LstAlarm", Location = new Point(8, 8), Size = new Size(440, 140), ForeColor = Color.Red,
                Font = new Font(Font.FontFamily, 11f, FontStyle.Bold), HorizontalScrollbar = true };
            BtnOk = new Button { Name = "BtnOk", Text = "确认", Location = new Point(348, 155), Size = new Size(100, 26), DialogResult = DialogResult.OK };
            // BtnOk also carries DialogResult.OK. Calling Close here makes the button close the
            // window even when it is shown modelessly, where DialogResult alone does not close it.
            BtnOk.Click += delegate { Close(); };
            contentPanel.Controls.Add(LstAlarm);
            contentPanel.Controls.Add(BtnOk);
            AcceptButton = BtnOk;
            clsmain.SetGUILag(this);
        }

        /// <summary>
        /// 添加一条报警: 设备号, 区域码
        /// </summary>
        public void Additems(string DeviceNo, string RegionCode)
        {
            LstAlarm.Items.Add(DateTime.Now.ToString("HH:mm:ss") + " " + clsmain.SysInfo[124] + DeviceNo + clsmain.SysInfo[125]
                + "(" + clsmain.SysInfo[259] + ":" + RegionCode + ")");
            // Selecting the last item scrolls the list so the newest alarm stays in view.
            LstAlarm.SelectedIndex = LstAlarm.Items.Count - 1;
        }
    }
}
