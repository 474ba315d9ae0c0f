/*
 * Handles the body text box's context menu, the body toolbar, the auto-save countdown, window
 * layout persistence, closing to the tray and the form's shortcut keys. Commands that only read
 * the body run in any mode. Commands that change it first check tBox_Body.ReadOnly or
 * pBodyEditable, which allows only the two default editors while editing; toolBtn_Save.Enabled
 * serves as the edit flag. Text conversions share pConvertSelected. Find/replace builds a modeless
 * window at runtime and drives pFind/pReplace through the shared iSearchIndex. Layout is one
 * pipe-joined string stored in the INI file's LAYOUT section, and sLayoutDefault keeps the startup
 * layout so it can be restored.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;

using DrareTec;
using FENDEDOR;
using FENDEDOR.SOFTWARE;
using VellaRio.FILE;
using VellaRio.FORM;
using VellaRio.INI;
using VellaRio.TEXT;

namespace ELVOTRO
{
    public partial class Frm_Main : Form
    {
        /// <summary>
        /// 启动完成时的界面布局，恢复默认布局用
        /// </summary>
        private string sLayoutDefault = "";

        #region 正文右键 编辑
        private void 撤消ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Undo, redo and cut change text, so they are skipped in view mode; copy and
            // select-all only read it and always run.
            if (!tBox_Body.ReadOnly) tBox_Body.Undo();
        }
        private void 重做ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (!tBox_Body.ReadOnly) tBox_Body.Redo();
        }
        private void 剪切ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (!tBox_Body.ReadOnly) tBox_Body.Cut();
        }
        private void 复制ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            tBox_Body.Copy();
        }
        /// <summary>
        /// 与 Ctrl+V 一样按编辑模式粘贴
        /// </summary>
        private void 粘贴ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // A synthetic Ctrl+V event is passed to the body's KeyDown handler, so any Handled or
            // SuppressKeyPress it sets affects no real keystroke.
            if (!tBox_Body.ReadOnly) tBox_Body_KeyDown(tBox_Body, new KeyEventArgs(Keys.Control | Keys.V));
        }
        private void 全选ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            tBox_Body.SelectAll();
        }
        private void 正文查找ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            pShowFind(false);
        }
        private void 正文替换ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            pShowFind(true);
        }

        /// <summary>
        /// 查找/替换窗口：正文中选中的文字填入查找框，从光标处往后找，回车即查找下一个
        /// </summary>
        private void pShowFind(bool bReplace)
        {
            // Replace always needs edit mode. Plain find is allowed in view mode, except when a
            // plugin editor (index above 1) is selected.
            if ((bReplace || tcbox_Editor.SelectedIndex > 1) && !pBodyEditable()) return;
            // The window is owned by the main form and shown modeless with Show, so the body stays
            // usable while it is open. Each call creates a new window.
            Form f = new Form { Text = bReplace ? "正文替换" : "正文查找", Owner = this, ClientSize = new Size(360, bReplace ? 130 : 100), FormBorderStyle = FormBorderStyle.FixedToolWindow, StartPosition = FormStartPosition.CenterParent, ShowInTaskbar = false };
            // The current selection seeds the search text. The replace box and its buttons are
            // built in both modes but are visible only for replace.
            TextBox tFind = new TextBox { Width = 340, Text = tBox_Body.SelectedText }, tReplace = new TextBox { Width = 340, Visible = bReplace };
            CheckBox cCase = new CheckBox { Text = "区分大小写", AutoSize = true }, cWhole = new CheckBox { Text = "全字匹配", AutoSize = true };
            Button bNext = new Button { Text = "查找下一个", AutoSize = true }, bOne = new Button { Text = "替换", AutoSize = true, Visible = bReplace }, bAll = new Button { Text = "全部替换", AutoSize = true, Visible = bReplace };
            Label lbl = new Label { AutoSize = true };
            FlowLayoutPanel pnl = new FlowLayoutPanel { Dock = DockStyle.Fill };
            pnl.Controls.AddRange(new Control[] { tFind, tReplace, cCase, cWhole, bNext, bOne, bAll, lbl });
            f.Controls.Add(pnl);
            // Enter in the window triggers find next.
            f.AcceptButton = bNext;
            //查找内容为空时不查找（空串处处都算匹配）
            Func<bool> fEmpty = () => { if (tFind.Text != "") return false; LTipSimple.Show(tFind, "查找内容为空！", LTipMsg.Warn); return true; };
            bNext.Click += (s, a) =>
            {
                if (fEmpty()) return;
                pFind(tFind.Text, cCase.Checked, cWhole.Checked);
                // After each find, a negative iSearchIndex means no match. Otherwise the total
                // comes from pAllFindNum, which recounts on every click.
                lbl.Text = iSearchIndex < 0 ? "未找到" : "共 " + pAllFindNum(tFind.Text, cCase.Checked, cWhole.Checked).Count + " 处";
            };
            bOne.Click += (s, a) => { if (!fEmpty()) pReplace(tFind.Text, tReplace.Text, cCase.Checked, cWhole.Checked); };
            bAll.Click += (s, a) =>
            {
                if (fEmpty()) return;
                // Replace-all counts the matches first, resets iSearchIndex to -1 and finds from
                // the start, then calls pReplace exactly n times, a number fixed before any
                // replacement. iDone counts only the calls that returned true; for example, 3
                // matches that all succeed show 已替换 3 处.
                int n = pAllFindNum(tFind.Text, cCase.Checked, cWhole.Checked).Count, iDone = 0;
                iSearchIndex = -1;
                pFind(tFind.Text, cCase.Checked, cWhole.Checked);
                for (int i = 0; i < n; i++) if (pReplace(tFind.Text, tReplace.Text, cCase.Checked, cWhole.Checked)) iDone++;
                lbl.Text = "已替换 " + iDone + " 处";
            };
            // The search position starts one before the caret: a caret at 10 gives iSearchIndex 9.
            iSearchIndex = tBox_Body.SelectionStart - 1;
            //窗口关闭后键盘焦点回到正文（Mono 下点击正文不会把焦点取回）
            f.FormClosed += (s, a) => tBox_Body.Focus();
            f.Show();
            // The placeholder hints are set through the two boxes' native window handles.
            VELLATRA_FORM.SetHintText(tFind.Handle, "查找内容");
            VELLATRA_FORM.SetHintText(tReplace.Handle, "替换为");
        }
        #endregion

        #region 正文右键 正文相关功能
        /// <summary>
        /// 标准或富文本笔记在编辑中时正文可改，否则提示
        /// </summary>
        private bool pBodyEditable()
        {
            // Returns true only when editor index 0 or 1 is selected and toolBtn_Save is enabled.
            // The plugin check comes first, so its message wins when both conditions fail.
            if (tcbox_Editor.SelectedIndex > 1)
                LTipSimple.Show(panel_Body, "不支持非默认编辑器！", LTipMsg.Msg, LTipLook.Common);
            else if (!toolBtn_Save.Enabled)
                LTipSimple.Show(panel_Body, "当前处于查看模式    \r\n" + "功能不可用", LTipMsg.Msg, LTipLook.Common);
            else
                return true;
            return false;
        }

        /// <summary>
        /// 把正文选中的文字换成 fConvert 的结果并重新选中（同“首字母大写⇄小写”）；结果为 null 时提示
        /// </summary>
        private void pConvertSelected(Func<string, string> fConvert)
        {
            // Does nothing outside edit mode or when nothing is selected.
            if (!pBodyEditable() || tBox_Body.SelectedText == "") return;
            string str = fConvert(tBox_Body.SelectedText);
            if (str == null)
            {
                LTipSimple.Show(panel_Body, "所选内容无法转换！", LTipMsg.Msg, LTipLook.Common);
                return;
            }
            // bIsSelection is held true while the text and selection are changed in code, and is
            // reset afterwards.
            bIsSelection = true;
            // The start is saved because assigning SelectedText moves the caret past the new text.
            // Restoring it and setting the length re-selects the result; for example, "abc" at 5
            // uppercased leaves "ABC" selected from 5 to 8.
            int x = tBox_Body.SelectionStart;
            tBox_Body.SelectedText = str;
            tBox_Body.SelectionStart = x;
            tBox_Body.SelectionLength = str.Length;
            tBox_Body.Focus();
            bIsSelection = false;
        }

        private void 选中字数统计ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // TxtCount's array is read out of order to match the labels: 0 total, 1 Chinese, 3
            // English, 5 digits, 2 Chinese punctuation, 4 English punctuation.
            string[] s = VELLATRA_TEXT.TxtCount(tBox_Body.SelectedText);
            MessageBox.Show("总字符数：" + s[0] + "\r\n中文：" + s[1] + "\r\n英文：" + s[3] + "\r\n数字：" + s[5] + "\r\n中文标点：" + s[2] + "\r\n英文标点：" + s[4], "选中字数统计");
        }

        private void 将TXT文件导入正文ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (!pBodyEditable()) return;
            // Filter and Multiselect are set on every use because openFileDialog1 is shared by
            // several commands.
            openFileDialog1.Filter = "文本文件(*.txt)|*.txt";
            openFileDialog1.Multiselect = false;
            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                // The file's encoding is detected before reading. CRLF becomes LF because the body
                // box counts a line break as one character, so the length passed on matches the
                // text as inserted.
                string s = File.ReadAllText(openFileDialog1.FileName, VELLATRA_TXT.GetTxtEncodeTypeE(openFileDialog1.FileName)).Replace("\r\n", "\n");
                pInsertTbody(s, s.Length);
            }
        }

        private void 文件ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (!pBodyEditable()) return;
            openFileDialog1.Filter = "所有文件(*.*)|*.*";
            openFileDialog1.Multiselect = false;
            if (openFileDialog1.ShowDialog() == DialogResult.OK)
                pInsertTbody(openFileDialog1.FileName, openFileDialog1.FileName.Length);
        }

        private void 文件夹ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (pBodyEditable() && folderBrowserDialog1.ShowDialog() == DialogResult.OK)
                pInsertTbody(folderBrowserDialog1.SelectedPath, folderBrowserDialog1.SelectedPath.Length);
        }

        private void 小写大写ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            pConvertSelected(s => s.ToUpper());
        }
        private void 大写小写ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            pConvertSelected(s => s.ToLower());
        }
        private void 大写小写ToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            // Swaps case one character at a time. Uppercase becomes lowercase and everything else
            // goes through ToUpper, so non-letters stay unchanged: "aB1" becomes "Ab1".
            pConvertSelected(s => string.Concat(s.Select(c => char.IsUpper(c) ? char.ToLower(c) : char.ToUpper(c))));
        }
        private void 阿拉伯数字中文小写数字ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // If any of these converters returns null, pConvertSelected shows a tip and leaves the
            // text unchanged.
            pConvertSelected(s => VELLATRA_TEXT.NumToChinese(s, false));
        }
        private void 阿拉伯数字中文大写数字ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            pConvertSelected(s => VELLATRA_TEXT.NumToChinese(s, true));
        }
        private void 中文数字阿拉伯数字ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            pConvertSelected(VELLATRA_TEXT.ChineseToNum);
        }
        private void 中文小写数字中文大写数字ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            pConvertSelected(VELLATRA_TEXT.ChineseLowerToUpper);
        }
        private void 生成中文大写金额ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            pConvertSelected(VELLATRA_TEXT.ToChineseMoney);
        }
        private void 生成中文大写票据日期ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            pConvertSelected(VELLATRA_TEXT.ToChineseBillDate);
        }
        #endregion

        #region 正文工具条
        /// <summary>
        /// 缩放比例（tMenu_Zoom_*）：按钮显示所选比例，正文按它缩放
        /// </summary>
        private void tMenu_Zoom_Click(object sender, EventArgs e)
        {
            // A menu text such as "150%" is trimmed of % and divided by 100, giving ZoomFactor
            // 1.5; the same text is shown on the button.
            tBtn_Zoom.Text = ((ToolStripItem)sender).Text;
            tBox_Body.ZoomFactor = Convert.ToSingle(tBtn_Zoom.Text.TrimEnd('%')) / 100;
        }
        /// <summary>
        /// 点击缩放比例按钮恢复默认比例
        /// </summary>
        private void tBtn_Zoom_ButtonClick(object sender, EventArgs e)
        {
            // PerformClick runs the 100% item's own handler, so the button text and the zoom
            // change together.
            tMenu_Zoom_100.PerformClick();
        }
        private void tBtn_GoTo_Click(object sender, EventArgs e)
        {
            // One handler serves both buttons: tBtn_GoToUp moves the caret to 0 and any other
            // sender moves it to the end.
            tBox_Body.SelectionStart = sender == tBtn_GoToUp ? 0 : tBox_Body.TextLength;
            tBox_Body.ScrollToCaret();
            tBox_Body.Focus();
        }
        private void tBtn_LeftShow_Click(object sender, EventArgs e)
        {
            splitContainer1.Panel1Collapsed = !splitContainer1.Panel1Collapsed;
            // After toggling, the layout-change handler runs so the new panel state is recorded
            // when recording is on.
            Frm_Main_LayoutChanged(sender, e);
        }
        private void tBtn_RightShow_Click(object sender, EventArgs e)
        {
            splitContainer2.Panel2Collapsed = !splitContainer2.Panel2Collapsed;
            Frm_Main_LayoutChanged(sender, e);
        }
        #endregion

        #region 自动保存
        /// <summary>
        /// 编辑时每秒倒数 iAutoSaveIntervalZ，到 0 时保存并接着编辑（bIsAutoSaving：重新进入编辑时不再问密码）
        /// </summary>
        private void timer2_Tick(object sender, EventArgs e)
        {
            // Ticks are ignored while a save started here is still running.
            if (bIsAutoSaving) return;
            // Counts down once per tick. With an interval of 3, the label shows 2, then 1, and the
            // third tick saves.
            if (--iAutoSaveIntervalZ > 0)
            {
                tLbl_AutoSave.Text = iAutoSaveIntervalZ + " 秒后自动保存";
                return;
            }
            // Read before saving, since the save may reset the check.
            bool bLocked = 加密笔记ToolStripMenuItem.Checked;
            bIsAutoSaving = true;
            toolBtn_Save.PerformButtonClick();
            // If the save fails, the counter stays at or below 0, so every later tick tries to
            // save again.
            if (toolBtn_Save.Enabled)   // 保存失败，仍在编辑
            {
                bIsAutoSaving = false;
                return;
            }
            if (bLocked)   // 保存后显示的是密码提示，重新显示内容
            {
                // bPswSucceed marks the password as already given, so pShowDetail shows the
                // content. cMenu_T_Edit then reopens edit mode.
                bPswSucceed = true;
                pShowDetail(dtGuid, 0);
            }
            cMenu_T_Edit.PerformClick();
            tLbl_AutoSave.Text = "已自动保存 " + DateTime.Now.ToString("HH:mm:ss");
        }

        /// <summary>
        /// 开启/关闭自动保存；开启时还没有频率就先设置
        /// </summary>
        private void 自动保存开关ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Turning auto-save on with no interval opens the settings dialog first. If the
            // interval is still not positive, neither menu check changes.
            if (sender == 开启ToolStripMenuItem && iAutoSaveInterval <= 0)
            {
                设置ToolStripMenuItem5_Click(sender, e);
                if (iAutoSaveInterval <= 0) return;
            }
            // The two items act as a radio pair. The countdown restarts from the full interval,
            // and the timer runs only while auto-save is on and a note is being edited.
            开启ToolStripMenuItem.Checked = sender == 开启ToolStripMenuItem;
            关闭ToolStripMenuItem.Checked = !开启ToolStripMenuItem.Checked;
            iAutoSaveIntervalZ = iAutoSaveInterval;
            timer2.Stop();
            tLbl_AutoSave.Text = "";
            if (开启ToolStripMenuItem.Checked && toolBtn_Save.Enabled) timer2.Start();
        }

        /// <summary>
        /// 设置自动保存频率（秒），记入配置库 STYLE 的 AutoSaveInterval
        /// </summary>
        private void 设置ToolStripMenuItem5_Click(object sender, EventArgs e)
        {
            VELLATRA_RenamePlus lrp = new VELLATRA_RenamePlus { L_Title = "自动保存频率（秒）", L_String = iAutoSaveInterval.ToString(), L_IsFileName = false, L_CheckSame = false, L_InsertVisible = false };
            lrp.ShowDialog();
            // Nothing changes on cancel or when the text is not a positive integer, such as "0" or
            // "abc".
            if (!lrp.L_DialogResult || !int.TryParse(lrp.L_String, out int n) || n <= 0) return;
            iAutoSaveInterval = iAutoSaveIntervalZ = n;
            当前频率ToolStripMenuItem.Text = "当前频率：" + n + " 秒";
            // n is a parsed int, so only digits go into the SQL text. The in-memory interval has
            // already changed even if the store reports an error.
            string sMsg = lsql_Config.ExecSql(Res_Sql.s_sql_update_style.Replace("[LVALUE]", n.ToString()).Replace("[LKEY]", "AutoSaveInterval"));
            if (!string.IsNullOrEmpty(sMsg))
                MessageBox.Show("记录自动保存频率时出错：\r\n" + sMsg, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
        #endregion

        #region 界面布局 与 窗体
        /// <summary>
        /// 界面布局：窗体大小、左右栏是否隐藏、标题列表与附件列表的宽度
        /// </summary>
        private string pGetLayout()
        {
            // The format is width|height|left collapsed|right collapsed|splitter1|splitter2, for
            // example "900|600|False|True|200|500". The bools print as True or False, which is
            // what pSetLayout compares against.
            return string.Join("|", Width, Height, splitContainer1.Panel1Collapsed, splitContainer2.Panel2Collapsed, splitContainer1.SplitterDistance, splitContainer2.SplitterDistance);
        }
        private void pSetLayout(string s)
        {
            // Expects exactly that six-field format; fewer fields or non-numeric sizes make this
            // throw.
            string[] a = s.Split('|');
            Size = new Size(int.Parse(a[0]), int.Parse(a[1]));
            splitContainer1.Panel1Collapsed = a[2] == "True";
            splitContainer2.Panel2Collapsed = a[3] == "True";
            splitContainer1.SplitterDistance = int.Parse(a[4]);
            splitContainer2.SplitterDistance = int.Parse(a[5]);
        }

        /// <summary>
        /// 启动后恢复记录的布局（ELVOTRO.INI [LAYOUT]），并显示自动保存频率
        /// </summary>
        private void Frm_Main_Shown(object sender, EventArgs e)
        {
            // The default is captured before any saved layout is applied, so restoring it returns
            // to the startup layout. The record check shows whether a saved layout existed.
            sLayoutDefault = pGetLayout();
            string s = VELLATRA_INI.Read("LAYOUT", "VALUE", sPathI);
            if (s != "") pSetLayout(s);
            记录ToolStripMenuItem1.Checked = s != "";
            当前频率ToolStripMenuItem.Text = "当前频率：" + iAutoSaveInterval + " 秒";
        }

        /// <summary>
        /// 记录布局开启时，启动完成后（bUseSizeChangeSave）窗体大小、栏位的每次改变都记下
        /// </summary>
        private void Frm_Main_LayoutChanged(object sender, EventArgs e)
        {
            // Only the Normal window state is recorded, so maximized or minimized sizes never
            // replace the remembered size.
            if (bUseSizeChangeSave && 记录ToolStripMenuItem1.Checked && WindowState == FormWindowState.Normal)
                VELLATRA_INI.Write("LAYOUT", "VALUE", pGetLayout(), sPathI);
        }

        private void 记录ToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            记录ToolStripMenuItem1.Checked = !记录ToolStripMenuItem1.Checked;
            // Unchecking writes an empty value, which Shown treats as no saved layout.
            VELLATRA_INI.Write("LAYOUT", "VALUE", 记录ToolStripMenuItem1.Checked ? pGetLayout() : "", sPathI);
        }

        private void 恢复默认布局ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            pSetLayout(sLayoutDefault);
            // When recording is on, the restored default also becomes the remembered layout.
            Frm_Main_LayoutChanged(sender, e);
        }

        /// <summary>
        /// 关闭按钮：bCloseToTaskbar 时隐藏到托盘（托盘图标点击再显示）
        /// </summary>
        private void Frm_Main_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Cancelling the close keeps the form alive. The window state is kept in fws before
            // hiding.
            if (bCloseToTaskbar)
            {
                e.Cancel = true;
                fws = WindowState;
                Hide();
            }
        }

        /// <summary>
        /// 快捷键：Ctrl+S 保存，Ctrl+N 新建，Esc 放弃编辑，F4 修改，F5 插入模板，F6/F7 上/下一个模板，Ctrl+R 启动器
        /// </summary>
        private void Frm_Main_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyData includes modifiers, so Ctrl+S matches only with Control alone held. Esc
            // clears only while editing, and F4 edits only in view mode with a current note.
            switch (e.KeyData)
            {
                case Keys.Control | Keys.S: if (toolBtn_Save.Enabled) toolBtn_Save.PerformButtonClick(); break;
                case Keys.Control | Keys.N: if (toolBtn_Add.Enabled) toolBtn_Add.PerformClick(); break;
                case Keys.Escape: if (toolBtn_Save.Enabled) toolBtn_Clear.PerformClick(); break;
                case Keys.F4: if (!toolBtn_Save.Enabled && !string.IsNullOrEmpty(sGUID_Now)) cMenu_T_Edit.PerformClick(); break;
                case Keys.F5: tBtn_Insert.PerformClick(); break;
                case Keys.F6:
                case Keys.F7:
                    // F6 moves up and F7 moves down with no wrap; out-of-range moves are ignored.
                    // With nothing selected (-1), F7 selects 0.
                    int i = tCbox_Template.SelectedIndex + (e.KeyCode == Keys.F6 ? -1 : 1);
                    if (i >= 0 && i < tCbox_Template.Items.Count) tCbox_Template.SelectedIndex = i;
                    break;
                case Keys.Control | Keys.R: pLinked(); break;
                // Keys not handled here return before suppression, so they reach the focused
                // control.
                default: return;
            }
            // Handled keys are suppressed so they do not also type into the body.
            e.SuppressKeyPress = true;
        }
        #endregion

        #region 关于
        private void 捐赠ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            VELLATRA_Donate.Show();
        }
        private void 问题反馈ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            VELLATRA_Feedback.Show();
        }
        #endregion
    }
}
