/*
 * Non-modal wait window that shows a message, up to two progress bars and an optional cancel
 * button. Controls are stacked top to bottom, and only visible ones add height. The cancel button
 * only sets the shared clsmain.AbortLoop flag, so the running loop must poll that flag to stop.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Lift
{
    /// <summary>
    /// 操作等待窗口(非模式): 提示信息, 一个或两个进度条, 可取消时的取消按钮(置 clsmain.AbortLoop)
    /// </summary>
    public class FrmMsg : MySkins.MyForm
    {
        private Label LblMsg = new Label();
        private ProgressBar ProgBar1 = new ProgressBar();
        private ProgressBar ProgBar2 = new ProgressBar();
        private Button BtnCancel = new Button();

        /// <summary>
        /// Single-bar form with maximum 100, no cancel button and no second bar.
        /// </summary>
        public FrmMsg(string Msg, bool ShowProg)
            : this(Msg, ShowProg, 100, false, false, 100)
        {
        }

        /// <summary>
        /// y tracks the next free row, so hidden controls take no space. For example, with both
        /// bars and the cancel button: 10 + 42 + 26 + 26 + 33 = 137. The client height is then 137
        /// + 25.
        /// </summary>
        public FrmMsg(string Msg, bool ShowProg, int ProgMax, bool CanCancel, bool ShowProg2, int ProgMax2)
        {
            int y = 10;
            LblMsg.AutoSize = false;
            LblMsg.Bounds = new Rectangle(10, y, 356, 36);
            LblMsg.TextAlign = ContentAlignment.MiddleLeft;
            LblMsg.Text = Msg;
            contentPanel.Controls.Add(LblMsg);
            y += 42;
            ProgBar1.Bounds = new Rectangle(10, y, 356, 18);
            ProgBar1.Maximum = ProgMax;
            ProgBar1.Visible = ShowProg;
            contentPanel.Controls.Add(ProgBar1);
            if (ShowProg) y += 26;
            ProgBar2.Bounds = new Rectangle(10, y, 356, 18);
            ProgBar2.Maximum = ProgMax2;
            ProgBar2.Visible = ShowProg2;
            contentPanel.Controls.Add(ProgBar2);
            if (ShowProg2) y += 26;
            BtnCancel.Name = "BtnCancel";
            BtnCancel.Text = "取消";
            BtnCancel.Bounds = new Rectangle(290, y, 76, 25);
            BtnCancel.Visible = CanCancel;
            BtnCancel.Click += new EventHandler(BtnCancel_Click);
            contentPanel.Controls.Add(BtnCancel);
            if (CanCancel) y += 33;

            Name = "FrmMsg";
            Text = clsmain.SysInfo[4];
            // 23 is the height of the skin's title strip above contentPanel and 2 is the bottom
            // border.
            ClientSize = new Size(380, y + 23 + 2);
            contentPanel.Bounds = new Rectangle(2, 23, 376, y);
            ControlBox = false;
            Ctrbox = false;
            SizeAble = false;
            ShowBottom = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
            clsmain.SetGUILag(this);
        }

        /// <summary>第一个进度条的值(超过最大值时取最大值)</summary>
        public int iProgvalue
        {
            // Values are clamped because ProgressBar.Value throws outside 0..Maximum. For example,
            // 150 with maximum 100 shows 100, and -5 shows 0.
            set { ProgBar1.Value = Math.Max(0, Math.Min(value, ProgBar1.Maximum)); }
        }

        /// <summary>第二个进度条的值</summary>
        public int iProgvalue2
        {
            set { ProgBar2.Value = Math.Max(0, Math.Min(value, ProgBar2.Maximum)); }
        }

        public int ProgBarMaximum
        {
            get { return ProgBar1.Maximum; }
        }

        public string Message
        {
            set { LblMsg.Text = value; }
        }

        /// <summary>
        /// Does not close the form. The code running the operation must check AbortLoop and then
        /// close it.
        /// </summary>
        private void BtnCancel_Click(object sender, EventArgs e)
        {
            clsmain.AbortLoop = true;
        }
    }
}
