/*
 * Dialog that compares the typed code with L_Code and reports the outcome only through
 * DialogResult.
 */
using System;
using System.Windows.Forms;

namespace ELVOTRO
{
    /// <summary>
    /// 校验高级权限码：一致时返回 OK，否则返回 Cancel（由调用处提示错误）
    /// </summary>
    public partial class Frm_AdvancedCode : Form
    {
        public Frm_AdvancedCode()
        {
            InitializeComponent();
            this.Icon = Res_LOGO.LOGO;
        }

        /// <summary>
        /// [输入]已设置的高级权限码
        /// </summary>
        public string L_Code { get; set; }

        private void btn_OK_Click(object sender, EventArgs e)
        {
            // The comparison is exact and case-sensitive. If L_Code is null, no input matches,
            // because Text is never null.
            this.DialogResult = tBox_Code.Text == L_Code ? DialogResult.OK : DialogResult.Cancel;
        }

        private void btn_Cancel_Click(object sender, EventArgs e) { this.DialogResult = DialogResult.Cancel; }
    }
}
