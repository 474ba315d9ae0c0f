/*
 * Dialog for creating or editing a notebook. The caller sets L_bNew, L_sName, L_sNote and L_sColor
 * before showing it, and Load copies them into the title and controls. Clicking the color panel
 * picks a new color. OK validates the input, writes the trimmed name, note, color string and
 * password hash back to the properties, and closes with OK. A failed check shows a message and
 * keeps the dialog open.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using VellaRio.TEXT;

namespace LNStartUp
{
    /// <summary>
    /// 新建或编辑笔记簿：名称、说明、颜色、密码
    /// </summary>
    public partial class Frm_NewUser : Form
    {
        public Frm_NewUser()
        {
            InitializeComponent();
            this.Icon = Res_Logo.LOGO;
        }

        public string L_sName { get; set; } = "";
        public string L_sNote { get; set; } = "";
        /// <summary>
        /// 颜色（ColorConverter 的固定区域性字符串，如 "Red"、"93, 38, 158"）
        /// </summary>
        public string L_sColor { get; set; } = "";
        /// <summary>
        /// 要保存的密码（PSW 列）：输入密码的 MD5
        /// </summary>
        public string L_sPsw { get; private set; }
        /// <summary>
        /// true 为新建，false 为编辑
        /// </summary>
        public bool L_bNew { get; set; } = true;

        private ColorConverter cc = new ColorConverter();

        private void Frm_NewUser_Load(object sender, EventArgs e)
        {
            this.Text = L_bNew ? "新建笔记簿" : "编辑笔记簿";
            tBox_Name.Text = L_sName;
            tBox_Note.Text = L_sNote;
            // An empty color keeps the panel's designer default. A string that ColorConverter
            // cannot parse throws here.
            if (!String.IsNullOrEmpty(L_sColor))
            {
                panel_Color.BackColor = (Color)cc.ConvertFromInvariantString(L_sColor);
            }
        }

        private void panel_Color_Click(object sender, EventArgs e)
        {
            using (ColorDialog cd = new ColorDialog { Color = panel_Color.BackColor })
            {
                if (cd.ShowDialog() == DialogResult.OK)
                {
                    panel_Color.BackColor = cd.Color;
                }
            }
        }

        private void btn_OK_Click(object sender, EventArgs e)
        {
            // Checked in order: a blank name is reported before mismatched passwords.
            if (String.IsNullOrWhiteSpace(tBox_Name.Text))
            {
                lbl_Msg.Text = "名称不能为空！";
            }
            else if (tBox_Psw.Text != tBox_Psw2.Text)
            {
                lbl_Msg.Text = "两次输入的密码不一致！";
            }
            else
            {
                L_sName = tBox_Name.Text.Trim();
                L_sNote = tBox_Note.Text;
                // Written in the invariant form that Load parses back, so the stored value does
                // not depend on the culture.
                L_sColor = cc.ConvertToInvariantString(panel_Color.BackColor);
                L_sPsw = VELLATRA_PSW.EncryptMD5(tBox_Psw.Text);
                this.DialogResult = DialogResult.OK;
            }
        }
    }
}
