/*
 * A pop-up editor for one text value. Load copies L_Label into the box. OK writes the box back and
 * raises L_Close with true. Cancel raises it with false and leaves L_Label untouched.
 */
using System;
using System.Windows.Forms;

namespace ELVOTRO
{
    /// <summary>
    /// 标签（弹出）：编辑笔记的标签；确定后L_Label为新内容，取消则不变，两者都以L_Close告知（e.obj：是否确定）
    /// </summary>
    public partial class LC_Label : UserControl
    {
        public LC_Label()
        {
            InitializeComponent();
        }

        public delegate void L_CloseEventHandler(object sender, L_EventArgs e);
        public event L_CloseEventHandler L_Close;

        /// <summary>
        /// [输入输出]标签
        /// </summary>
        public string L_Label { get; set; }

        private void LC_Label_Load(object sender, EventArgs e)
        {
            tBox_Label.Text = L_Label;
        }

        private void btn_OK_Click(object sender, EventArgs e)
        {
            L_Label = tBox_Label.Text;
            // Closing is left to the L_Close handler; with none attached, neither button closes
            // anything.
            L_Close?.Invoke(this, new L_EventArgs(true));
        }

        private void btn_Cancel_Click(object sender, EventArgs e)
        {
            L_Close?.Invoke(this, new L_EventArgs(false));
        }
    }
}
