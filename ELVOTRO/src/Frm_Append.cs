/*
 * Collects a title prefix, a title suffix and a target category for importing shared notes. It
 * fills the drop-down from L_DtMode on load and writes the three outputs only when OK is pressed.
 */
using System;
using System.Data;
using System.Windows.Forms;
using VellaRio.SQL;

namespace ELVOTRO
{
    /// <summary>
    /// 导入分享笔记的附加设置：标题前缀、后缀和类别（第一项“保持原类别”时 A_Mode 为空）
    /// </summary>
    public partial class Frm_Append : Form
    {
        public Frm_Append()
        {
            InitializeComponent();
            this.Icon = Res_LOGO.LOGO;
        }

        /// <summary>
        /// [输入]类别表（GUIDMINE, NAME）
        /// </summary>
        public DataTable L_DtMode { get; set; }
        /// <summary>
        /// [输出]标题前缀
        /// </summary>
        public string A_Prefix { get; set; }
        /// <summary>
        /// [输出]标题后缀
        /// </summary>
        public string A_Suffix { get; set; }
        /// <summary>
        /// [输出]类别 GUIDMINE，空为保持原类别
        /// </summary>
        public string A_Mode { get; set; }

        private void Frm_Append_Load(object sender, EventArgs e)
        {
            cBox_Mode.Items.Add("保持原类别");
            // L_DtMode must be set before the form loads. Item i+1 stands for row i, because the
            // fixed first item takes index 0.
            foreach (DataRow dr in L_DtMode.Rows) cBox_Mode.Items.Add(L_Func.DBToString(dr["NAME"]));
            cBox_Mode.SelectedIndex = 0;
        }

        private void btn_OK_Click(object sender, EventArgs e)
        {
            A_Prefix = tBox_Prefix.Text;
            A_Suffix = tBox_Suffix.Text;
            // Example: choosing index 2 reads the GUIDMINE of row 1, and index 0 gives an empty
            // string.
            A_Mode = cBox_Mode.SelectedIndex > 0 ? L_Func.DBToString(L_DtMode.Rows[cBox_Mode.SelectedIndex - 1]["GUIDMINE"]) : "";
            this.DialogResult = DialogResult.OK;
        }

        private void btn_Cancel_Click(object sender, EventArgs e) { this.DialogResult = DialogResult.Cancel; }
    }
}
