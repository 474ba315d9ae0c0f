/*
 * A viewer panel that shows a name and a colour swatch. L_Color keeps the chosen colour, fills the
 * swatch panel with it and tints the name text with it. Color.Empty stands for "no colour".
 */
using System.Drawing;
using System.Windows.Forms;

namespace ELVOTRO
{
    /// <summary>
    /// 类别/级别 显示（Frm_Mgr的查看器）：名称与颜色
    /// </summary>
    public partial class Mgr_Mode : UserControl
    {
        public Mgr_Mode()
        {
            InitializeComponent();
        }
        /// <summary>
        /// 名称
        /// </summary>
        public string L_Name { get { return lbl_Name.Text; } set { lbl_Name.Text = value; } }
        /// <summary>
        /// 颜色（Color.Empty：无）
        /// </summary>
        public Color L_Color
        {
            get { return cColor; }
            set
            {
                // The value is stored here so the getter can return exactly what was set. That
                // includes Color.Empty, which the panel's BackColor would not report back.
                cColor = value;
                panel_Color.BackColor = value;
                // With no colour the name falls back to black text; otherwise, for example,
                // Color.Red paints both the swatch and the name red.
                lbl_Name.ForeColor = value.IsEmpty ? Color.Black : value;
            }
        }
        /// <summary>
        /// Starts empty, so a new viewer shows no colour until L_Color is set.
        /// </summary>
        private Color cColor = Color.Empty;
    }
}
