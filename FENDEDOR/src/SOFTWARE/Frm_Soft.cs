/*
 * Builds the fixed-size dialog shared by the about, author and update screens. The constructor
 * places the logo, heading, read-only body and a button strip at fixed pixel positions. Callers
 * then add buttons, show the dialog modally and read the DialogResult of the button that closed
 * it.
 */
using System.Drawing;
using System.Windows.Forms;

namespace FENDEDOR.SOFTWARE
{
    /// <summary>
    /// 软件信息窗口：左边图标，右边标题文字和只读正文，底部按钮（关于软件、关于作者、检查更新共用）
    /// </summary>
    internal class Frm_Soft : Form
    {
        /// <summary>
        /// Internal so a caller can replace the body text while the dialog is open, as the history
        /// button does.
        /// </summary>
        internal TextBox tBox_Body;
        private FlowLayoutPanel pnl_Buttons;

        internal Frm_Soft(string sTitle, Image logo, string sHead, string sBody)
        {
            PictureBox pBox_Logo = new PictureBox() { Image = logo, SizeMode = PictureBoxSizeMode.Zoom, Location = new Point(12, 12), Size = new Size(64, 64) };
            Label lbl_Head = new Label() { Text = sHead, Location = new Point(88, 12), Size = new Size(380, 64) };
            tBox_Body = new TextBox() { Text = sBody, Multiline = true, ReadOnly = true, TabStop = false, ScrollBars = ScrollBars.Vertical, Location = new Point(12, 84), Size = new Size(456, 200) };
            // RightToLeft flow puts the first added button at the far right.
            pnl_Buttons = new FlowLayoutPanel() { FlowDirection = FlowDirection.RightToLeft, Location = new Point(12, 292), Size = new Size(456, 34) };

            Font = new Font("微软雅黑", 9F);
            Text = sTitle;
            ClientSize = new Size(480, 334);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
            Controls.AddRange(new Control[] { pBox_Logo, lbl_Head, tBox_Body, pnl_Buttons });
        }

        /// <summary>
        /// 从右往左加一个按钮；dr 不为 None 时按下即关闭窗口并返回 dr
        /// </summary>
        internal Button pAddButton(string sText, DialogResult dr)
        {
            Button btn = new Button() { Text = sText, DialogResult = dr, Size = new Size(90, 28) };
            pnl_Buttons.Controls.Add(btn);
            // Only the first button added becomes the Enter-key button, so callers add their
            // default choice first.
            if (AcceptButton == null) AcceptButton = btn;
            return btn;
        }
    }
}
