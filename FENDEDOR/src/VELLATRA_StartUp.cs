/*
 * Shows a borderless splash form sized to L_Bitmap, at least 300×100. On load it runs the L_Do
 * handlers on a background thread. When they return, it waits out the rest of L_ShowTimeLeast. It
 * then sets DialogResult on the UI thread, which closes a form shown with ShowDialog.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;

namespace FENDEDOR
{
    /// <summary>
    /// 启动画面：显示 L_Bitmap，在后台线程上运行 L_Do（与 VELLATRA_Progress 相同），
    /// L_Do 结束且至少显示了 L_ShowTimeLeast 毫秒后关闭。L_Do 通过 sender.L_Argument 交回结果。
    /// </summary>
    public class VELLATRA_StartUp : Form
    {
        public delegate void L_DoEventHandler(VELLATRA_StartUp sender, L_DoEventArgs e);
        public event L_DoEventHandler L_Do;

        public Image L_Bitmap { get; set; }
        public object L_Argument { get; set; } = null;
        /// <summary>最少显示的毫秒数</summary>
        public int L_ShowTimeLeast { get; set; } = 0;

        public VELLATRA_StartUp()
        {
            FormBorderStyle = FormBorderStyle.None;
            StartPosition = FormStartPosition.CenterScreen;
            ShowInTaskbar = false;
            BackgroundImageLayout = ImageLayout.Center;
        }

        protected override void OnLoad(EventArgs e)
        {
            BackgroundImage = L_Bitmap;
            ClientSize = new Size(Math.Max(L_Bitmap?.Width ?? 0, 300), Math.Max(L_Bitmap?.Height ?? 0, 100));
            base.OnLoad(e);
            Stopwatch sw = Stopwatch.StartNew();
            new Thread(() =>
            {
                // Handlers run off the UI thread, so they must not touch controls directly.
                L_Do?.Invoke(this, new L_DoEventArgs(L_Argument));
                int iRest = L_ShowTimeLeast - (int)sw.ElapsedMilliseconds;
                // Example: L_ShowTimeLeast 2000 and a 500 ms job leave 1500 ms of sleep; a job
                // longer than the minimum closes at once.
                if (iRest > 0) Thread.Sleep(iRest);
                BeginInvoke(new Action(() => DialogResult = DialogResult.OK));
            }) { IsBackground = true }.Start();
        }
    }
}
