/*
 * Lets the user edit two pixel amounts for indenting and outdenting. Load clamps the incoming
 * values into the controls' 1–500 range. OK copies the values back to the properties, while Cancel
 * leaves the properties unchanged.
 */
using System;
using System.Windows.Forms;

namespace ELVOTRO
{
    /// <summary>
    /// 缩进值设置（像素）
    /// </summary>
    public partial class Frm_InOutDentSetting : Form
    {
        public Frm_InOutDentSetting()
        {
            InitializeComponent();
            this.Icon = Res_LOGO.LOGO;
        }
        /// <summary>
        /// [输入输出]增加缩进值
        /// </summary>
        public int iIndent { get; set; }
        /// <summary>
        /// [输入输出]减少缩进值
        /// </summary>
        public int iOutdent { get; set; }

        private void Frm_InOutDentSetting_Load(object sender, EventArgs e)
        {
            // Clamps first, because a NumericUpDown rejects values outside its range. For example,
            // 0 becomes 1 and 800 becomes 500.
            nud_Indent.Value = Math.Max(nud_Indent.Minimum, Math.Min(nud_Indent.Maximum, iIndent));
            nud_Outdent.Value = Math.Max(nud_Outdent.Minimum, Math.Min(nud_Outdent.Maximum, iOutdent));
        }

        private void btn_Cancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }

        private void btn_OK_Click(object sender, EventArgs e)
        {
            iIndent = (int)nud_Indent.Value;
            iOutdent = (int)nud_Outdent.Value;
            this.DialogResult = DialogResult.OK;
        }
    }
}
