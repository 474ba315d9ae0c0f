/*
 * Password check dialog: the typed text, hashed first when L_PswIsMd5 is set, is compared with
 * L_Psw. A match closes with OK; a mismatch clears the box and keeps the dialog open, so only
 * Cancel ends it without a match.
 */
using System;
using System.Windows.Forms;
using DrareTec;
using VellaRio.TEXT;

namespace ELVOTRO
{
    /// <summary>
    /// 密码校验：输入密码，与 L_Psw 比对，正确时返回 OK；错误时提示并留在窗口中重新输入
    /// </summary>
    public partial class Frm_PswCheck : Form
    {
        public Frm_PswCheck()
        {
            InitializeComponent();
            this.Icon = Res_LOGO.LOGO;
        }

        /// <summary>
        /// [输入]L_Psw 是否为 MD5(密码 + L_Md5Suffix)
        /// </summary>
        public bool L_PswIsMd5 { get; set; }
        /// <summary>
        /// [输入]MD5 加密时接在密码后的后缀
        /// </summary>
        public string L_Md5Suffix { get; set; }
        /// <summary>
        /// [输入]用于比对的密码（L_PswIsMd5 时为 MD5 值）
        /// </summary>
        public string L_Psw { get; set; }

        private void btn_OK_Click(object sender, EventArgs e)
        {
            // With hashing, the suffix is appended before hashing, so it must be the same suffix
            // used when L_Psw was made.
            string sInput = L_PswIsMd5 ? VELLATRA_PSW.EncryptMD5(tBox_Psw.Text + L_Md5Suffix) : tBox_Psw.Text;
            if (sInput == L_Psw)
            {
                this.DialogResult = DialogResult.OK;
            }
            else
            {
                LTipSimple.Show(tBox_Psw, "密码错误！", LTipMsg.Error);
                tBox_Psw.Text = "";
                tBox_Psw.Focus();
            }
        }

        private void btn_Cancel_Click(object sender, EventArgs e) { this.DialogResult = DialogResult.Cancel; }
    }
}
