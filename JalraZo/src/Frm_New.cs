/*
 * Asks for a note title. OK copies the text box into sTitle and sets DialogResult to OK, which
 * closes the modal dialog. Cancel or Esc close it with Cancel and leave sTitle empty, so callers
 * should read sTitle only after OK.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace JalraZo
{
    /// <summary>
    /// 新建便笺：输入便笺标题，确定时返回 OK
    /// </summary>
    public class Frm_New : Form
    {
        /// <summary>
        /// 便笺标题
        /// </summary>
        public string sTitle = "";

        private TextBox tBox_Title;
        private Button btn_OK;
        private Button btn_Cancel;

        public Frm_New()
        {
            Label lbl_Title = new Label() { Text = "便笺标题：", AutoSize = true, Location = new Point(12, 18) };
            tBox_Title = new TextBox() { Location = new Point(90, 15), Size = new Size(220, 23) };
            btn_OK = new Button() { Text = "确定", Location = new Point(154, 52), Size = new Size(75, 28) };
            btn_Cancel = new Button() { Text = "取消", DialogResult = DialogResult.Cancel, Location = new Point(235, 52), Size = new Size(75, 28) };
            // OK has no DialogResult of its own, so the handler can store the title before it
            // closes the dialog.
            btn_OK.Click += btn_OK_Click;

            Font = new Font("微软雅黑", 9F);
            Text = "新建便笺";
            ClientSize = new Size(324, 92);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
            AcceptButton = btn_OK;
            CancelButton = btn_Cancel;
            Controls.AddRange(new Control[] { lbl_Title, tBox_Title, btn_OK, btn_Cancel });
        }

        private void btn_OK_Click(object sender, EventArgs e)
        {
            // The title is kept as typed: an empty or blank title is accepted without trimming.
            sTitle = tBox_Title.Text;
            DialogResult = DialogResult.OK;
        }
    }
}
