/*
 * Password entry dialog: the user types the password twice, and the caller reads L_Psw and
 * L_PswNote after DialogResult.OK. The input flags set before showing decide whether the loss
 * warning and the hint row are shown.
 */
using System;
using System.Windows.Forms;
using DrareTec;

namespace ELVOTRO
{
    /// <summary>
    /// 设置密码：输入两次，一致时由 L_Psw 返回
    /// </summary>
    public partial class Frm_Psw : Form
    {
        public Frm_Psw()
        {
            InitializeComponent();
            this.Icon = Res_LOGO.LOGO;
        }

        /// <summary>
        /// [输入]是否显示“密码遗失无法找回”的提示
        /// </summary>
        public bool L_ShowTip { get; set; }
        /// <summary>
        /// [输出]设置的密码
        /// </summary>
        public string L_Psw { get; set; }
        /// <summary>
        /// [输入]是否填写密码提示（加密笔记时）
        /// </summary>
        public bool L_NoteVisible { get; set; }
        /// <summary>
        /// [输出]密码提示
        /// </summary>
        public string L_PswNote { get; set; }

        private void Frm_Psw_Load(object sender, EventArgs e)
        {
            lbl_Tip.Visible = L_ShowTip;
            // 不填提示时去掉这一行，窗口缩短一行（下面的控件都靠底边）
            if (!L_NoteVisible)
            {
                label3.Visible = tBox_PswNote.Visible = false;
                // Removing 33 pixels takes out the hint row; the warning label and buttons are
                // anchored to the bottom, so they move up with the edge.
                ClientSize = new System.Drawing.Size(ClientSize.Width, ClientSize.Height - 33);
            }
        }

        private void btn_OK_Click(object sender, EventArgs e)
        {
            // An empty password is rejected before the match check, so two empty boxes never pass.
            if (string.IsNullOrEmpty(tBox_Psw.Text)) { LTipSimple.Show(tBox_Psw, "密码不能为空！", LTipMsg.Error); tBox_Psw.Focus(); return; }
            if (tBox_Psw.Text != tBox_Psw2.Text) { LTipSimple.Show(tBox_Psw2, "两次输入的密码不一致！", LTipMsg.Error); tBox_Psw2.Focus(); return; }
            // The outputs are set only on success; after Cancel they keep whatever the caller left
            // in them.
            L_Psw = tBox_Psw.Text;
            L_PswNote = tBox_PswNote.Text;
            this.DialogResult = DialogResult.OK;
        }

        private void btn_Cancel_Click(object sender, EventArgs e) { this.DialogResult = DialogResult.Cancel; }
    }
}
