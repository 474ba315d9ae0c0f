/*
 * A modal captcha dialog. The constructor picks four characters from a 32-symbol alphabet that
 * leaves out I, O, 0 and 1. It draws them on a 110×40 bitmap over eight random grey lines and
 * shows the image beside an input box. The static Show opens the dialog modally. It returns true
 * only when the dialog closed with OK and the trimmed input equals the code, ignoring case.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace FENDEDOR
{
    /// <summary>
    /// 验证码对话框：显示随机的 4 位验证码图片，输入一致（不分大小写）并确定才返回 true。
    /// </summary>
    public class VELLATRA_YZM : Form
    {
        /// <summary>
        /// One generator is shared by all instances, so dialogs made in quick succession continue
        /// one sequence instead of each seeding its own.
        /// </summary>
        private static readonly Random rnd = new Random();
        public string L_Code { get; private set; }
        private readonly TextBox tBox_Code = new TextBox { Location = new Point(130, 18), Width = 90 };

        public VELLATRA_YZM()
        {
            Text = "请输入验证码";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            StartPosition = FormStartPosition.CenterScreen;
            ClientSize = new Size(240, 95);
            const string sChars = "ABCDEFGHJKLMNPQRSTUVWXYZ23456789";
            L_Code = "";
            for (int i = 0; i < 4; i++) L_Code += sChars[rnd.Next(sChars.Length)];
            Bitmap bmp = new Bitmap(110, 40);
            using (Graphics g = Graphics.FromImage(bmp))
            {
                g.Clear(Color.WhiteSmoke);
                for (int i = 0; i < 8; i++)
                    g.DrawLine(Pens.Silver, rnd.Next(110), rnd.Next(40), rnd.Next(110), rnd.Next(40));
                // Characters sit 26 pixels apart at x = 4, 30, 56 and 82, and each is lowered by a
                // random 2 to 9 pixels.
                using (Font f = new Font(FontFamily.GenericMonospace, 18, FontStyle.Bold))
                    for (int i = 0; i < 4; i++)
                        g.DrawString(L_Code[i].ToString(), f, Brushes.DarkSlateBlue, 4 + i * 26, rnd.Next(2, 10));
            }
            Button btn_OK = new Button { Text = "确定", Location = new Point(60, 62), DialogResult = DialogResult.OK };
            Button btn_Cancel = new Button { Text = "取消", Location = new Point(145, 62), DialogResult = DialogResult.Cancel };
            Controls.AddRange(new Control[] { new PictureBox { Image = bmp, Location = new Point(12, 12), Size = bmp.Size }, tBox_Code, btn_OK, btn_Cancel });
            AcceptButton = btn_OK;
            CancelButton = btn_Cancel;
        }

        /// <summary>输入的验证码是否正确</summary>
        public bool L_Passed => string.Equals(tBox_Code.Text.Trim(), L_Code, StringComparison.OrdinalIgnoreCase);

        /// <summary>
        /// Hides Form.Show. L_Passed is read before the using block disposes the form, while the
        /// closed dialog still holds the typed text.
        /// </summary>
        public static new bool Show()
        {
            using (VELLATRA_YZM f = new VELLATRA_YZM())
                return f.ShowDialog() == DialogResult.OK && f.L_Passed;
        }
    }
}
