/*
 * Lets the user pick an integer by dragging along a bar. A left press starts tracking, each move
 * maps the mouse x to a value, and any release stops it. Only a real change of value raises
 * L_ValueChanged. Painting draws the full background bar, then a foreground bar whose right end
 * follows the value.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace FENDEDOR
{
    /// <summary>
    /// 自绘水平滑动条。鼠标按下、拖动改变 L_Value（L_Minimum ~ L_Maximum）并引发 L_ValueChanged；
    /// 代码设置 L_Value 不引发事件。
    /// </summary>
    [DefaultEvent("L_ValueChanged")]
    public class VELLATRA_TrackBar : Control
    {
        public delegate void L_ValueChangedEventHandler(object sender, L_ValueEventArgs e);
        public event L_ValueChangedEventHandler L_ValueChanged;

        int _Value = 0;
        /// <summary>
        /// True between a left-button press and the next mouse-up; moves without it are ignored.
        /// </summary>
        bool bDown;

        [Category("FENDEDOR"), Description("背景条颜色")]
        public Color L_BarBackColor { get; set; } = Color.Gainsboro;
        [Category("FENDEDOR"), Description("进度条颜色")]
        public Color L_BarForeColor { get; set; } = Color.Gray;
        [Category("FENDEDOR"), Description("条的粗细")]
        public int L_BarSize { get; set; } = 14;
        [Category("FENDEDOR"), Description("是否是圆角")]
        public bool L_IsRound { get; set; } = true;
        [Category("FENDEDOR"), Description("最大值")]
        public int L_Maximum { get; set; } = 100;
        [Category("FENDEDOR"), Description("最小值")]
        public int L_Minimum { get; set; } = 0;
        [Category("FENDEDOR"), Description("方向")]
        public Orientation L_Orientation { get; set; } = Orientation.Horizontal_LR;
        [Category("FENDEDOR"), Description("当前值")]
        public int L_Value
        {
            get { return _Value; }
            // Clamps to the bounds at the time of the set; changing L_Minimum or L_Maximum later
            // does not re-clamp a stored value.
            set { _Value = Math.Max(L_Minimum, Math.Min(L_Maximum, value)); Invalidate(); }
        }

        public VELLATRA_TrackBar()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.UserPaint
                | ControlStyles.ResizeRedraw | ControlStyles.SupportsTransparentBackColor, true);
        }

        /// <summary>
        /// 按鼠标横坐标取值，值变化时引发 L_ValueChanged
        /// </summary>
        void pSetFromMouse(int x)
        {
            int track = Math.Max(1, Width - L_BarSize);
            // Half a bar width is taken off x, and the track is Width minus the bar size, so the
            // cap centres map to the ends. Example: Width 214, bar 14, range 0–100 and x 107 give
            // 100 × 100 / 200 = 50.
            int v = L_Minimum + (int)Math.Round((L_Maximum - L_Minimum) * (double)(x - L_BarSize / 2) / track);
            v = Math.Max(L_Minimum, Math.Min(L_Maximum, v));
            // An unchanged value raises no event, so a drag within one step is silent.
            if (v == _Value) return;
            L_Value = v;
            L_ValueChanged?.Invoke(this, new L_ValueEventArgs(v.ToString(), v));
        }
        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            if (e.Button != MouseButtons.Left) return;
            bDown = true;
            pSetFromMouse(e.X);
        }
        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if (bDown) pSetFromMouse(e.X);
        }
        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            bDown = false;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
            float h = Math.Min(L_BarSize, Height), y = (Height - h) / 2;
            float range = Math.Max(1, L_Maximum - L_Minimum);
            // Example: Width 214, h 14 and value 50 of 0–100 give end 14 + 200 × 0.5 = 114; at the
            // minimum, end equals h.
            float end = h + (Width - h) * (_Value - L_Minimum) / range;
            pDrawBar(e.Graphics, L_BarBackColor, y, h, Width);
            pDrawBar(e.Graphics, L_BarForeColor, y, h, end);
        }
        /// <summary>
        /// 从左端画到 right 的一段横条，圆角时两端为半圆
        /// </summary>
        void pDrawBar(Graphics g, Color color, float y, float h, float right)
        {
            using (SolidBrush brush = new SolidBrush(color))
            {
                // A bar no longer than h, such as the foreground bar at the minimum, is drawn as a
                // plain rectangle.
                if (L_IsRound && right > h)
                {
                    g.FillEllipse(brush, 0, y, h, h);
                    g.FillEllipse(brush, right - h, y, h, h);
                    // The rectangle spans between the two circle centres, so the circles and the
                    // rectangle join without a gap.
                    g.FillRectangle(brush, h / 2, y, right - h, h);
                }
                else g.FillRectangle(brush, 0, y, right, h);
            }
        }
    }
}
