// 替身: 代替外部皮肤库 MySkins (MySkins.dll, 不在项目文件中) 的 MySkins.MyForm。
// 只有程序用到的成员: contentPanel、TitlePoint、SizeAble、Ctrbox、ShowBottom。
// 无边框窗体, 自绘标题栏、关闭按钮(ControlBox, 默认有; Ctrbox 时另有最小化/最大化)和底栏;
// 拖动标题栏移动, SizeAble 时拖动边缘改变大小。
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace MySkins
{
    public class MyForm : Form
    {
        const int CaptionH = 23, BottomH = 23, Edge = 4;
        static readonly Color SkinColor = Color.FromArgb(45, 110, 180);

        /// <summary>内容面板: 位于(2,23), 左右各留2像素, 底部留23像素, 随窗体大小变化</summary>
        public Panel contentPanel;
        Point titlePoint = new Point(6, 5);
        bool sizeAble = true, ctrbox = true, showBottom = true;

        int hotBtn = -1, downBtn = -1;      // 0 关闭, 1 最大化, 2 最小化
        bool moving;
        AnchorStyles resizing;
        Point downPos;
        Rectangle downBounds;

        public MyForm()
        {
            FormBorderStyle = FormBorderStyle.None;
            BackColor = SkinColor;
            SetStyle(ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint, true);
            contentPanel = new Panel();
            contentPanel.Name = "contentPanel";
            contentPanel.BackColor = SystemColors.Control;
            contentPanel.Bounds = new Rectangle(2, CaptionH, ClientSize.Width - 4, ClientSize.Height - CaptionH - BottomH);
            contentPanel.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            Controls.Add(contentPanel);
        }

        /// <summary>标题文字的位置</summary>
        public Point TitlePoint
        {
            get { return titlePoint; }
            set { titlePoint = value; Invalidate(); }
        }

        /// <summary>能否拖动边缘改变大小</summary>
        public bool SizeAble
        {
            get { return sizeAble; }
            set { sizeAble = value; }
        }

        /// <summary>是否显示最小化/最大化按钮(关闭按钮总是显示)</summary>
        public bool Ctrbox
        {
            get { return ctrbox; }
            set { ctrbox = value; Invalidate(); }
        }

        /// <summary>是否显示底栏</summary>
        public bool ShowBottom
        {
            get { return showBottom; }
            set { showBottom = value; Invalidate(); }
        }

        Rectangle BtnRect(int i)
        {
            return new Rectangle(ClientSize.Width - 2 - 28 * (i + 1), 2, 26, 18);
        }

        bool BtnShown(int i)
        {
            return i == 0 ? ControlBox : (ctrbox && (i == 1 ? MaximizeBox : MinimizeBox));
        }

        int HitBtn(Point p)
        {
            for (int i = 0; i < 3; i++)
                if (BtnShown(i) && BtnRect(i).Contains(p)) return i;
            return -1;
        }

        AnchorStyles HitEdge(Point p)
        {
            AnchorStyles a = AnchorStyles.None;
            if (!sizeAble || WindowState != FormWindowState.Normal) return a;
            if (p.X < Edge) a |= AnchorStyles.Left;
            if (p.X >= ClientSize.Width - Edge) a |= AnchorStyles.Right;
            if (p.Y < Edge) a |= AnchorStyles.Top;
            if (p.Y >= ClientSize.Height - Edge) a |= AnchorStyles.Bottom;
            return a;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            int w = ClientSize.Width, h = ClientSize.Height;
            if (w <= 0 || h <= 0) return;
            using (LinearGradientBrush b = new LinearGradientBrush(new Rectangle(0, 0, w, CaptionH), Color.FromArgb(90, 160, 225), SkinColor, LinearGradientMode.Vertical))
                g.FillRectangle(b, 0, 0, w, CaptionH);
            if (showBottom)
                using (LinearGradientBrush b = new LinearGradientBrush(new Rectangle(0, h - BottomH, w, BottomH), SkinColor, Color.FromArgb(30, 80, 140), LinearGradientMode.Vertical))
                    g.FillRectangle(b, 0, h - BottomH, w, BottomH);
            using (Pen p = new Pen(Color.FromArgb(20, 60, 110)))
                g.DrawRectangle(p, 0, 0, w - 1, h - 1);
            using (Font f = new Font(Font, FontStyle.Bold))
                TextRenderer.DrawText(g, Text, f, titlePoint, Color.White, TextFormatFlags.NoPrefix);
            for (int i = 0; i < 3; i++)
            {
                if (!BtnShown(i)) continue;
                Rectangle r = BtnRect(i);
                if (i == hotBtn)
                    using (SolidBrush b = new SolidBrush(i == 0 ? Color.FromArgb(220, 60, 50) : Color.FromArgb(110, 170, 230)))
                        g.FillRectangle(b, r);
                using (Pen p = new Pen(Color.White, 2))
                {
                    int cx = r.X + r.Width / 2, cy = r.Y + r.Height / 2;
                    if (i == 0)
                    {
                        g.DrawLine(p, cx - 4, cy - 4, cx + 4, cy + 4);
                        g.DrawLine(p, cx - 4, cy + 4, cx + 4, cy - 4);
                    }
                    else if (i == 1)
                        g.DrawRectangle(p, cx - 5, cy - 4, 10, 8);
                    else
                        g.DrawLine(p, cx - 5, cy + 4, cx + 5, cy + 4);
                }
            }
            base.OnPaint(e);
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            Invalidate();
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            if (e.Button != MouseButtons.Left) return;
            downBtn = HitBtn(e.Location);
            if (downBtn >= 0) return;
            downPos = Control.MousePosition;
            downBounds = Bounds;
            resizing = HitEdge(e.Location);
            moving = resizing == AnchorStyles.None && e.Y < CaptionH && WindowState == FormWindowState.Normal;
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            int dx = Control.MousePosition.X - downPos.X, dy = Control.MousePosition.Y - downPos.Y;
            if (moving)
            {
                Location = new Point(downBounds.X + dx, downBounds.Y + dy);
                return;
            }
            if (resizing != AnchorStyles.None)
            {
                Rectangle r = downBounds;
                if ((resizing & AnchorStyles.Left) != 0) { r.X += dx; r.Width -= dx; }
                if ((resizing & AnchorStyles.Right) != 0) r.Width += dx;
                if ((resizing & AnchorStyles.Top) != 0) { r.Y += dy; r.Height -= dy; }
                if ((resizing & AnchorStyles.Bottom) != 0) r.Height += dy;
                if (r.Width >= 120 && r.Height >= CaptionH + BottomH + 20) Bounds = r;
                return;
            }
            AnchorStyles a = HitEdge(e.Location);
            if (a == (AnchorStyles.Left | AnchorStyles.Top) || a == (AnchorStyles.Right | AnchorStyles.Bottom)) Cursor = Cursors.SizeNWSE;
            else if (a == (AnchorStyles.Right | AnchorStyles.Top) || a == (AnchorStyles.Left | AnchorStyles.Bottom)) Cursor = Cursors.SizeNESW;
            else if ((a & (AnchorStyles.Left | AnchorStyles.Right)) != 0) Cursor = Cursors.SizeWE;
            else if (a != AnchorStyles.None) Cursor = Cursors.SizeNS;
            else Cursor = Cursors.Default;
            int hot = HitBtn(e.Location);
            if (hot != hotBtn)
            {
                hotBtn = hot;
                Invalidate(new Rectangle(0, 0, ClientSize.Width, CaptionH));
            }
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            hotBtn = -1;
            Cursor = Cursors.Default;
            Invalidate(new Rectangle(0, 0, ClientSize.Width, CaptionH));
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            moving = false;
            resizing = AnchorStyles.None;
            int btn = downBtn;
            downBtn = -1;
            if (btn < 0 || HitBtn(e.Location) != btn) return;
            if (btn == 0)
                Close();
            else if (btn == 1)
                WindowState = WindowState == FormWindowState.Maximized ? FormWindowState.Normal : FormWindowState.Maximized;
            else
                WindowState = FormWindowState.Minimized;
        }
    }
}

namespace MySkins.Controls
{
}

namespace MySkins.DataGridView
{
}
