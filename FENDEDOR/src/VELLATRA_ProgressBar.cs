/*
 * Draws a ring-shaped progress control. Each paint draws the outer circle, then one of two things.
 * Normally it draws a pie filled clockwise from the top by L_Value. While the wave timer runs, it
 * draws a fixed-size block instead. L_StartWave records the start time and starts a 30 ms timer
 * that only repaints. pGetWaveAngle turns the time elapsed since that start into an eased angle,
 * so the motion follows the clock, not the tick count.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace FENDEDOR
{
    /// <summary>
    /// 圆形进度条：外圈 + 按进度填充的扇形；L_StartWave 后进度未知时转动一个滚动块。
    /// 只能在界面线程使用（VELLATRA_Progress 会把工作线程的调用转过来）。
    /// </summary>
    public class VELLATRA_ProgressBar : Control
    {
        Timer timer = new Timer() { Interval = 30 };
        DateTime dtWaveStart;
        int _Value = 0;

        [Category("FENDEDOR"), Description("圆角大小")]
        public int L_ArcSize { get; set; } = 4;
        [Category("FENDEDOR"), Description("滚动块大小（占一圈的百分比）")]
        public int L_BlockSize { get; set; } = 15;
        [Category("FENDEDOR"), Description("外圈与进度之间的距离")]
        public int L_DistanceDraw { get; set; } = 6;
        [Category("FENDEDOR"), Description("滚动块的运动方式")]
        public MarqueeStyle L_MarqueeStyle { get; set; } = MarqueeStyle.Across_Continuous;
        [Category("FENDEDOR"), Description("滚动块走完一次的时间，单位：毫秒")]
        public int L_MarqueeTime { get; set; } = 1000;
        [Category("FENDEDOR"), Description("滚动块的速度变化")]
        public MarqueeType L_MarqueeType { get; set; } = MarqueeType.SlowInSlowOut;
        [Category("FENDEDOR"), Description("进度样式（连续、滚动、无）")]
        public ProgressStyle L_ProgressStyle { get; set; } = ProgressStyle.Continuous;
        [Category("FENDEDOR"), Description("文字类型")]
        public ProgressText L_ProgressText { get; set; } = ProgressText.None;
        [Category("FENDEDOR"), Description("形状")]
        public ProgressType L_ProgressType { get; set; } = ProgressType.Pie;
        [Category("FENDEDOR"), Description("收缩颜色")]
        public Color L_ShrinkColor { get; set; }
        [Category("FENDEDOR"), Description("收缩大小")]
        public int L_ShrinkSize { get; set; }
        [Category("FENDEDOR"), Description("进度（滑块）颜色")]
        public Color L_SliderColor { get; set; } = Color.Gray;
        [Category("FENDEDOR"), Description("外圈颜色")]
        public Color L_SurroundLineColor { get; set; } = Color.LimeGreen;
        [Category("FENDEDOR"), Description("外圈粗细")]
        public int L_SurroundLineSize { get; set; } = 2;
        [Category("FENDEDOR"), Description("文字颜色")]
        public Color L_TextColor { get; set; }

        [Category("FENDEDOR"), Description("进度值\r\n范围：0~100")]
        public int L_Value
        {
            get { return _Value; }
            // Out-of-range values are clamped, so 150 becomes 100 and -5 becomes 0; each set
            // repaints.
            set { _Value = Math.Max(0, Math.Min(100, value)); Invalidate(); }
        }

        public VELLATRA_ProgressBar()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.UserPaint
                | ControlStyles.ResizeRedraw | ControlStyles.SupportsTransparentBackColor, true);
            timer.Tick += (s, e) => Invalidate();
        }

        /// <summary>
        /// 开始滚动
        /// </summary>
        public void L_StartWave()
        {
            dtWaveStart = DateTime.Now;
            timer.Start();
        }
        /// <summary>
        /// 停止滚动
        /// </summary>
        public void L_StopWave()
        {
            timer.Stop();
            // Repaints once more, so the block disappears and the value pie, if any, shows again.
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics g = e.Graphics;
            g.SmoothingMode = SmoothingMode.AntiAlias;
            //圆放在控件中间的正方形里
            float side = Math.Min(Width, Height) - 1 - L_SurroundLineSize;
            if (side <= 0) return;
            RectangleF rOut = new RectangleF((Width - side) / 2, (Height - side) / 2, side, side);
            using (Pen pen = new Pen(L_SurroundLineColor, L_SurroundLineSize))
                g.DrawEllipse(pen, rOut);
            if (L_ProgressStyle == ProgressStyle.No) return;
            // The inner area shrinks by L_DistanceDraw on each side; with the 77 square and the
            // default 6, it is 65×65.
            RectangleF rIn = RectangleF.Inflate(rOut, -L_DistanceDraw, -L_DistanceDraw);
            if (rIn.Width <= 0 || rIn.Height <= 0) return;
            using (SolidBrush brush = new SolidBrush(L_SliderColor))
            {
                // In Continuous style the block shows only while the value is still 0, so it gives
                // way to the pie once progress is reported.
                if (timer.Enabled && (L_ProgressStyle == ProgressStyle.Marquee || _Value == 0))
                {
                    float sweep = L_BlockSize * 3.6f;
                    g.FillPie(brush, rIn.X, rIn.Y, rIn.Width, rIn.Height, pGetWaveAngle(sweep), sweep);
                }
                else if (_Value > 0)
                {
                    // The start angle -90° is twelve o'clock and the sweep runs clockwise; L_Value
                    // 25 sweeps 90°.
                    g.FillPie(brush, rIn.X, rIn.Y, rIn.Width, rIn.Height, -90f, _Value * 3.6f);
                }
            }
        }

        /// <summary>
        /// 滚动块此刻的起始角度：一周期内慢进慢出地转一圈（或来回摆一次）
        /// </summary>
        float pGetWaveAngle(float sweep)
        {
            // Holding the period at 1 or more avoids dividing by zero when L_MarqueeTime is 0 or
            // negative.
            int period = Math.Max(1, L_MarqueeTime);
            double t = (DateTime.Now - dtWaveStart).TotalMilliseconds % period / period;
            // Swing folds the phase into 0→1→0, so the block goes out and back in one period.
            if (L_MarqueeStyle == MarqueeStyle.Swing) t = t < 0.5 ? t * 2 : 2 - t * 2;
            double eased = (1 - Math.Cos(Math.PI * t)) / 2;
            double range = L_MarqueeStyle == MarqueeStyle.Swing ? 360 - sweep : 360;
            // Example with a 1000 ms period and block 15 (54°), at 250 ms. Across gives t 0.25,
            // eased ≈0.146 and angle ≈-37°. Swing gives t 0.5, eased 0.5, range 306 and angle 63°.
            return (float)(-90 + eased * range);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) timer.Dispose();
            base.Dispose(disposing);
        }
    }
}
