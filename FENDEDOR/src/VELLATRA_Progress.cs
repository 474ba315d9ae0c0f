using System;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;

namespace FENDEDOR
{
    /// <summary>
    /// vellatra 进度条窗体
    /// </summary>
    public partial class VELLATRA_Progress : Form
    {
        /// <summary>
        /// vellatra 进度条窗体
        /// </summary>
        public VELLATRA_Progress()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 进度条背景色
        /// </summary>
        public Color L_PBarBackColor { get { return lPBar.L_SurroundLineColor; } set { lPBar.L_SurroundLineColor = value; } }
        /// <summary>
        /// 进度条样式（方形、圆形）
        /// </summary>
        public ProgressStyle L_ProgressStyle { get { return lPBar.L_ProgressStyle; } set { lPBar.L_ProgressStyle = value; } }
        /// <summary>
        /// 进度条进度类型（连续或分段）
        /// </summary>
        public ProgressType L_ProgressType { get { return lPBar.L_ProgressType; } set { lPBar.L_ProgressType = value; } }
        /// <summary>
        /// 进度条文字类型（显示百分比或者具体数值）
        /// </summary>
        public ProgressText L_ProgressText { get { return lPBar.L_ProgressText; } set { lPBar.L_ProgressText = value; } }
        /// <summary>
        /// “取消”按钮可见性【默认：可见】
        /// </summary>
        public bool L_CancelBtnVisiable { set { btn_Cancel.Visible = value; } }
        /// <summary>
        /// 标记“取消”按钮是否按下
        /// </summary>
        public bool L_CancelClicked { get; private set; }
        /// <summary>
        /// 界面状态文字
        /// </summary>
        public string L_Title { get { return this.Text; } set { this.Text = value; } }
        /// <summary>
        /// 取消时提示信息文字【默认： "正在取消……"】
        /// </summary>
        public string L_TextCancelling { get; set; } = "正在取消……";
        /// <summary>
        /// 默认状态信息文字【默认： "请稍等……"】
        /// </summary>
        public string L_TextDefault { get; set; } = "请稍等……";
        /// <summary>
        /// 参数对象
        /// </summary>
        public object L_Argument { get; set; } = null;

        private int iLastPercent;
        private string sLastStatus;
        private Thread tWork;

        /// <summary>
        /// 执行事件
        /// </summary>
        public event L_DoEventHandler L_Do;
        /// <summary>
        /// 执行事件委托
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public delegate void L_DoEventHandler(VELLATRA_Progress sender, L_DoEventArgs e);

        /// <summary>
        /// 状态更改，刷新显示
        /// </summary>
        /// <param name="sStatus"></param>
        public void L_pSetProgress(string sStatus)
        {
            // Repeated identical status text is not re-sent to the UI thread. Once cancel is
            // clicked, worker updates are ignored so the cancelling text stays shown.
            if (sStatus != sLastStatus && !L_CancelClicked)
            {
                sLastStatus = sStatus;
                pChangeString(sStatus);
            }
        }
        /// <summary>
        /// 进度更改，刷新显示
        /// </summary>
        /// <param name="iPercent"></param>
        public void L_pSetProgress(int iPercent)
        {
            // iLastPercent is reset to 0 on Load, so a first call with 0 draws nothing. After
            // cancel, later values are dropped.
            if (iPercent != iLastPercent && !L_CancelClicked)
            {
                iLastPercent = iPercent;
                pChangePBar(iPercent);
            }
        }
        /// <summary>
        /// 增量刷新进度条
        /// </summary>
        /// <param name="iPercent"></param>
        /// <param name="sStatus"></param>
        public void L_pSetProgress(int iPercent, string sStatus)
        {
            // Status goes out before the percentage, and each is filtered on its own.
            L_pSetProgress(sStatus);
            L_pSetProgress(iPercent);
        }
        private void pChangeString(string s)
        {
            // Calls from the worker are marshalled with a blocking Invoke. Once the label is
            // disposed they return silently, so updates after the dialog has closed are lost.
            if (lbl_Msg.InvokeRequired)
            {
                if (lbl_Msg.IsDisposed || lbl_Msg.Disposing) return;
                lbl_Msg.Invoke(new Action<string>(pChangeString), new object[] { s });
            }
            else
            {
                lbl_Msg.Text = s;
            }
        }
        private void pChangePBar(int i)
        {
            if (lPBar.InvokeRequired)
            {
                if (lPBar.IsDisposed || lPBar.Disposing) return;
                lPBar.Invoke(new Action<int>(pChangePBar), new object[] { i });
            }
            else
            {
                lPBar.L_Value = i;
            }
        }
        /// <summary>
        /// Runs on the worker thread, so L_Do handlers run there too and must touch the UI only
        /// through L_pSetProgress. When the handlers return, or if none are attached, the dialog
        /// exits with OK.
        /// </summary>
        private void ToDoWork()
        {
            L_Do?.Invoke(this, new L_DoEventArgs(L_Argument));
            L_pExit(true);
        }
        private void pPBarWave(bool start)
        {
            if (lPBar.InvokeRequired)
            {
                if (lPBar.IsDisposed || lPBar.Disposing) return;
                lPBar.Invoke(new Action<bool>(pPBarWave), new object[] { start });
            }
            else
            {
                if (start) lPBar.L_StartWave();
                else lPBar.L_StopWave();
            }
        }

        /// <summary>
        /// 退出时执行该方法（参数：返回OK、返回Cancel）
        /// </summary>
        /// <param name="bOKCancel">true：OK、false：Cancel</param>
        public void L_pExit(bool bOKCancel)
        {
            // Callable from any thread. A call from off the UI thread is re-run on it, and is
            // dropped if the form is already disposed.
            // Under Mono the form's own InvokeRequired stays false until Load has finished, so a worker
            // that ends at once is known by its thread and handed over through a child control.
            if (this.InvokeRequired || Thread.CurrentThread == tWork)
            {
                if (this.IsDisposed || this.Disposing) return;
                lbl_Msg.Invoke(new Action<bool>(L_pExit), new object[] { bOKCancel });
            }
            else
            {
                if (tWork != null) tWork.Abort();
                // Callers read the outcome from DialogResult: OK means the work ended, Cancel
                // means the user cancelled.
                DialogResult = bOKCancel ? System.Windows.Forms.DialogResult.OK : System.Windows.Forms.DialogResult.Cancel;
            }
        }

        /// <summary>
        /// Fields are reset before the worker starts, so the first updates compare against the
        /// default text and 0 %. L_Do and L_Argument must be set before the form is shown.
        /// </summary>
        private void VELLATRA_Progress_Load(object sender, EventArgs e)
        {
            L_Win32.CloseButtonDisabled(this.Handle);
            lbl_Msg.Text = L_TextDefault;
            iLastPercent = 0;
            sLastStatus = L_TextDefault;
            pPBarWave(true);
            // A new worker thread is created on every Load.
            tWork = new Thread(ToDoWork);
            tWork.Start();
            this.Invalidate();
        }
        private void btn_Cancel_Click(object sender, EventArgs e)
        {
            // Runs on the UI thread, so the controls are set directly. L_CancelClicked is set
            // before exit, so a handler can poll it, and from then on progress calls do nothing.
            btn_Cancel.Enabled = false;
            lbl_Msg.Text = L_TextCancelling;
            lPBar.L_StopWave();
            L_CancelClicked = true;
            L_pExit(false);
        }
    }
}
