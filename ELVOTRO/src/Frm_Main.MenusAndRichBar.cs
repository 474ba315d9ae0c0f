/*
 * Event handlers for the main note window: menu and context-menu actions, the rich-text toolbar,
 * email-based remote notes and the tray icon. Most toolbar handlers change formatting on the
 * current selection of tBox_Body and then call Focus() to give the editor back the focus the
 * clicked control took. The style, color and bullet controls are backed by lists such as lsFT_Font
 * and lsFCL_Color that are read by the combo box item index, so each list must stay aligned with
 * its control's Items. Handlers that react to toolbar value changes do nothing while bIsSelection
 * is true. The email actions need bEmailIsBind to be set and pSetLEmail to succeed before leEmail
 * is used.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

using System.Security.Cryptography;


using VellaRio.FILE;
using VellaRio.SQL;
using VellaRio.NET;
using VellaRio.TEXT;
using VellaRio.INI;
using VellaRio.ZIP;

using FENDEDOR;
using FENDEDOR.SOFTWARE;

using Microsoft.Win32;
using System.IO.Compression;

using VellaRio;
using DrareTec;

namespace ELVOTRO
{
    public partial class Frm_Main : Form
    {
        #region 右键 打开选中路径
        /// <summary>
        /// Hands the selected editor text, with surrounding whitespace trimmed, to the shell
        /// through Process.Start, so a path opens in its associated program and a URL opens in the
        /// default handler.
        /// </summary>
        private void 打开选中路径URLToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // An empty selection or a target the shell cannot open raises an exception here, and
            // its message is shown instead of escaping the handler.
            try
            {
                System.Diagnostics.Process.Start(tBox_Body.SelectedText.Trim());
            }
            catch (System.Exception ex)
            {
                MessageBox.Show(ex.Message, "打开错误");
            }
        }
        #endregion
        #region 菜单 帮助 检查更新
        /// <summary>
        /// Warns the user first, then lets WeldeRix.Show run the update dialog with the settings
        /// file path and the TEMP folder under sPathRoot. Only an OK result continues. The updater
        /// is then expected at Update\VELLATRA Update.exe, is run from a copy and is given the
        /// archive and executable paths, and this form then closes.
        /// </summary>
        private void 检查更新ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            System.Windows.Forms.MessageBox.Show("温馨提示：\r\n更新前请做好备份工作！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);

            // Path(4) selects the settings file passed to the update dialog.
            string szIni = VellaRio.FILE.VELLATRA_FILE.Path(4);

            DialogResult lud =  FENDEDOR.SOFTWARE.WeldeRix.Show("VELLATRA NOTE", Res_LOGO.logo_png, "http://updates.example/notes/update/", szIni, sPathRoot + "\\TEMP");

            if (lud == DialogResult.OK)
            {
                string sPathUpdate = sPathRoot + "\\Update\\VELLATRA Update.exe";

                // If the updater is missing, nothing is copied or deleted and only an error is
                // shown.
                if (File.Exists(sPathUpdate))
                {
                    // The launch path below is TEMP\Update\VELLATRA Update.exe, so the copy must
                    // leave the folder as TEMP\Update. The source folder is deleted only after the
                    // copy.
                    VELLATRA_FILE.CopyDir2(sPathRoot + "\\Update", sPathRoot + "\\TEMP");
                    Directory.Delete(sPathRoot + "\\Update", true);

                    // Set before the Close call below, so any code that reads this flag while the
                    // form closes sees false for this exit.
                    bCloseToTaskbar = false;

                    // Positional arguments in this order: the downloaded archive in TEMP, the full
                    // path of the main executable, and the program name.
                    string[] args = new string[] { 
                        sPathRoot + "\\TEMP\\update.zip",
                        sPathRoot + "\\VELLATRA NOTE.exe",
                        "VELLATRA NOTE"
                    };

                    VellaRio.VELLATRA_SYS.StartWithArguN_2(sPathRoot + "\\TEMP\\Update\\VELLATRA Update.exe", args, null, 1);

                    // The form closes right after the updater is started.
                    this.Close();
                }
                else
                {
                    MessageBox.Show("更新失败！\r\n更新器丢失！", "更新", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }     
            }
        }
        #endregion
        #region 帮助 功能及功能区别
        /// <summary>
        /// Shows fixed help text about the per-user backup and how the packed and unpacked modes
        /// differ. No state is changed.
        /// </summary>
        private void 功能及区别说明ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            string sInfo = "一、备份本用户功能说明：\r\n本功能是将本用户下的笔记和附件以及本程序备份到指定位置。备份后的文件里包含本主程序，所以可以独自运行，以方便随时查看及修改。\r\n\r\n二、打包与不打包区别：\r\n" +
                "1，打包。即将备份的文件打包成一个压缩包。\r\n优点：只生成一个文件，方便后续拷贝、移动等操作。\r\n缺点：当‘文件夹附件’总体积较大时，由于需要进行压缩，所以速度不如不打包时的快。\r\n" +
                "2，不打包。即将备份的文件打包。\r\n优点：由于不需要进行压缩，所以速度比打包时快。\r\n缺点：由于生成的备份文件不仅包含笔记和附件，还包含本主程序，所以文件数量较多，不方便后续的拷贝、移动等操作，且容易发生误删其中某些文件的情况。";
            MessageBox.Show(sInfo, "功能及区别说明");
        }
        #endregion
        #region 菜单_本用户备份_打包
        /// <summary>
        /// The first argument of pBackUp selects packing, the second is the target folder, and an
        /// empty third argument means no password. Cancelling the folder dialog skips the backup.
        /// </summary>
        private void 打包ToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            if (folderBrowserDialog1.ShowDialog() == DialogResult.OK)
            {
                pBackUp(true, folderBrowserDialog1.SelectedPath, ""); // 打包 
            }
        }
        #endregion
        #region 菜单_本用户备份_不打包
        private void 不打包ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (folderBrowserDialog1.ShowDialog() == DialogResult.OK)
            {
                pBackUp(false, folderBrowserDialog1.SelectedPath, ""); // 不打包 
            }
        }
        #endregion
        #region 菜单_本用户备份_加密打包
        /// <summary>
        /// Asks for the password first, with the tip hidden, and then for the folder. Cancelling
        /// either dialog aborts. Encrypted backups are always packed and get fp.L_Psw as the
        /// password.
        /// </summary>
        private void 加密打包ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Frm_Psw fp = new Frm_Psw();
            fp.L_ShowTip = false;
            if (fp.ShowDialog() == DialogResult.OK)
            {
                if (folderBrowserDialog1.ShowDialog() == DialogResult.OK)
                {
                    pBackUp(true, folderBrowserDialog1.SelectedPath, fp.L_Psw); // 加密打包 
                }
            } 
        }
        #endregion
        #region 字体相关
        /// <summary>
        /// Sizes each font item by measuring its own name in its own typeface at 14 points, so the
        /// list previews every font. WinForms raises MeasureItem only when DrawMode is
        /// OwnerDrawVariable.
        /// </summary>
        private void cbBox_Font_MeasureItem(object sender, MeasureItemEventArgs e)
        {
            string s = cbBox_Font.Items[e.Index].ToString();
            Font f = new Font(s, 14);
            Size size = TextRenderer.MeasureText(s, f);

            e.ItemHeight = size.Height;
        }
        /// <summary>
        /// Index -1 is raised when there is no item to paint, such as an empty list, and is
        /// skipped. The name is drawn in black, in its own font, over the standard background and
        /// focus rectangle.
        /// </summary>
        private void cbBox_Font_DrawItem(object sender, DrawItemEventArgs e)
        {
            if (e.Index > -1)
            {
                string s = cbBox_Font.Items[e.Index].ToString();
                Font f = new Font(s, 14);
     
                e.DrawBackground();
                e.DrawFocusRectangle();
                e.Graphics.DrawString(s, f, new SolidBrush(Color.Black), e.Bounds.Left, e.Bounds.Top);
            }
        }
        /// <summary>
        /// Item height comes from measuring the style name in the font stored at the same index of
        /// lsFT_Font, so that list needs an entry for every item.
        /// </summary>
        private void cbBox_TextStyle_MeasureItem(object sender, MeasureItemEventArgs e)
        {
            string s = cbBox_TextStyle.Items[e.Index].ToString();
            Font f = lsFT_Font[e.Index];
            Size size = TextRenderer.MeasureText(s, f);

            e.ItemHeight = size.Height;
        }
        /// <summary>
        /// Each style preview uses three lists read at the same index: lsFT_Font for the font,
        /// lsFT_ForeColor for the text color and lsFT_BackColor for the fill.
        /// </summary>
        private void cbBox_TextStyle_DrawItem(object sender, DrawItemEventArgs e)
        {
            if (e.Index > -1)
            {
                string s = cbBox_TextStyle.Items[e.Index].ToString();
                Font f = lsFT_Font[e.Index];
                Color cl = lsFT_ForeColor[e.Index];
                Color cl_Back = lsFT_BackColor[e.Index];

                e.DrawBackground();
                e.DrawFocusRectangle();
                // The fill covers the whole item bounds after DrawBackground, so the item shows
                // its own back color rather than the default background.
                e.Graphics.FillRectangle(new SolidBrush(cl_Back), e.Bounds);
                e.Graphics.DrawString(s, f, new SolidBrush(cl), e.Bounds.Left, e.Bounds.Top);
            }
        }

        /// <summary>
        /// Each color name is drawn in the color stored at the same index of lsFCL_Color, using the
        /// control's own font.
        /// </summary>
        private void cbBox_TextColor_DrawItem(object sender, DrawItemEventArgs e)
        {
            if (e.Index > -1)
            {
                string s = cbBox_TextColor.Items[e.Index].ToString();
                Color cl = lsFCL_Color[e.Index];

                e.DrawBackground();
                e.DrawFocusRectangle();
                e.Graphics.DrawString(s, e.Font, new SolidBrush(cl), e.Bounds.Left, e.Bounds.Top);
            }
        }

        /// <summary>
        /// Fills the item with the color stored at the same index of lsFBCL_Color and writes the
        /// name over it in the standard item text color.
        /// </summary>
        private void cbBox_TextBackcolor_DrawItem(object sender, DrawItemEventArgs e)
        {
            if (e.Index > -1)
            {
                string s = cbBox_TextBackcolor.Items[e.Index].ToString();
                Color cl = lsFBCL_Color[e.Index];

                e.DrawBackground();
                e.DrawFocusRectangle();
                e.Graphics.FillRectangle(new SolidBrush(cl), e.Bounds);
                e.Graphics.DrawString(s, e.Font, new SolidBrush(e.ForeColor), e.Bounds.Left, e.Bounds.Top);
            }
        }
        #endregion
        #region 控件
        #region 清除 样式
        /// <summary>
        /// Resets the selection to the editor's own font, colors, left alignment and zero baseline
        /// offset, and removes bullets. Indent is not changed here.
        /// </summary>
        private void btn_Clear_Click(object sender, EventArgs e)
        {
            tBox_Body.SelectionFont = tBox_Body.Font;
            tBox_Body.SelectionBackColor = tBox_Body.BackColor;
            tBox_Body.SelectionColor = tBox_Body.ForeColor;
            tBox_Body.SelectionBullet = false;
            tBox_Body.SelectionAlignment = HorizontalAlignment.Left;
            tBox_Body.SelectionCharOffset = 0;
            tBox_Body.Focus();
        }
        #endregion
        #region 粗体 斜体 下划线 删除线
        /// <summary>
        /// Each style button passes a single FontStyle flag to pChangeFontStyle, which applies it
        /// to the selection.
        /// </summary>
        private void btn_Bold_Click(object sender, EventArgs e)
        {
            pChangeFontStyle(FontStyle.Bold);
        }
        private void btn_Italic_Click(object sender, EventArgs e)
        {
            pChangeFontStyle(FontStyle.Italic);
        }
        private void btn_Underline_Click(object sender, EventArgs e)
        {
            pChangeFontStyle(FontStyle.Underline);
        }
        private void btn_Strikeout_Click(object sender, EventArgs e)
        {
            pChangeFontStyle(FontStyle.Strikeout);
        }
        #endregion
        #region 上标 下标
        /// <summary>
        /// Superscript toggle. An offset of 0 becomes 5 pixels above the baseline, and any other
        /// offset becomes 0. Pressing this on subscripted text (-5) therefore clears the offset
        /// instead of raising the text.
        /// </summary>
        private void btn_OffsetOn_Click(object sender, EventArgs e)
        {
            if (tBox_Body.SelectionCharOffset == 0)
            {
                tBox_Body.SelectionCharOffset = 5;
            }
            else
            {
                tBox_Body.SelectionCharOffset = 0;
            }
            tBox_Body.Focus();
        }

        /// <summary>
        /// Subscript toggle that mirrors the superscript button. An offset of 0 becomes -5 pixels,
        /// and any nonzero offset, including superscript, returns to 0.
        /// </summary>
        private void btn_OffsetUnder_Click(object sender, EventArgs e)
        {
            if (tBox_Body.SelectionCharOffset == 0)
            {
                tBox_Body.SelectionCharOffset = -5;
            }
            else
            {
                tBox_Body.SelectionCharOffset = 0;
            }
            tBox_Body.Focus();
        }
        #endregion
        #region 段落靠左 靠中 靠右
        /// <summary>
        /// Alignment applies to the paragraphs touched by the selection, and focus returns to the
        /// editor after each change.
        /// </summary>
        private void btn_Left_Click(object sender, EventArgs e)
        {
            tBox_Body.SelectionAlignment = HorizontalAlignment.Left;
            tBox_Body.Focus();
        }
        private void btn_Center_Click(object sender, EventArgs e)
        {
            tBox_Body.SelectionAlignment = HorizontalAlignment.Center;
            tBox_Body.Focus();
        }
        private void btn_Right_Click(object sender, EventArgs e)
        {
            tBox_Body.SelectionAlignment = HorizontalAlignment.Right;
            tBox_Body.Focus();
        }
        #endregion
        #region 缩进 减少缩进
        /// <summary>
        /// Indent and outdent step SelectionIndent, in pixels, by two separate fields, iIndent and
        /// iOutdent. The steps match only when those two fields hold equal values.
        /// </summary>
        private void btn_Indent_Click(object sender, EventArgs e)
        {
            tBox_Body.SelectionIndent += iIndent;
            tBox_Body.Focus();
        }
        private void btn_Outdent_Click(object sender, EventArgs e)
        {
            tBox_Body.SelectionIndent -= iOutdent;
            tBox_Body.Focus();
        }
        #endregion
        #region 设置大小 修改字号 字体类型 字号大小 调节字号大小
        /// <summary>
        /// Values at or below zero are ignored, and values above the control's Maximum are cut to
        /// Maximum before pChangeFontSize applies them.
        /// </summary>
        private void nUD_FontSize_ValueChanged(object sender, EventArgs e)
        {
            if (!bIsSelection)
            {
                float f = Convert.ToSingle(nUD_FontSize.Value);
                if (f > 0f)
                {
                    if (f > Convert.ToSingle(nUD_FontSize.Maximum))
                        f = Convert.ToSingle(nUD_FontSize.Maximum);

                    pChangeFontSize(f);
                }
            }
        }
        /// <summary>
        /// Uses the combo box Text, which is the chosen font family name, rather than the index.
        /// </summary>
        private void cbBox_Font_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!bIsSelection)
            {
                pChangeFont(cbBox_Font.Text);
            }
        }
        /// <summary>
        /// Applies the preset's font, back color and fore color from the three lists at the
        /// selected index. It expects SelectedIndex to be a valid index into all three lists.
        /// </summary>
        private void cbBox_TextStyle_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!bIsSelection)
            {
                tBox_Body.SelectionFont = lsFT_Font[cbBox_TextStyle.SelectedIndex];
                tBox_Body.SelectionBackColor = lsFT_BackColor[cbBox_TextStyle.SelectedIndex];
                tBox_Body.SelectionColor = lsFT_ForeColor[cbBox_TextStyle.SelectedIndex];
            }
        }
        /// <summary>
        /// Reads the color at the selected index, so lsFCL_Color must be in the same order as the
        /// combo box items.
        /// </summary>
        private void cbBox_TextColor_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!bIsSelection)
            {
                tBox_Body.SelectionColor = lsFCL_Color[cbBox_TextColor.SelectedIndex];
            }
        }
        /// <summary>
        /// Reads the back color at the selected index, so lsFBCL_Color must be in the same order as
        /// the combo box items.
        /// </summary>
        private void cbBox_TextBackcolor_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!bIsSelection)
            {
                tBox_Body.SelectionBackColor = lsFBCL_Color[cbBox_TextBackcolor.SelectedIndex];
            }
        }
        /// <summary>
        /// pTuneFontSize is passed true by the up button and false by the down button.
        /// </summary>
        private void btn_FontSize_Up_Click(object sender, EventArgs e)
        {
            pTuneFontSize(true);
        }
        private void btn_FontSize_Down_Click(object sender, EventArgs e)
        {
            pTuneFontSize(false);
        }
        #endregion
        #region 设置大小 项目符号
        /// <summary>
        /// Bullet settings are rebuilt from all three controls: the start number from
        /// nUD_BulletIndex, type positions 0 to 6 and style positions 0 to 4. For example, type 3
        /// with style 1 gives RomeNumber with End_Plain. A position outside these cases leaves the
        /// previous value in place.
        /// </summary>
        private void cbBox_BulletType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Convert.ToInt16 throws OverflowException for values beyond the Int16 range, so the
            // spinner's range must stay within it.
            tBox_Body.L_BulletIndex = Convert.ToInt16(nUD_BulletIndex.Value);
            switch (cbBox_BulletType.SelectedIndex)
            {
                case 0: tBox_Body.L_BulletType = FENDEDOR.VELLATRA_RichTextBox.AdvRichTextBulletType.Number; break;
                case 1: tBox_Body.L_BulletType = FENDEDOR.VELLATRA_RichTextBox.AdvRichTextBulletType.Alphabet; break;
                case 2: tBox_Body.L_BulletType = FENDEDOR.VELLATRA_RichTextBox.AdvRichTextBulletType.Alphabet_Low; break;
                case 3: tBox_Body.L_BulletType = FENDEDOR.VELLATRA_RichTextBox.AdvRichTextBulletType.RomeNumber; break;
                case 4: tBox_Body.L_BulletType = FENDEDOR.VELLATRA_RichTextBox.AdvRichTextBulletType.RomeNumber_Low; break;
                case 5: tBox_Body.L_BulletType = FENDEDOR.VELLATRA_RichTextBox.AdvRichTextBulletType.Chinese; break;
                case 6: tBox_Body.L_BulletType = FENDEDOR.VELLATRA_RichTextBox.AdvRichTextBulletType.Chinese_JiaFang; break;
            }
            switch (cbBox_Style.SelectedIndex)
            {
                case 0: tBox_Body.L_BulletStyle = FENDEDOR.VELLATRA_RichTextBox.AdvRichTextBulletStyle.End_Dot; break;
                case 1: tBox_Body.L_BulletStyle = FENDEDOR.VELLATRA_RichTextBox.AdvRichTextBulletStyle.End_Plain; break;
                case 2: tBox_Body.L_BulletStyle = FENDEDOR.VELLATRA_RichTextBox.AdvRichTextBulletStyle.Begin_And_End_Dot; break;
                case 3: tBox_Body.L_BulletStyle = FENDEDOR.VELLATRA_RichTextBox.AdvRichTextBulletStyle.Begin_And_End_Plain; break;
                case 4: tBox_Body.L_BulletStyle = FENDEDOR.VELLATRA_RichTextBox.AdvRichTextBulletStyle.Include_Parent_And_Plain; break;
            }
            tBox_Body.Focus();
        }
        /// <summary>
        /// Same code as the bullet type handler, so changing any control updates all three
        /// properties. The mapping must be edited identically in all three handlers.
        /// </summary>
        private void cbBox_Style_SelectedIndexChanged(object sender, EventArgs e)
        {
            tBox_Body.L_BulletIndex = Convert.ToInt16(nUD_BulletIndex.Value);
            switch (cbBox_BulletType.SelectedIndex)
            {
                case 0: tBox_Body.L_BulletType = FENDEDOR.VELLATRA_RichTextBox.AdvRichTextBulletType.Number; break;
                case 1: tBox_Body.L_BulletType = FENDEDOR.VELLATRA_RichTextBox.AdvRichTextBulletType.Alphabet; break;
                case 2: tBox_Body.L_BulletType = FENDEDOR.VELLATRA_RichTextBox.AdvRichTextBulletType.Alphabet_Low; break;
                case 3: tBox_Body.L_BulletType = FENDEDOR.VELLATRA_RichTextBox.AdvRichTextBulletType.RomeNumber; break;
                case 4: tBox_Body.L_BulletType = FENDEDOR.VELLATRA_RichTextBox.AdvRichTextBulletType.RomeNumber_Low; break;
                case 5: tBox_Body.L_BulletType = FENDEDOR.VELLATRA_RichTextBox.AdvRichTextBulletType.Chinese; break;
                case 6: tBox_Body.L_BulletType = FENDEDOR.VELLATRA_RichTextBox.AdvRichTextBulletType.Chinese_JiaFang; break;
            }
            switch (cbBox_Style.SelectedIndex)
            {
                case 0: tBox_Body.L_BulletStyle = FENDEDOR.VELLATRA_RichTextBox.AdvRichTextBulletStyle.End_Dot; break;
                case 1: tBox_Body.L_BulletStyle = FENDEDOR.VELLATRA_RichTextBox.AdvRichTextBulletStyle.End_Plain; break;
                case 2: tBox_Body.L_BulletStyle = FENDEDOR.VELLATRA_RichTextBox.AdvRichTextBulletStyle.Begin_And_End_Dot; break;
                case 3: tBox_Body.L_BulletStyle = FENDEDOR.VELLATRA_RichTextBox.AdvRichTextBulletStyle.Begin_And_End_Plain; break;
                case 4: tBox_Body.L_BulletStyle = FENDEDOR.VELLATRA_RichTextBox.AdvRichTextBulletStyle.Include_Parent_And_Plain; break;
            }
            tBox_Body.Focus();
        }
        /// <summary>
        /// Third copy of the bullet mapping, run when the start number changes.
        /// </summary>
        private void nUD_BulletIndex_ValueChanged(object sender, EventArgs e)
        {
            tBox_Body.L_BulletIndex = Convert.ToInt16(nUD_BulletIndex.Value);
            switch (cbBox_BulletType.SelectedIndex)
            {
                case 0: tBox_Body.L_BulletType = FENDEDOR.VELLATRA_RichTextBox.AdvRichTextBulletType.Number; break;
                case 1: tBox_Body.L_BulletType = FENDEDOR.VELLATRA_RichTextBox.AdvRichTextBulletType.Alphabet; break;
                case 2: tBox_Body.L_BulletType = FENDEDOR.VELLATRA_RichTextBox.AdvRichTextBulletType.Alphabet_Low; break;
                case 3: tBox_Body.L_BulletType = FENDEDOR.VELLATRA_RichTextBox.AdvRichTextBulletType.RomeNumber; break;
                case 4: tBox_Body.L_BulletType = FENDEDOR.VELLATRA_RichTextBox.AdvRichTextBulletType.RomeNumber_Low; break;
                case 5: tBox_Body.L_BulletType = FENDEDOR.VELLATRA_RichTextBox.AdvRichTextBulletType.Chinese; break;
                case 6: tBox_Body.L_BulletType = FENDEDOR.VELLATRA_RichTextBox.AdvRichTextBulletType.Chinese_JiaFang; break;
            }
            switch (cbBox_Style.SelectedIndex)
            {
                case 0: tBox_Body.L_BulletStyle = FENDEDOR.VELLATRA_RichTextBox.AdvRichTextBulletStyle.End_Dot; break;
                case 1: tBox_Body.L_BulletStyle = FENDEDOR.VELLATRA_RichTextBox.AdvRichTextBulletStyle.End_Plain; break;
                case 2: tBox_Body.L_BulletStyle = FENDEDOR.VELLATRA_RichTextBox.AdvRichTextBulletStyle.Begin_And_End_Dot; break;
                case 3: tBox_Body.L_BulletStyle = FENDEDOR.VELLATRA_RichTextBox.AdvRichTextBulletStyle.Begin_And_End_Plain; break;
                case 4: tBox_Body.L_BulletStyle = FENDEDOR.VELLATRA_RichTextBox.AdvRichTextBulletStyle.Include_Parent_And_Plain; break;
            }
            tBox_Body.Focus();
        }
        #endregion
        #region 附件ches
        /// <summary>
        /// Only acts when 嵌入附件 is not already checked. For an existing note (bNewEdit false) the
        /// user must confirm, and then bSwitchFolderAttach is inverted. Because the flag is
        /// inverted rather than set, converting one way and then back restores its starting value.
        /// For a new note only the check marks are swapped.
        /// </summary>
        private void 普通附件ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (!嵌入附件ToolStripMenuItem.Checked)
            {
                if (!bNewEdit)
                {
                    if (MessageBox.Show("确定将 [标准附件] 转换成 [嵌入附件] 吗？", "附件", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        bSwitchFolderAttach = !bSwitchFolderAttach;
                        嵌入附件ToolStripMenuItem.Checked = true;
                        普通附件ToolStripMenuItem.Checked = false;
                    }
                    else
                        return;
                }
                else
                {
                    嵌入附件ToolStripMenuItem.Checked = true;
                    普通附件ToolStripMenuItem.Checked = false;
                }
            }
        }
        /// <summary>
        /// Mirror of the handler above. It acts only when 普通附件 is unchecked, and it also inverts
        /// bSwitchFolderAttach only for an existing note after confirmation.
        /// </summary>
        private void 文件夹附件ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (!普通附件ToolStripMenuItem.Checked)
            {
                if (!bNewEdit)
                {
                    if (MessageBox.Show("确定将 [嵌入附件] 转换成 [标准附件] 吗？", "附件", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        bSwitchFolderAttach = !bSwitchFolderAttach;
                        普通附件ToolStripMenuItem.Checked = true;
                        嵌入附件ToolStripMenuItem.Checked = false;
                    }
                    else
                        return;
                }
                else
                {
                    普通附件ToolStripMenuItem.Checked = true;
                    嵌入附件ToolStripMenuItem.Checked = false;
                }
            }
        }
        #endregion
        #endregion
        #region 远程笔记
        #region 远程笔记_推送到邮箱
        /// <summary>
        /// Sends the clicked note to the bound mailbox. The note's TYPE and RICHTYPE are read from
        /// the first row of dtGuid. A RICHTYPE of "0" or "1" is sent as the editor's plain text,
        /// and any other value is passed to the editor module whose ModuleName matches. Notes with
        /// TYPE "1" are refused.
        /// </summary>
        private void 推送到邮箱ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (bEmailIsBind) 
            {
                if (!string.IsNullOrEmpty(llBox_Title.L_ClickedGuid))
                {
                    string type = L_Func.DBToString(dtGuid.Rows[0]["TYPE"]);
                    string richtype = L_Func.DBToString(dtGuid.Rows[0]["RICHTYPE"]);

                    if (type == "1")
                    {
                        MessageBox.Show("当前笔记为‘加密笔记’，不允许推送！", "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }

                    // Plain-text path. Only RICHTYPE "0" passes the note GUID on as sguid, which
                    // makes the mail body carry the 修改码 line. Type "1" is sent without it.
                    if (richtype == "0" || richtype == "1")  
                    {
                        string sguid = "";
                        string sBodyInput = "";

                        // tBox_Body.Text drops all rich formatting, so only plain text is mailed.
                        sBodyInput = tBox_Body.Text;

                        string sNoteGuid = L_Func.DBToString(dtGuid.Rows[0]["GUID"]);

                        if (richtype == "0")
                            sguid = sNoteGuid;

                        
                        // pSetLEmail prepares leEmail and returns an error message. A non-empty
                        // result stops the push before anything is sent.
                        string sErr = pSetLEmail();
                        if (!string.IsNullOrEmpty(sErr))
                        {
                            MessageBox.Show(sErr, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return;
                        }

                        VELLATRA_Progress Lpm_Put = new VELLATRA_Progress();
                        Lpm_Put.L_Title = "推送笔记";
                        Lpm_Put.L_CancelBtnVisiable = false;
                        Lpm_Put.L_ProgressStyle = ProgressStyle.ProgressBar;
                        Lpm_Put.TopMost = true;
                        Lpm_Put.L_TextDefault = "正在推送到邮箱：" + leEmail.LE_USER;
                        // Lpm_Put_L_Do reads this list by position, in this order: note GUID,
                        // recipient (the bound user's own address), title, body text and sguid.
                        // Keep both sides in step when changing it.
                        Lpm_Put.L_Argument = new List<string>() { sNoteGuid, leEmail.LE_USER,tBox_Title.Text, sBodyInput, sguid };
                        Lpm_Put.L_Do += new VELLATRA_Progress.L_DoEventHandler(Lpm_Put_L_Do);
                        Lpm_Put.ShowDialog();

                        // After the dialog, L_Argument no longer holds the input list.
                        // Lpm_Put_L_Do has replaced it with the string returned by SendMail, and
                        // null or empty means success.
                        string Err = (string)Lpm_Put.L_Argument;
                        if (string.IsNullOrEmpty(Err))
                        {
                            LTipSimple.Show(llBox_Title, "推送成功！", LTipMsg.Msg, LTipLook.Simple);
                        }
                        else
                        {
                            MessageBox.Show("推送失败！\r\n" + Err, "推送结果", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }
                    else
                    {
                        // Module path. It runs only when tCbox_Template has text. Every editor
                        // whose ModuleName equals RICHTYPE gets a PushEmail call, and if none
                        // matches, nothing is shown.
                        if (tCbox_Template.Text != "") // 根据接口查找
                        {
                            foreach (Lazy<LNInterface.IEditor, LNInterface.IModuleAttribute> item in Editors)
                            {
                                if (item.Metadata.ModuleName == richtype) // 绑定连接类型
                                {
                                    // title,host,port,mode,user,psw
                                    List<string> ls = new List<string>();

                                    ls.Add("[VELLATRA NOTE]["+tBox_Title.Text+"]");
                                    ls.Add(leEmail.LE_SMTP);
                                    ls.Add(leEmail.LE_SMTP_PORT.ToString());
                                    // The mode is encoded as "0" for SSL and "1" for any other
                                    // encryption method.
                                    ls.Add(leEmail.LE_SMTP_MODE == EncryptionMethod.SSL ? "0" : "1");
                                    ls.Add(leEmail.LE_USER);
                                    ls.Add(leEmail.LE_PSW);

                                    string err;

                                    // The module reports failure through err, and an empty err is
                                    // treated as success.
                                    item.Value.Execuate("PushEmail", ls, out err);

                                    if (string.IsNullOrEmpty(err))
                                    {
                                        LTipSimple.Show(llBox_Title, "推送成功！", LTipMsg.Msg, LTipLook.Simple);
                                    }
                                    else
                                    {
                                        LTipSimple.Show(llBox_Title, "推送失败！\r\n" + err, LTipMsg.Msg_Exclamation, LTipLook.Simple);
                                    }
                                }
                            }
                        }
                    }
                }
                else
                {
                    // No note is clicked, so a tip is shown instead of sending.
                    LTipSimple.Show(llBox_Title, "未选中笔记！", LTipMsg.Msg_Exclamation, LTipLook.Simple);
                }
            }
            else
            {
                LTipSimple.Show(llBox_Title, "未绑定邮箱，无法推送！", LTipMsg.Msg_Exclamation, LTipLook.Simple);
            }
        }
        /// <summary>
        /// Runs inside the progress dialog. With a non-empty sguid, the body starts with "修改码："
        /// plus the GUID and a separator line, followed by "正文：" and the text. For example, the
        /// title Plan gives the subject "[VELLATRA NOTE][Plan]". The mail goes only to ls[1], and
        /// SendMail's return value becomes the dialog's result.
        /// </summary>
        private void Lpm_Put_L_Do(VELLATRA_Progress sender, L_DoEventArgs e)
        {
            List<string> ls = (List<string>)e.Argument;

            string sSend = "";
            if (!string.IsNullOrEmpty(ls[4]))
            {
                sSend = "修改码：" + ls[0] + "\r\n－－－－－－－－－－\r\n";
            }

            sender.L_Argument = leEmail.SendMail("[VELLATRA NOTE]["+ls[2]+"]", sSend + "正文：\r\n" + ls[3], null, new List<string>() { ls[1] }, false);
        }
        #endregion
        #region 远程笔记_从邮箱中收取
        /// <summary>
        /// Reads the inbox through a cancellable progress dialog. When mails are found, it opens
        /// Frm_Remote with the mailbox, the database paths and the GUIDs of local notes that can be
        /// edited remotely.
        /// </summary>
        private void 从邮箱中收取ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (bEmailIsBind) 
            {
                string sErr = pSetLEmail();
                if (!string.IsNullOrEmpty(sErr))
                {
                    MessageBox.Show(sErr, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                // Collects notes that are not encrypted and are plain text, which is the same set
                // whose pushed mails carry an edit code.
                List<string> lsGuid = new List<string>();

                for (int i = 0; i < dtMain.Rows.Count; i++)  // 原笔记
                {
                    string type = L_Func.DBToString(dtMain.Rows[i]["TYPE"]);
                    string richtype = L_Func.DBToString(dtMain.Rows[i]["RICHTYPE"]);

                    if (type != "1" && richtype == "0") // 文字且未加密
                    {
                        lsGuid.Add(L_Func.DBToString(dtMain.Rows[i]["GUID"]));
                    }
                }

                VELLATRA_Progress Lpm_Load = new VELLATRA_Progress();
                Lpm_Load.L_Title = "收取远程笔记";
                Lpm_Load.L_CancelBtnVisiable = true;
                Lpm_Load.L_ProgressStyle = ProgressStyle.ProgressBar;
                Lpm_Load.TopMost = true;
                Lpm_Load.L_TextDefault = "正在收取远程笔记……";
                Lpm_Load.L_Do += new VELLATRA_Progress.L_DoEventHandler(Lpm_Load_L_Do);
                // A cancelled or failed dialog skips everything below, so no result is read in
                // that case.
                if (Lpm_Load.ShowDialog() == DialogResult.OK)
                {
                    string Err = (string)Lpm_Load.L_Argument;
                    if (!string.IsNullOrEmpty(Err))
                    {
                        MessageBox.Show(Err, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    else
                    {
                        // An empty lsTitle means no mail matched the subject filter used by
                        // Lpm_Load_L_Do.
                        if (leEmail.LE_MailList.lsTitle.Count == 0)
                        {
                            MessageBox.Show("邮箱中未找到远程笔记！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                        else
                        {
                            Frm_Remote fR = new Frm_Remote();
                            fR.leEmail = leEmail;
                            fR.lsGuid = lsGuid;
                            fR.sPathDB = sUserSqlite;
                            fR.sPathDBP = sUserSqliteP;
                            fR.ShowDialog();

                            // Once Frm_Remote closes, the database is reloaded, the title list is
                            // redrawn and the editor is cleared, in that order. This happens every
                            // time because the dialog was given the database paths.
                            pLoadDB();
                            pShowTitle();
                            pClear();
                        } 
                    }
                }
            }
            else
            {
                LTipSimple.Show(llBox_Title, "未绑定邮箱，无法收取！", LTipMsg.Msg_Exclamation, LTipLook.Simple);
            }
        }
        /// <summary>
        /// Fetches inbox mails whose subject matches the "[ELVOTRO]" marker. The returned error
        /// string is stored as the dialog result, and the caller reads the mail titles from
        /// leEmail.LE_MailList.
        /// </summary>
        private void Lpm_Load_L_Do(VELLATRA_Progress sender, L_DoEventArgs e)
        {
            sender.L_Argument = leEmail.GetMailList_Inbox("[ELVOTRO]");
        }
        #endregion
        #region 远程笔记_远程笔记说明
        /// <summary>
        /// Builds fixed help text about remote notes: the subject formats for new notes and for
        /// edited notes, and the receive-days setting. No state is changed.
        /// </summary>
        private void 远程笔记说明ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            string sInfo = "远程笔记说明\r\n";
            sInfo += "\r\n";
            sInfo += "一、前期准备\r\n";
            sInfo += "1，绑定邮箱。\r\n";
            sInfo += "\r\n";
            sInfo += "二、推送笔记到邮箱\r\n";
            sInfo += "1，选中笔记，选择[推送到邮箱]，选中笔记将会被发送到绑定的邮箱中。\r\n";
            sInfo += "\r\n";
            sInfo += "三、从邮箱中收取笔记\r\n";
            sInfo += "收取笔记时支持获取绑定邮箱中的两种类型邮件，其中标题格式有区别，分别对应：新增笔记、修改笔记。\r\n";
            sInfo += "1，新增笔记：\r\n";
            sInfo += "使用任意方式发送一封邮件到绑定邮箱，标题为固定格式：“[ELVOTRO][NEW]+笔记标题”，正文为纯文本。\r\n";
            sInfo += "在收取后，可以使用“保存为新笔记”功能直接将该邮件保存为笔记。\r\n";
            sInfo += "2，修改笔记：\r\n";
            sInfo += "此方式是修改推送到邮箱中的笔记。如果推送的笔记支持修改，则会在邮件正文首行加上：“修改码：123xxxxxAbc”。\r\n";
            sInfo += "同样使用任意方式发送一封邮件到绑定邮箱，标题为固定格式：“[ELVOTRO][EDIT]+修改码”，正文为纯文本。\r\n";
            sInfo += "在收取后，可以使用“覆盖原笔记”功能将修改后的邮件内容覆盖原笔记；使用“追加到原笔记”功能将邮件内容追加到原笔记当中。\r\n";
            sInfo += "\r\n";
            sInfo += "四、其它\r\n";
            sInfo += "因为收取笔记时会遍历邮箱中的所有邮件，如果邮件过多遍历时间也相应变长。\r\n";
            sInfo += "此时可以通过设置邮箱的‘收取天数’以加快收取速度，推荐收取天数：10~30天。";
            MessageBox.Show(sInfo, "远程笔记说明");
        }
        #endregion
        #region 远程笔记_远程邮箱设置
        /// <summary>
        /// The email dialog opens in add mode when no mailbox is bound. After OK, pCheckEmailBind
        /// re-evaluates the binding so the push and receive handlers see the new state.
        /// </summary>
        private void 邮箱设置ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Frm_Email fE = new Frm_Email();
            fE.bAddEdit = !bEmailIsBind;
            fE.sPathDB = sUserSqlite;
            fE.sPathDBP = sUserSqliteP;
            if (fE.ShowDialog() == DialogResult.OK)
            {
                pCheckEmailBind();
            }
        }
        #endregion
        #endregion
        #region 托盘 MouseClick
        /// <summary>
        /// A left click toggles the window. If it is visible, shown in the taskbar and not
        /// minimized, its WindowState is saved in fws and it hides. Otherwise it is shown again
        /// with the saved state. For example, hiding a maximized window stores Maximized, and the
        /// next click brings it back maximized.
        /// </summary>
        private void notifyIcon1_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                if (this.Visible && this.ShowInTaskbar && this.WindowState != FormWindowState.Minimized)
                {
                    fws = this.WindowState;
                    this.Hide();
                }
                else
                {
                    this.Show();
                    this.ShowInTaskbar = true;
                    this.WindowState = fws;
                }
            }
        } 
        #endregion
        #region 主窗体_上部右侧_链接
        /// <summary>
        /// Delegates entirely to pLinked.
        /// </summary>
        private void 链接ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            pLinked();
        }
        #endregion
    }
}
