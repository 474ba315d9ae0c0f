/*
 * A borderless, always-on-top tip window: a coloured bar on its left and a message beside it. It
 * shows at a fixed screen point without taking focus and closes itself after a delay. The TipsType
 * constructor turns the tip kind into a bar colour and fills in white and black for empty colours.
 * It then hands off to the full constructor, which builds the controls and sets the timer. The
 * countdown starts only in OnShown, so the delay is measured from when the tip actually appears.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace FENDEDOR
{
    /// <summary>
    /// VELLATRA_Tips 的提示窗：左侧颜色条 + 消息，在指定位置显示（不抢焦点），停留后自动关闭。
    /// 进出动画（AnimateWindowFlags）只记下，不执行。
    /// </summary>
    public class Frm_Tips : Form
    {
        /// <summary>
        /// One timer per tip. Its Tick tears down both the timer and the form.
        /// </summary>
        Timer timer = new Timer();

        /// <summary>
        /// With the defaults, a Warning tip gets an orange bar, a white background, black text and
        /// full opacity, and it stays for 200 + 2000 ms.
        /// </summary>
        public Frm_Tips(IntPtr hWnd, TipsType tipsType, string l_Msg, Point l_Location, AnimateWindowFlags l_In, AnimateWindowFlags l_Out,
            int l_Time_Stay = 2000, int l_Time_In = 200, int l_Time_Out = 200, int l_Opacity = 100,
            Color l_BackColor = default(Color), Color l_ForeColor = default(Color))
            : this(hWnd, pGetBarColor(tipsType), l_Msg, l_Location, l_In, l_Out, l_Time_Stay, l_Time_In, l_Time_Out, l_Opacity,
                  l_BackColor.IsEmpty ? Color.White : l_BackColor, l_ForeColor.IsEmpty ? Color.Black : l_ForeColor)
        {
        }

        /// <summary>
        /// Opacity is given as a percentage; for example, 80 becomes 0.8 below.
        /// </summary>
        public Frm_Tips(IntPtr hWnd, Color l_BackColor_Bar, string l_Msg, Point l_Location, AnimateWindowFlags l_In, AnimateWindowFlags l_Out,
            int l_Time_Stay, int l_Time_In, int l_Time_Out, int l_Opacity, Color l_BackColor, Color l_ForeColor)
        {
            FormBorderStyle = FormBorderStyle.None;
            ShowInTaskbar = false;
            // Manual placement is needed, or Location would be replaced by the default start
            // position.
            StartPosition = FormStartPosition.Manual;
            TopMost = true;
            Location = l_Location;
            Opacity = l_Opacity / 100.0;
            BackColor = l_BackColor;
            // AutoSize with GrowAndShrink makes the form fit its content, so longer messages give
            // a wider tip.
            AutoSize = true;
            AutoSizeMode = AutoSizeMode.GrowAndShrink;
            // The bar is added first, so it sits in front and covers the label's left edge. The
            // label's 14-pixel left padding keeps the text clear of this 6-pixel bar.
            Controls.Add(new Panel() { Dock = DockStyle.Left, Width = 6, BackColor = l_BackColor_Bar });
            Controls.Add(new Label() { AutoSize = true, Text = l_Msg, ForeColor = l_ForeColor, Font = new Font("微软雅黑", 12f), Padding = new Padding(14, 8, 8, 8) });
            // The total lifetime is the in time plus the stay time. The Math.Max keeps the
            // interval at least 1 ms, because a zero interval would throw when set.
            timer.Interval = Math.Max(1, l_Time_In + l_Time_Stay);
            timer.Tick += (s, e) => { timer.Dispose(); Dispose(); };   //Mono 在模式对话框为活动窗口时不理会 Close：关闭即释放
        }

        /// <summary>
        /// Good is green, Error is red and Warning is orange; every other TipsType value falls
        /// through to blue.
        /// </summary>
        static Color pGetBarColor(TipsType tipsType)
        {
            switch (tipsType)
            {
                case TipsType.Good: return Color.Green;
                case TipsType.Error: return Color.Red;
                case TipsType.Warning: return Color.Orange;
                default: return Color.Blue;
            }
        }

        /// <summary>
        /// Returning true makes Show display the tip without activating it, so the window that has
        /// focus keeps it.
        /// </summary>
        protected override bool ShowWithoutActivation => true;

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            // Started here rather than in the constructor, so time spent before Show is called
            // does not shorten the tip.
            timer.Start();
        }
    }
}
