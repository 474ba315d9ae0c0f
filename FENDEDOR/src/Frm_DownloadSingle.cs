/*
 * Downloads one file from LD_Url to LD_SavePath with a WebClient while showing total size, bytes
 * received, speed and a pie progress bar, then reports the outcome through DialogResult and
 * LD_Error. The Load handler attaches the progress and completion handlers, starts the
 * asynchronous download and starts the stopwatch. Each progress event restarts timer1, so the
 * timer only ticks after LD_Interval ms with no progress. The cancel button and the timer tick
 * both store a message in LD_Error and call CancelAsync, and the completion handler then sets
 * DialogResult. sUnit is chosen once from the total size and reused for every later figure.
 */
using System;
using System.Windows.Forms;
using System.Net;
using System.Diagnostics;
using System.ComponentModel;

namespace FENDEDOR
{
    /// <summary>
    /// 单文件下载窗口。
    /// </summary>
    public partial class Frm_DownloadSingle : Form
    {
        private Label lbl_Received;
        private Label lbl_Speed;
        private Timer timer1;
        private VELLATRA_ProgressBar vellaTra_ProgressBar1;
        private WebClient webClient = new WebClient();
        private Stopwatch stopWatch = new Stopwatch();
        /// <summary>
        /// Bytes received at the previous label refresh, used as the baseline for the speed
        /// calculation.
        /// </summary>
        private long lRecived_LastAll = 0;
        private Button btn_cancel;
        private Label lbl_size;
        /// <summary>
        /// Empty until pGetSize first runs; after that it stays fixed, so received and speed use
        /// the same unit as the size label.
        /// </summary>
        private string sUnit = "";
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <returns></returns>
        public Frm_DownloadSingle()
        {
            InitializeComponent();
            L_Win32.CloseButtonDisabled(this.Handle);
            // With this constructor, LD_Url and LD_SavePath must be set before the form loads,
            // because Load builds a Uri from LD_Url.
            this.LD_Interval = 30000;
        }
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="lD_Url">下载的URL地址。(下载源)</param>
        /// <param name="lD_SavePath">下载的保存路径。（下载目的地）</param>
        /// <param name="lD_Interval">下载的超时时间. 默认：30s</param>
        /// <returns></returns>
        public Frm_DownloadSingle(string lD_Url, string lD_SavePath, int lD_Interval = 30000)
        {
            InitializeComponent();
            L_Win32.CloseButtonDisabled(this.Handle);
            this.LD_Url = lD_Url;
            this.LD_SavePath = lD_SavePath;
            this.LD_Interval = lD_Interval;
        }
        /// <summary>
        /// 下载的URL地址。(下载源)
        /// </summary>
        /// <returns></returns>
        public string LD_Url { get; set; }
        /// <summary>
        /// 下载的保存路径。（下载目的地）
        /// </summary>
        /// <returns></returns>
        public string LD_SavePath { get; set; }
        /// <summary>
        /// 下载失败时获取的错误消息。
        /// </summary>
        /// <returns></returns>
        public string LD_Error { get; set; }
        /// <summary>
        /// 下载超时时间，单位为ms。默认为30秒
        /// </summary>
        /// <returns></returns>
        public int LD_Interval { get; set; }
        /// <summary>
        /// 下载大小
        /// </summary>
        /// <param name="lb"></param>
        /// <returns></returns>
        private double pGetSize(Int64 lb)
        {
            // Divides by the largest power of 1024 that lb strictly exceeds and rounds to two
            // decimals, e.g. 5242880 bytes is above 1024^2 but not 1024^3, giving 5 with unit MB;
            // exactly 1024 bytes stays 1024 B, and zero or negative values fall to B.
            double d = 0;
            if (lb > Math.Pow(1024, 3))
            {
                if (sUnit == "")
                {
                    sUnit = "GB";
                }
                d = Math.Round(Convert.ToDouble(lb) / (Math.Pow(1024, 3)), 2);
            }
            else if (lb > Math.Pow(1024, 2))
            {
                if (sUnit == "")
                {
                    sUnit = "MB";
                }
                d = Math.Round(Convert.ToDouble(lb) / (Math.Pow(1024, 2)), 2);
            }
            else if (lb > Math.Pow(1024, 1))
            {
                if (sUnit == "")
                {
                    sUnit = "KB";
                }
                d = Math.Round(Convert.ToDouble(lb) / (Math.Pow(1024, 1)), 2);
            }
            else
            {
                if (sUnit == "")
                {
                    sUnit = "B";
                }
                d = Math.Round(Convert.ToDouble(lb), 2);
            }
            return d;
        }
        /// <summary>
        /// Returns the divisor for a unit string; any string other than GB, MB or KB, including an
        /// empty one, gives 1.
        /// </summary>
        private Int64 pGetUnit(String sunit)
        {
            if (sunit == "GB")
                return (Int64)(Math.Pow(1024, 3));
            else if (sunit == "MB")
                return (Int64)(Math.Pow(1024, 2));
            else if (sunit == "KB")
                return (Int64)(Math.Pow(1024, 1));
            else
                return (Int64)(Math.Pow(1024, 0));
        }
        /// <summary>
        /// Progress events may arrive off the UI thread, so each setter re-invokes itself on the
        /// control's thread before touching the control.
        /// </summary>
        private void pSet_Lbl_Received(string s)
        {
            if (this.lbl_Received.InvokeRequired)
            {
                this.lbl_Received.Invoke(new Action<string>(pSet_Lbl_Received), new Object[] { s });
            }
            else
            {
                this.lbl_Received.Text = s;
            }
        }
        private void pSet_Lbl_Speed(string s)
        {
            if (this.lbl_Speed.InvokeRequired)
            {
                this.lbl_Speed.Invoke(new Action<string>(pSet_Lbl_Speed), new Object[] { s });
            }
            else
            {
                this.lbl_Speed.Text = s;
            }
        }
        private void pSet_Lbl_Size(string s)
        {
            if (this.lbl_size.InvokeRequired)
            {
                this.lbl_size.Invoke(new Action<string>(pSet_Lbl_Size), new Object[] { s });
            }
            else
            {
                this.lbl_size.Text = s;
            }
        }
        private void pSet_PBar(int i)
        {
            if (this.vellaTra_ProgressBar1.InvokeRequired)
            {
                this.vellaTra_ProgressBar1.Invoke(new Action<int>(pSet_PBar), new Object[] { i });
            }
            else
            {
                this.vellaTra_ProgressBar1.L_Value = i;
            }
        }
        private void Frm_DownloadSingle_Load(object sender, EventArgs e)
        {
            // Only the interval is set here; the timer is first started by a progress event.
            timer1.Interval = LD_Interval;
            webClient.DownloadProgressChanged += WebClient_DownloadProgressChanged;
            webClient.DownloadFileCompleted += WebClient_DownloadFileCompleted;
            // new Uri throws on a null or malformed LD_Url.
            webClient.DownloadFileAsync(new Uri(LD_Url), LD_SavePath);
            stopWatch.Start();
        }

