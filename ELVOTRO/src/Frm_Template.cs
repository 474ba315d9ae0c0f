/*
 * Dialog for creating or editing a named text template. The caller sets L_sName, L_sBody and
 * L_lsNames before showing it, and Load copies the first two into the boxes. Clicking a token
 * label inserts a bracketed token at the caret of the body box. Every body change refreshes the
 * read-only preview with the body passed through RString. Typing '=', ';' or '|' is blocked in
 * both boxes, so those characters reach the body only as tokens; OK validates, writes the values
 * back and closes with DialogResult.OK.
 */
using DrareTec;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using VellaRio.TEXT;
namespace ELVOTRO
{
    public partial class Frm_Template : Form
    {
        public Frm_Template()
        {
            InitializeComponent();
            this.Icon = Res_LOGO.LOGO;
        }
        /// <summary>
        /// 模板名称
        /// </summary>
        public string L_sName { get; set; }
        /// <summary>
        /// 模板内容
        /// </summary>
        public string L_sBody { get; set; }
        /// <summary>
        /// 模板名称列表
        /// </summary>
        public List<string> L_lsNames { get; set; }

        /// <summary>
        /// Inserts only while the body box has focus. Labels can't take focus, so clicking one
        /// leaves the caret where it was, and clicking one while focus is elsewhere does nothing.
        /// Assigning Text moves the caret, so it is put back past the insert: for example, "ab"
        /// with the caret at 1 plus "[TAB]" gives "a[TAB]b" with the caret at 6. A selection is not
        /// replaced; the token goes before it.
        /// </summary>
        private void pInsertTbody(string str)
        {
            if (tBox_Body.Focused)
            {
                int iStart = tBox_Body.SelectionStart; string sInsert = str;
                tBox_Body.Text = tBox_Body.Text.Insert(iStart, sInsert);
                tBox_Body.Focus(); tBox_Body.SelectionStart = iStart + sInsert.Length;
            }
        }

        private void Frm_Template_Load(object sender, EventArgs e)
        {
            // L_sName and L_sBody must be set before the form loads; a null value shows as an
            // empty box.
            tBox_Title.Text = L_sName;
            tBox_Body.Text = L_sBody;
            // Setting the body text normally triggers TextChanged, which fills the preview; this
            // line also covers the case where the text didn't change, so no event fires.
            tBox_Show.Text = tBox_Body.Text.RString();
        }

        private void lbl_Now_Click(object sender, EventArgs e) { pInsertTbody("[NOW]"); }

        private void lbl_Year_Click(object sender, EventArgs e) { pInsertTbody("[YEAR]"); }

        private void lbl_Month_Click(object sender, EventArgs e) { pInsertTbody("[MONTH]"); }

        private void lbl_Day_Click(object sender, EventArgs e) { pInsertTbody("[DAY]"); }

        private void lbl_Hour12_Click(object sender, EventArgs e) { pInsertTbody("[HOUR12]"); }

        private void lbl_Hour24_Click(object sender, EventArgs e) { pInsertTbody("[HOUR24]"); }

        private void lbl_Minute_Click(object sender, EventArgs e) { pInsertTbody("[MINUTE]"); }

        private void lbl_Second_Click(object sender, EventArgs e) { pInsertTbody("[SECOND]"); }

        private void lbl_MSecond_Click(object sender, EventArgs e) { pInsertTbody("[MSECOND]"); }

        private void lbl_Enter_Click(object sender, EventArgs e) { pInsertTbody("[ENTER]"); }

        private void lbl_Tab_Click(object sender, EventArgs e) { pInsertTbody("[TAB]"); }

        private void tBox_Title_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter moves to the body box; the key is not marked handled.
            if (e.KeyChar == '\r') tBox_Body.Focus();
            if (e.KeyChar == '=') { e.Handled = true; }
            if (e.KeyChar == ';') { e.Handled = true; }
            if (e.KeyChar == '|') { e.Handled = true; }
        }

        private void tBox_Body_TextChanged(object sender, EventArgs e)
        {
            tBox_Show.Text = tBox_Body.Text.RString();
        }

        private void tBox_Body_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '=') { e.Handled = true; }
            if (e.KeyChar == ';') { e.Handled = true; }
            if (e.KeyChar == '|') { e.Handled = true; }
        }

        private void lbl_Equals_Click(object sender, EventArgs e)
        {
            pInsertTbody("[EQUALS]");
        }

        private void lbl_Semicolon_Click(object sender, EventArgs e)
        {
            pInsertTbody("[SEMICOLON]");
        }

        private void lbl_Vertical_Click(object sender, EventArgs e)
        {
            pInsertTbody("[VERTICAL]");
        }

        private void lbl_Cursor_Click(object sender, EventArgs e)
        {
            pInsertTbody("[CURSOR]");
        }

        private void btn_OK_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(tBox_Title.Text)) { LTipSimple.Show(tBox_Title, "模板名称不能为空！"); return; }
            if (string.IsNullOrEmpty(tBox_Body.Text)) { LTipSimple.Show(tBox_Body, "模板内容不能为空！"); return; }
            // L_lsNames must not be null. The checks run in order, so only the first failure is
            // shown. The name match is exact and case-sensitive.
            if (L_lsNames.Contains(tBox_Title.Text)) { LTipSimple.Show(tBox_Title, "已存在同名模板，请修改！"); tBox_Title.Focus(); return; }
            L_sName = tBox_Title.Text; L_sBody = tBox_Body.Text;
            // The properties are updated before this line so the caller reads the accepted values
            // once a dialog shown with ShowDialog closes.
            this.DialogResult = DialogResult.OK;
        }

        private void btn_Cancel_Click(object sender, EventArgs e){this.DialogResult = DialogResult.Cancel;}
    }
}
