/*
 * A pop-up editor for a multi-line summary. Load fills the box from L_Summary. OK writes the text
 * back and raises L_Close with true. Cancel raises it with false and leaves L_Summary untouched.
 */
using System;
using System.Windows.Forms;

namespace ELVOTRO
{
    /// <summary>
    /// 摘要（弹出）：编辑笔记的摘要；确定后L_Summary为新内容，取消则不变，两者都以L_Close告知（e.obj：是否确定）
    /// </summary>
    public partial class LC_Summary : UserControl
    {
        public LC_Summary()
        {
            InitializeComponent();
        }

        public delegate void L_CloseEventHandler(object sender, L_EventArgs e);
        public event L_CloseEventHandler L_Close;

        /// <summary>
        /// [输入输出]摘要
        /// </summary>
        public string L_Summary { get; set; }

        private void LC_Summary_Load(object sender, EventArgs e)
        {
            tBox_Summary.Text = L_Summary;
        }

        private void btn_OK_Click(object sender, EventArgs e)
        {
            L_Summary = tBox_Summary.Text;
            L_Close?.Invoke(this, new L_EventArgs(true));
        }

        private void btn_Cancel_Click(object sender, EventArgs e)
        {
            // Closing is left to the L_Close handler; with no subscriber, the click does nothing.
            L_Close?.Invoke(this, new L_EventArgs(false));
        }
    }
}
