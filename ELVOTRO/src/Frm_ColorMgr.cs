/*
 * Edits the name, font color, background color and font of one rich-text setting. It shows only
 * the buttons that L_Type allows and previews every change in a label. Each picker stores its
 * result in the matching property and then calls pShow to repaint the preview. OK only checks the
 * name and stores it.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DrareTec;

namespace ELVOTRO
{
    /// <summary>
    /// 富文本 字体模板/字体颜色/字体高亮颜色 增加修改
    /// </summary>
    public partial class Frm_ColorMgr : Form
    {
        public Frm_ColorMgr()
        {
            InitializeComponent();
            this.Icon = Res_LOGO.LOGO;
        }
        /// <summary>
        /// [输入]类型：字体模板编辑字体、字体颜色与背景颜色；字体颜色只编辑字体颜色；其余只编辑背景颜色
        /// </summary>
        public ERichSettingType L_Type { get; set; }
        /// <summary>
        /// [输入]查重名字
        /// </summary>
        public List<string> L_sNames { get; set; }
        /// <summary>
        /// [输入输出]名称
        /// </summary>
        public string L_Name { get; set; }
        /// <summary>
        /// [输入输出]字体颜色
        /// </summary>
        public Color L_ForeColor { get; set; } = Color.Black;
        /// <summary>
        /// [输入输出]背景颜色
        /// </summary>
        public Color L_BackColor { get; set; } = Color.White;
        /// <summary>
        /// [输入输出]字体
        /// </summary>
        public Font L_Font { get; set; } = new Font("微软雅黑", 9F);

        private void Frm_ColorMgr_Load(object sender, EventArgs e)
        {
            // The title is the action plus the enum name. For example, an empty L_Name with 字体颜色
            // gives 新增字体颜色.
            this.Text = (string.IsNullOrEmpty(L_Name) ? "新增" : "修改") + L_Type.ToString();
            tBox_Name.Text = L_Name;
            // A hidden button leaves its property at the input or default value (black text, white
            // background, 微软雅黑 9pt), and that value is still returned.
            btn_Font.Visible = L_Type == ERichSettingType.字体模板;
            btn_ForeColor.Visible = L_Type == ERichSettingType.字体模板 || L_Type == ERichSettingType.字体颜色;
            btn_BackColor.Visible = L_Type != ERichSettingType.字体颜色;
            pShow();
        }

        private void pShow()
        {
            lbl_Preview.Font = L_Font;
            lbl_Preview.ForeColor = L_ForeColor;
            lbl_Preview.BackColor = L_BackColor;
        }

        private void btn_ForeColor_Click(object sender, EventArgs e)
        {
            colorDialog1.Color = L_ForeColor;
            if (colorDialog1.ShowDialog() == DialogResult.OK)
            {
                // The color is written at once, so after Cancel the property can already hold the
                // new color; only L_Name waits for OK.
                L_ForeColor = colorDialog1.Color;
                pShow();
            }
        }

        private void btn_BackColor_Click(object sender, EventArgs e)
        {
            colorDialog1.Color = L_BackColor;
            if (colorDialog1.ShowDialog() == DialogResult.OK)
            {
                L_BackColor = colorDialog1.Color;
                pShow();
            }
        }

        private void btn_Font_Click(object sender, EventArgs e)
        {
            fontDialog1.Font = L_Font;
            if (fontDialog1.ShowDialog() == DialogResult.OK)
            {
                L_Font = fontDialog1.Font;
                pShow();
            }
        }

        private void btn_Cancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }

        private void btn_OK_Click(object sender, EventArgs e)
        {
            // Empty text is refused with a tip shown on the name box. The dialog stays open
            // because DialogResult is not set.
            if (string.IsNullOrEmpty(tBox_Name.Text))
            {
                LTipSimple.Show(tBox_Name, "名称不能为空！", LTipMsg.Error);
                return;
            }
            // Matching is exact and covers every entry of L_sNames. A name equal to the L_Name
            // passed in is therefore refused if the caller put it in the list. A null L_sNames
            // skips the check.
            if (L_sNames != null && L_sNames.Contains(tBox_Name.Text))
            {
                LTipSimple.Show(tBox_Name, "已存在同名" + L_Type.ToString() + "！", LTipMsg.Error);
                return;
            }
            L_Name = tBox_Name.Text;
            this.DialogResult = DialogResult.OK;
        }
    }
}