        private void WebClient_DownloadFileCompleted(object sender, AsyncCompletedEventArgs e)
        {
            // On cancellation LD_Error is left as the cancel button or timeout set it.
            if (e.Cancelled)
            {
                this.DialogResult = DialogResult.Cancel;
            }
            else if (e.Error != null)
            {
                // Appends the inner exception's message, or an empty string when there is none.
                LD_Error = e.Error.Message + "\r\n" + (e.Error.InnerException == null ? "" : e.Error.InnerException.Message);
                this.DialogResult = DialogResult.Cancel;
            }
            else
            {
                this.DialogResult = DialogResult.OK;
            }
        }

        private void WebClient_DownloadProgressChanged(object sender, DownloadProgressChangedEventArgs e)
        {
            // Stop then Start resets the countdown, making timer1 an inactivity timeout rather
            // than a total-time limit.
            timer1.Stop();
            timer1.Start();
            // The size label is filled only once, which is also the call that fixes sUnit.
            if (lbl_size.Text == "")
            {
                pSet_Lbl_Size(pGetSize(e.TotalBytesToReceive).ToString() + " " + sUnit);
            }
            // Labels and bar refresh at most about every 800 ms so the speed is averaged over a
            // measurable span.
            if (stopWatch.ElapsedMilliseconds > 800)
            {
                // A negative delta is clamped to 0; e.g. 3145728 new bytes in MB over 1500 ms
                // gives 3 / 1.5 = 2 MB/s.
                var lw_speed = Math.Round(Convert.ToDouble(e.BytesReceived - lRecived_LastAll >= 0 ? (e.BytesReceived - lRecived_LastAll) : 0) / pGetUnit(sUnit) / (Convert.ToDouble(stopWatch.ElapsedMilliseconds) / 1000), 2);
                pSet_Lbl_Speed(lw_speed.ToString() + " " + sUnit + "/s");
                pSet_Lbl_Received(Math.Round(Convert.ToDouble(e.BytesReceived) / pGetUnit(sUnit), 2).ToString() + " " + sUnit);
                pSet_PBar(e.ProgressPercentage);
                lRecived_LastAll = e.BytesReceived;
                // Resetting after saving the baseline makes the next speed cover only bytes since
                // this refresh.
                stopWatch.Reset();
                stopWatch.Start();
            }
        }

        private void btn_Cancel_Click(object sender, EventArgs e)
        {
            LD_Error = "您取消了下载";
            // LD_Error is set first so the completion handler, seeing Cancelled, keeps this
            // message.
            webClient.CancelAsync();
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            // LD_Interval / 1000 is integer division, so 30000 shows 30 and 1500 shows 1.
            LD_Error = "连接超时。超时间隔（" + LD_Interval / 1000 + "）s";
            webClient.CancelAsync();
        }
    }
}
