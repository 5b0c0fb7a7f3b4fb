/*
 * Borderless, top-most notice that shows a message, fades out and closes itself. ShowMe builds the
 * form, centres it and starts a 20 ms timer. Each tick works out the remaining opacity from the
 * wall-clock time since Start, so missed ticks do not slow the fade.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Lift
{
    /// <summary>
    /// 自动关闭的提示窗口: 显示一会儿, 然后按 step 渐隐并关闭;
    /// 按经过的时间计算 (界面线程忙时也按时关闭), 不属于 owner, 不取得键盘焦点
    /// </summary>
    public class FrmNotice : Form
    {
        private Label LblText = new Label();
        private Timer timer1 = new Timer();
        private float Step;
        private DateTime Start;     //剩余 2 - step * (经过的毫秒 / 20), 大于1的部分为停留时间

        /// <summary>
        /// Private so that every notice goes through ShowMe, which sets Start and the position.
        /// </summary>
        private FrmNotice(string Text1, Color color, float step)
        {
            Step = step;
            FormBorderStyle = FormBorderStyle.None;
            ShowInTaskbar = false;
            TopMost = true;
            StartPosition = FormStartPosition.Manual;
            BackColor = color;
            Padding = new Padding(2);
            LblText.Dock = DockStyle.Fill;
            LblText.BackColor = Color.White;
            LblText.ForeColor = color;
            LblText.Font = new Font(Font.FontFamily, 10.5f, FontStyle.Bold);
            LblText.TextAlign = ContentAlignment.MiddleCenter;
            LblText.Text = Text1;
            Controls.Add(LblText);
            // Text wraps at 400 pixels, and the form is at least 240 by 60 with room for padding
            // around the text.
            Size size = TextRenderer.MeasureText(Text1, LblText.Font, new Size(400, 0), TextFormatFlags.WordBreak);
            ClientSize = new Size(Math.Max(240, size.Width + 40), Math.Max(60, size.Height + 30));
            timer1.Interval = 20;
            timer1.Tick += new EventHandler(timer1_Tick);
        }

        /// <summary>
        /// 显示提示, 不等待, 到时自动关闭
        /// </summary>
        /// <param name="owner">在其上居中显示, 可为 null</param>
        /// <param name="Text1">提示内容</param>
        /// <param name="color">文字颜色</param>
        /// <param name="step">每 20ms 渐隐的幅度</param>
        public static void ShowMe(IWin32Window owner, string Text1, Color color, float step = 0.01f)
        {
            FrmNotice frm = new FrmNotice(Text1, color, step);
            // Centres over the owner's client area when the owner is a visible Control; otherwise
            // over the primary screen's working area.
            Rectangle area = Screen.PrimaryScreen.WorkingArea;
            Control ctl = owner as Control;
            if (ctl != null && ctl.Visible)
                area = ctl.RectangleToScreen(ctl.ClientRectangle);
            frm.Location = new Point(area.X + (area.Width - frm.Width) / 2, area.Y + (area.Height - frm.Height) / 2);
            frm.Start = DateTime.Now;
            frm.Show();
            frm.timer1.Start();
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            // For example, with step 0.01, Remain = 2 - 0.01 * ms / 20. The form stays fully
            // opaque for 2000 ms while Remain is above 1, fades during the next 2000 ms and closes
            // at 4000 ms. Step 0.02 halves both phases.
            float Remain = 2f - Step * (float)((DateTime.Now - Start).TotalMilliseconds / 20);
            if (Remain <= 0)
            {
                timer1.Stop();
                Close();
                return;
            }
            if (Remain < 1) Opacity = Remain;
        }

        /// <summary>
        /// Lets the notice appear without taking focus from the window the user is typing in.
        /// </summary>
        protected override bool ShowWithoutActivation
        {
            get { return true; }
        }

        /// <summary>
        /// The timer was created in code and is not in a components container, so it is disposed
        /// here.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing) timer1.Dispose();
            base.Dispose(disposing);
        }
    }
}
