/*
 * Edits one launcher entry. The caller sets the L_ properties and L_sNames before ShowDialog, and
 * Load copies the properties into the text boxes. OK checks the boxes and writes them back to the
 * properties before closing with DialogResult.OK. Read the properties only after OK; Cancel leaves
 * them as they were passed in.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DrareTec;

namespace ELVOTRO
{
    /// <summary>
    /// 启动器 增加修改：名称、简码、路径（应用、文件夹、网址）、备注
    /// </summary>
    public partial class Frm_LinkedMgr : Form
    {
        public Frm_LinkedMgr()
        {
            InitializeComponent();
            this.Icon = Res_LOGO.LOGO;
        }
        /// <summary>
        /// [输入输出]名称
        /// </summary>
        public string L_Name { get; set; }
        /// <summary>
        /// [输入输出]简码
        /// </summary>
        public string L_Short { get; set; }
        /// <summary>
        /// [输入输出]备注
        /// </summary>
        public string L_Note { get; set; }
        /// <summary>
        /// [输入输出]路径
        /// </summary>
        public string L_Path { get; set; }
        /// <summary>
        /// [输入]查重名字
        /// </summary>
        public List<string> L_sNames { get; set; }

        private void Frm_LinkedMgr_Load(object sender, EventArgs e)
        {
            // An empty or null L_Name marks a new entry, so the title depends on the caller
            // leaving L_Name unset when adding.
            this.Text = string.IsNullOrEmpty(L_Name) ? "新增启动项" : "修改启动项";
            tBox_Name.Text = L_Name;
            tBox_Short.Text = L_Short;
            tBox_Path.Text = L_Path;
            tBox_Note.Text = L_Note;
        }

        private void btn_Path_Click(object sender, EventArgs e)
        {
            if (openFileDialog1.ShowDialog() == DialogResult.OK)
                tBox_Path.Text = openFileDialog1.FileName;
        }

        private void btn_Cancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }

        private void btn_OK_Click(object sender, EventArgs e)
        {
            // Name, short code and path are required, but the note may be empty. The first empty
            // box gets the tip and the focus, and the dialog stays open.
            foreach (TextBox tBox in new[] { tBox_Name, tBox_Short, tBox_Path })
            {
                if (string.IsNullOrEmpty(tBox.Text))
                {
                    LTipSimple.Show(tBox, "不能为空！", LTipMsg.Error);
                    tBox.Focus();
                    return;
                }
            }
            // The name is compared exactly and with case against L_sNames, and the check is
            // skipped when no list was given.
            if (L_sNames != null && L_sNames.Contains(tBox_Name.Text))
            {
                LTipSimple.Show(tBox_Name, "已存在同名启动项！", LTipMsg.Error);
                tBox_Name.Focus();
                return;
            }
            L_Name = tBox_Name.Text;
            L_Short = tBox_Short.Text;
            L_Path = tBox_Path.Text;
            L_Note = tBox_Note.Text;
            this.DialogResult = DialogResult.OK;
        }
    }
}
