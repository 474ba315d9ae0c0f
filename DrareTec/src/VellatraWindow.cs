/*
 * Shows a bitmap, or a cropped or stretched part of it, in a topmost borderless window that does
 * not take focus when shown. The constructor fixes the part to draw and creates the handle. Later
 * changes go through pPost, which runs them on the handle's thread. Close disposes the window
 * together with the bitmap it holds.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace DrareTec
{
    /// <summary>
    /// 按透明度（Alpha）显示一张位图的无边框窗口。
    /// LTip.Animate 在后台线程里改它的位置、大小、透明度并调用 Show/Close：这些成员只记下新值，
    /// 再交给创建窗口的线程（界面线程）执行，所以在任何线程调用都不会抛出异常。
    /// </summary>
    public class VellatraWindow : Form
    {
        Bitmap bmp;
        bool bStretch;
        Rectangle rSource;
        Point pLocation;
        Size sSize;
        byte bAlpha;

        /// <param name="bmp">图像</param>
        /// <param name="location">窗体位置</param>
        /// <param name="alpha">透明度（0-255）</param>
        /// <param name="useCustomSize">是否自定义图像大小（否则为图像大小）</param>
        /// <param name="useStretch">是否拉伸图像（否则从图像起始点截取）</param>
        /// <param name="width">图像宽度</param>
        /// <param name="height">图像高度</param>
        /// <param name="originX">图像起始点X坐标</param>
        /// <param name="originY">图像起始点Y坐标</param>
        public VellatraWindow(Bitmap bmp, Point location, byte alpha, bool useCustomSize, bool useStretch, int width, int height, int originX, int originY)
        {
            this.bmp = bmp;
            bStretch = useStretch;
            pLocation = location;
            sSize = useCustomSize ? new Size(width, height) : bmp.Size;
            // Custom size without stretch crops width×height starting at (originX, originY);
            // otherwise the whole bitmap is the source. Example: a 400×300 bitmap with width 100,
            // height 50 and origin (20,10) shows pixels 20–119 by 10–59. With stretch, the whole
            // 400×300 is scaled into 100×50.
            rSource = useCustomSize && !useStretch ? new Rectangle(originX, originY, width, height) : new Rectangle(Point.Empty, bmp.Size);
            bAlpha = alpha;
            FormBorderStyle = FormBorderStyle.None;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.Manual;
            TopMost = true;
            DoubleBuffered = true;
            base.Location = location;
            base.Size = sSize;
            Opacity = alpha / 255.0;
            //先建句柄，后台线程才能把操作交给本线程
            CreateHandle();
        }

        /// <summary>
        /// 显示时不抢焦点
        /// </summary>
        protected override bool ShowWithoutActivation => true;

        /// <summary>
        /// These members hide the Form members with new. The getters return the cached value at
        /// once, but code that holds the window as a Form reaches the base members directly and
        /// skips pPost.
        /// </summary>
        public new Point Location { get { return pLocation; } set { pLocation = value; pPost(() => base.Location = value); } }
        public new Size Size { get { return sSize; } set { sSize = value; pPost(() => base.Size = value); } }
        public byte Alpha { get { return bAlpha; } set { bAlpha = value; pPost(() => Opacity = value / 255.0); } }
        public new void Show() { pPost(() => base.Show()); }
        //Mono 在模式对话框为活动窗口时不理会别的窗体的关闭，提示会一直留着：关闭即释放窗口
        public new void Close() { pPost(Dispose); }

        /// <summary>
        /// 在界面线程执行；窗口已关闭或界面线程已结束时什么也不做
        /// </summary>
        void pPost(Action a)
        {
            // IsDisposed is checked when the action runs, because a Close posted before it may
            // already have disposed the window.
            Action safe = () => { try { if (!IsDisposed) a(); } catch (Exception) { } };
            try
            {
                if (InvokeRequired) BeginInvoke(safe);
                else safe();
            }
            catch (Exception) { }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            e.Graphics.DrawImage(bmp, bStretch ? ClientRectangle : new Rectangle(Point.Empty, rSource.Size), rSource, GraphicsUnit.Pixel);
        }

        protected override void Dispose(bool disposing)
        {
            // The bitmap passed to the constructor is disposed with the window, so it must not be
            // used after Close.
            if (disposing) bmp.Dispose();
            base.Dispose(disposing);
        }
    }
}
