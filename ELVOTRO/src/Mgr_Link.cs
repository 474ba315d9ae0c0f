/*
 * A white viewer panel that shows four captioned text values side by side. Each L_ property reads
 * and writes its label's Text directly, so the control keeps no copy of its own. Text too long for
 * the label's width is cut off with an ellipsis.
 */
using System.Windows.Forms;

namespace ELVOTRO
{
    /// <summary>
    /// 启动项显示（Frm_Mgr的查看器）
    /// </summary>
    public partial class Mgr_Link : UserControl
    {
        public Mgr_Link()
        {
            // Creates the labels. It must run before any L_ property is used, because until then
            // the label fields are null.
            InitializeComponent();
        }
        /// <summary>
        /// 名称
        /// </summary>
        public string L_Name { get { return lbl_Name.Text; } set { lbl_Name.Text = value; } }
        /// <summary>
        /// 简码
        /// </summary>
        public string L_Short { get { return lbl_Short.Text; } set { lbl_Short.Text = value; } }
        /// <summary>
        /// 备注
        /// </summary>
        public string L_Note { get { return lbl_Note.Text; } set { lbl_Note.Text = value; } }
        /// <summary>
        /// 路径
        /// </summary>
        public string L_Path { get { return lbl_Path.Text; } set { lbl_Path.Text = value; } }
    }
}
