/*
 * Dialog for entering a name, a colour and, for categories only, a note, for a new entry or to
 * change an existing one. The caller sets the input properties before showing it; Load copies them
 * into the controls, and OK validates the name and writes name, colour and note back to those
 * properties before closing. Cancel leaves them untouched, so outputs are meaningful only after an
 * OK result.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using DrareTec;
namespace ELVOTRO
{
    /// <summary>
    /// 模式增加 类别/级别
    /// </summary>
    public partial class Frm_ModeLevelAdd : Form
    {
        /// <summary>
        /// One converter parses L_sColor in Load and formats the chosen colour on OK, so a stored
        /// string reads back as the same colour; a named colour gives "Red", an unnamed one its
        /// components such as "255, 128, 0".
        /// </summary>
        ColorConverter cc = new ColorConverter();
        public Frm_ModeLevelAdd()
        {
            InitializeComponent();
            this.Icon = Res_LOGO.LOGO;
        }
        /// <summary>
        /// [输入]是否为新增
        /// </summary>
        public bool L_bIsNew { get; set; }

        /// <summary>
        /// [输入]是否为新增模式
        /// </summary>
        public bool L_bIsMode { get; set; }

        /// <summary>
        /// [输入输出]名称
        /// </summary>
        public string L_sName { get; set; }
        /// <summary>
        /// [输入输出]颜色
        /// </summary>
        public string L_sColor { get; set; }
        /// <summary>
        /// [输入]查重名字
        /// </summary>
        public List<string> L_lsAllNames { get; set; }
        /// <summary>
        /// [输入输出]类别备注（仅类别）
        /// </summary>
        public string L_sNote { get; set; }


        private void Frm_ModeLevelAdd_Load(object sender, EventArgs e)
        {
            this.Text        = this.L_bIsNew ? "新增" :  "修改" ;
            this.tBox_Name.Text  = this.L_bIsNew ? ""   : this.L_sName;
            this.tBox_Note.Text  = this.L_bIsNew ? ""   : this.L_sNote;
            // Levels keep their colour in NOTE and have no note of their own: the note row is
            // hidden and the form shrinks by its height (the buttons are anchored to the bottom).
            if (!this.L_bIsMode)
            {
                this.label3.Visible = this.tBox_Note.Visible = false;
                this.ClientSize = new Size(this.ClientSize.Width, this.ClientSize.Height - 33);
            }
            // A new entry always starts white even if L_sColor was set; an edited entry with an
            // empty colour string also shows white.
            this.panel_Color.BackColor = this.L_bIsNew ? Color.White : string.IsNullOrEmpty(this.L_sColor) ? Color.White : (Color)cc.ConvertFromInvariantString(this.L_sColor);

            this.tBox_Name.Focus();
        }

        private void btn_Color_Click(object sender, EventArgs e)
        {
            if (colorDialog1.ShowDialog() == DialogResult.OK)
            {
                panel_Color.BackColor = colorDialog1.Color;
            }
        }

        private void btn_Cancel_Click(object sender, EventArgs e)
        {
            // Assigning DialogResult closes a form shown with ShowDialog.
            this.DialogResult = DialogResult.Cancel;
        }

        private void btn_OK_Click(object sender, EventArgs e)
        {
            // Checks run in order: empty, the reserved word, an apostrophe, then an exact,
            // case-sensitive match in L_lsAllNames; a name of only spaces is not empty and passes.
            if (!string.IsNullOrEmpty(tBox_Name.Text))
            {
                if (tBox_Name.Text == "全部")
                {
                    LTipSimple.Show(tBox_Name, "不能使用“全部”作为类别/级别名称！", LTipMsg.Error);
                    tBox_Name.Focus();
                    return;
                }
                if (tBox_Name.Text.Contains("\'"))
                {
                    LTipSimple.Show(tBox_Name, "名称包含特殊字符“'”！", LTipMsg.Error);
                    tBox_Name.Focus();
                    return;
                }
                if (this.L_lsAllNames.Contains(tBox_Name.Text))
                {
                    LTipSimple.Show(tBox_Name, "已存在同名" + (this.L_bIsMode ? "类别名" : "级别名") + "！", LTipMsg.Error);
                    tBox_Name.Focus();
                    return;
                }
                this.L_sName = tBox_Name.Text;
                // The swatch colour is always written back, so OK on a new entry with no colour
                // picked stores white.
                this.L_sColor = cc.ConvertToInvariantString(panel_Color.BackColor);
                this.L_sNote = tBox_Note.Text;
                this.DialogResult = DialogResult.OK;
            }
            else { LTipSimple.Show(tBox_Name, "名称不能为空！", LTipMsg.Error); }
        }
    }
}
