/*
 * A read-only preview whose properties write straight into its labels. Name, colors and font
 * therefore read back whatever the labels currently hold. Only the type is kept in a field.
 */
using System.Drawing;
using System.Windows.Forms;

namespace ELVOTRO
{
    /// <summary>
    /// 字体模板/字体颜色/字体高亮颜色 显示（Frm_Mgr的查看器）：名称与示例文字
    /// </summary>
    public partial class Mgr_Color : UserControl
    {
        public Mgr_Color()
        {
            InitializeComponent();
        }
        /// <summary>
        /// 类型
        /// </summary>
        public ERichSettingType L_Type { get { return eType; } set { eType = value; label1.Text = value.ToString() + "："; } }
        /// <summary>
        /// This is the backing field for L_Type. The setter also retitles the first label with the
        /// enum member name and a full-width colon, so a member X shows "X：".
        /// </summary>
        private ERichSettingType eType;
        /// <summary>
        /// 名称
        /// </summary>
        public string L_Name { get { return lbl_Name.Text; } set { lbl_Name.Text = value; } }
        /// <summary>
        /// 字体颜色
        /// </summary>
        public Color L_FontColor { get { return lbl_Preview.ForeColor; } set { lbl_Preview.ForeColor = value; } }
        /// <summary>
        /// 背景（高亮）颜色
        /// </summary>
        public Color L_BCColor { get { return lbl_Preview.BackColor; } set { lbl_Preview.BackColor = value; } }
        /// <summary>
        /// 字体
        /// </summary>
        public Font L_Font { get { return lbl_Preview.Font; } set { lbl_Preview.Font = value; } }
    }
}
