/*
 * Event handlers for the main note window, all sharing form fields that hold the current state.
 * toolBtn_Save.Enabled acts as the mode flag: enabled means edit mode, disabled means view mode,
 * and most handlers branch on it first. Attachments and deletions run through a VELLATRA_Progress
 * dialog that calls an L_Do handler with L_Argument. Settings and pin changes are written through
 * lsql_Config or lsql_Main, and the views are rebuilt with pShowTitle, pClear and pReturn. Popups
 * for category, label and summary share the lpopup field, so the close handler of whichever popup
 * was opened last closes it.
 */
using FENDEDOR;
using VellaRio.NET;
using VellaRio.SQL;
using VellaRio.ZIP;
using LNInterface;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Composition;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using LNStartUp;
using DrareTec;
using VellaRio.FILE;
using VellaRio.FORM;
using VellaRio.TEXT;
using FENDEDOR.SOFTWARE;

namespace ELVOTRO
{
    public partial class Frm_Main : Form
    {
        #region 事件

        #region 碎碎念

        /// <summary>
        /// Adds files chosen by the user as new attachments of the note being edited. The files are
        /// copied to a temp folder, and each one gets a CAttachEdit entry in lsCAE plus a red list
        /// item keyed by a fresh GUID.
        /// </summary>
        private void tBtn_A_Add_Click(object sender, EventArgs e)
        {
            // Attachments can only be added in edit mode; in view mode only a tip is shown.
            if (toolBtn_Save.Enabled)
            {
                // The timer is paused while the dialogs are open, and every path out of this block
                // that follows restarts it.
                pTimerStop();

                openFileDialog1.Filter = "所有文件(*.*)|*.*";
                openFileDialog1.Multiselect = true;
                if (openFileDialog1.ShowDialog() == DialogResult.OK)
                {
                    // The limit is 30 files per call; when more are selected nothing is copied and
                    // the method returns early.
                    if (openFileDialog1.FileNames.Length > 30)
                    {
                        MessageBox.Show("一次最多添加30个附件！", "提示", MessageBoxButtons.OK,
                            MessageBoxIcon.Exclamation);
                        pTimerStart();
                        return;
                    }

                    // Copies are staged under sPathTemp\ZIP, and the folder is created on first
                    // use.
                    string sTempFolder = sPathTemp + "\\ZIP";
                    if (!Directory.Exists(sTempFolder))
                    {
                        Directory.CreateDirectory(sTempFolder);
                    }

                    VELLATRA_Progress lpm = new VELLATRA_Progress();
                    lpm.L_Title = "复制文件";
                    lpm.L_CancelBtnVisiable = false;
                    lpm.L_ProgressStyle = ProgressStyle.No;
                    lpm.L_TextDefault = "正在复制文件到临时目录……";
                    // The copy handler receives three arguments in this order: the list of source
                    // paths, the target folder and a false flag.
                    lpm.L_Argument = new List<object> { openFileDialog1.FileNames.ToList(), sTempFolder, false };
                    lpm.L_Do += Lpm_CopyMulti_DoWork;
                    // Only a DialogResult.OK from the progress dialog counts as a successful copy;
                    // any other result reports failure and adds nothing.
                    if (lpm.ShowDialog() == DialogResult.OK)
                    {
                        //显示出来

                        //先获取现在的附件的列表
                        List<L_ListBoxItem> lsLi = llBox_Attach.L_AllItems;

                        // Adds one per file to the seventh-digit fraction of the timestamp, so
                        // files added in one loop get different time strings. For example, with a
                        // fraction of 1234567 the first file gets "...ss.1234567", and the next
                        // gets the fraction read at that moment plus 1.
                        int iLoopLook = 0;
                        foreach (string sAttach in openFileDialog1.FileNames)
                        {
                            // PathPlus is called with 1 for the name and 2 for the suffix, and the
                            // item text joins them back as sName + sSuffix.
                            string sName = VELLATRA_FILE.PathPlus(sAttach, true, 1);
                            string sSuffix = VELLATRA_FILE.PathPlus(sAttach, true, 2);
                            string sGUID = Guid.NewGuid().ToString("N");

                            // The GUID links the CAttachEdit entry to its list item. The new entry
                            // is created with id 0.
                            lsCAE.Add(new CAttachEdit(0, sName, sSuffix, sGUID, "", "",
                                DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.") +
                                (Convert.ToInt32(DateTime.Now.ToString("fffffff")) + iLoopLook++)));

                            lsLi.Add(new L_ListBoxItem(sGUID, sName + sSuffix, "",
                                "", cc.ConvertToInvariantString(Color.Red),
                                "  名称：" + sName + sSuffix + "\r\n  类型：新增加附件", false));
                        }

                        llBox_Attach.L_AllItems = lsLi;
                        // Jumps to the last page by ceiling division. For example, 23 items with a
                        // page size of 10 give 23 % 10 = 3, so the page is 2 + 1 = 3; 20 items
                        // give exactly 2.
                        llBox_Attach.L_PageNowIndex = lsLi.Count % llBox_Attach.L_PageSize == 0
                            ? lsLi.Count / llBox_Attach.L_PageSize
                            : lsLi.Count / llBox_Attach.L_PageSize + 1;
                    }
                    else
                    {
                        MessageBox.Show("添加附件失败！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        pTimerStart();
                        return;
                    }
                }

                pTimerStart();
            }
            else
            {
                // The view-mode tip is anchored on the attachment list box.
                LTipSimple.Show(llBox_Attach, "当前处于查看模式    \r\n" + "功能不可用", LTipMsg.Msg, LTipLook.Common);
            }
        }

        #endregion

        /// <summary>
        /// Tray menu exit handler, which closes the form for real.
        /// </summary>
        private void cMenu_N_Exit_Click(object sender, EventArgs e)
        {
            // Cleared before Close, as the editor-manager handler also does, so this close is
            // handled as an exit.
            bCloseToTaskbar = false;
            // Mono：先收起托盘图标，否则退出后由终结器移除它，那时 X 连接已断开，进程报错退出
            notifyIcon1.Visible = false;
            Close();
        }

        #region 格式

        /// <summary>
        /// Toggles first-letter case of the selected body text, which works only with editor index
        /// 0 or 1 (the built-in tBox_Body).
        /// </summary>
        private void 首字母大写小写ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (tcbox_Editor.SelectedIndex == 0 || tcbox_Editor.SelectedIndex == 1)
            {
                if (toolBtn_Save.Enabled && tBox_Body.SelectedText != "")
                {
                    // bIsSelection stays true only while the selected text is replaced and
                    // reselected.
                    bIsSelection = true;
                    // The start is saved because assigning SelectedText puts the caret after the
                    // inserted text. The same range is then reselected using the new text's
                    // length.
                    int x = tBox_Body.SelectionStart;
                    string str = VELLATRA_TEXT.SwitchFistCharUpperLower(this.tBox_Body.SelectedText);
                    tBox_Body.SelectedText = str;
                    tBox_Body.SelectionStart = x;
                    tBox_Body.SelectionLength = str.Length;
                    tBox_Body.Focus();
                    bIsSelection = false;
                }
                else
                {
                    LTipSimple.Show(panel_Body, "当前处于查看模式    \r\n" + "功能不可用", LTipMsg.Msg, LTipLook.Common);
                }
            }
            else
            {
                LTipSimple.Show(panel_Body, "不支持非默认编辑器！", LTipMsg.Msg, LTipLook.Common);
            }
        }

        #endregion

        #region 位置

        /// <summary>
        /// Lets the user choose where the category and level colors are placed. The new indices are
        /// stored in memory, saved to the config database, and then the title list is redrawn.
        /// </summary>
        private void 类别级别颜色位置设置ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Frm_ModeLevelSetting fm = new Frm_ModeLevelSetting();
            fm.L_Mode_index = iModeLocation;
            fm.L_Level_index = iLevelLocation;

            if (fm.ShowDialog() == DialogResult.OK)
            {
                iModeLocation = fm.L_Mode_index;
                iLevelLocation = fm.L_Level_index;
                List<string> li = new List<string>();
                // Fills the shared update template twice, once per key, replacing [LVALUE] with
                // the index and [LKEY] with the setting name.
                li.Add(Res_Sql.s_sql_update_style.Replace("[LVALUE]", fm.L_Mode_index.ToString())
                    .Replace("[LKEY]", "ModeLocation"));
                li.Add(Res_Sql.s_sql_update_style.Replace("[LVALUE]", fm.L_Level_index.ToString())
                    .Replace("[LKEY]", "LevelLocation"));
                // Both updates run in one ExecSql call; an empty or null return means success, and
                // any other text is the error message.
                string s = lsql_Config.ExecSql(li);
                if (!string.IsNullOrEmpty(s))
                {
                    MessageBox.Show("记录颜色位置时出错：\r\n" + s, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else
                {
                    LTipSimple.Show(llBox_Title, "记录颜色位置成功！", LTipMsg.Successful, LTipLook.Common);
                    pShowTitle();
                }
            }
        }

        #endregion

        private void cMenu_A_Open_Click(object sender, EventArgs e)
        {
            pViewAndSaveAttach(false);
        }

        private void cMenu_A_Save_Click(object sender, EventArgs e)
        {
            pViewAndSaveAttach(true);
        }

        #region 右侧展示列表

        /// <summary>
        /// Click on a title in the right-hand list. Edit mode only records which title was clicked,
        /// for the view item of the edit context menu. View mode also loads that note.
        /// </summary>
        private void llBox_Title_L_Clicked(object sender, L_DoEventArgs e)
        {
            if (!string.IsNullOrEmpty(llBox_Title.L_ClickedGuid))
            {
                //编辑模式只记录选中
                sEditTitleSelectGuid = llBox_Title.L_ClickedGuid;

                if (!toolBtn_Save.Enabled)
                {
                    sGUID_Now = llBox_Title.L_ClickedGuid;

                    // pShowDetaiWhereGuid returns an error string. If it is not empty, the view is
                    // cleared and reset, and sGUID_Now is emptied so no note counts as current.
                    string s = pShowDetaiWhereGuid(sGUID_Now);
                    if (!string.IsNullOrEmpty(s))
                    {
                        MessageBox.Show("读取笔记内容时出错：\r\n" + s, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        pClear();
                        pReturn();
                        sGUID_Now = "";
                    }
                }
            }
        }

        private void llBox_Title_L_Filtered(object sender, L_DoEventArgs e)
        {
            pClear();
        }

        #region 右键菜单

        /// <summary>
        /// View mode opens the full title menu; edit mode opens the selection-only menu.
        /// </summary>
        private void llBox_Title_L_RightClicked(object sender, L_DoEventArgs e)
        {
            if (!toolBtn_Save.Enabled)
            {
                cMenu_T.Show(Control.MousePosition);
            }
            else
            {
                cMenu_T_Edit_Select.Show(Control.MousePosition);
            }
        }

        private void llBox_Attach_L_RightClicked(object sender, L_DoEventArgs e)
        {
            cMenu_A.Show(Control.MousePosition);
        }

        /// <summary>
        /// Opens a non-modal diff window. Its two buttons call back into this form to fill side 1
        /// or side 2 with the current title and body.
        /// </summary>
        private void 文本对比ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Frm_Diff fdiff = new Frm_Diff();
            fdiff.L_PathRoot = sPathRoot;
            fdiff.L_Btn1 += Fdiff_L_Btn1;
            fdiff.L_Btn2 += Fdiff_L_Btn2;
            fdiff.Show();
        }

        /// <summary>
        /// Fills side 2 of the diff window that raised the event, which is why sender is cast to
        /// Frm_Diff. It only works with the built-in editors and a non-empty body.
        /// </summary>
        private void Fdiff_L_Btn2(object sender, EventArgs e)
        {
            if (tcbox_Editor.SelectedIndex == 0 || tcbox_Editor.SelectedIndex == 1)
            {
                if (!string.IsNullOrEmpty(tBox_Body.Text))
                {
                    ((Frm_Diff)sender).L_Title2 = tBox_Title.Text;
                    ((Frm_Diff)sender).L_Body2 = tBox_Body.Text;
                }
                else
                {
                    LTipSimple.Show(panel_Body, "正文为空！", LTipMsg.Msg, LTipLook.Common);
                }
            }
            else
            {
                LTipSimple.Show(panel_Body, "不支持非默认编辑器！", LTipMsg.Msg, LTipLook.Common);
            }
        }

        /// <summary>
        /// Same checks as the side 2 handler, but fills side 1.
        /// </summary>
        private void Fdiff_L_Btn1(object sender, EventArgs e)
        {
            if (tcbox_Editor.SelectedIndex == 0 || tcbox_Editor.SelectedIndex == 1)
            {
                if (!string.IsNullOrEmpty(tBox_Body.Text))
                {
                    ((Frm_Diff)sender).L_Title1 = tBox_Title.Text;
                    ((Frm_Diff)sender).L_Body1 = tBox_Body.Text;
                }
                else
                {
                    LTipSimple.Show(panel_Body, "正文为空！", LTipMsg.Msg, LTipLook.Common);
                }
            }
            else
            {
                LTipSimple.Show(panel_Body, "不支持非默认编辑器！", LTipMsg.Msg, LTipLook.Common);
            }
        }

        /// <summary>
        /// Pins or unpins the clicked note. The new pin list is saved as a single string in the
        /// section table, and the views are then rebuilt.
        /// </summary>
        private void cMenu_T_TopMost_Click(object sender, EventArgs e)
        {
            // The menu text set in cMenu_T_Opening serves as the toggle state: "置顶笔记" means the
            // note is not pinned yet, so it will be added.
            bool b = cMenu_T_TopMost.Text == "置顶笔记";
            string s = "";

            // Removes empty entries before the list is saved again.
            for (int i = 0; i < lsTopMost.Count; i++)
            {
                if (string.IsNullOrEmpty(lsTopMost[i]))
                {
                    lsTopMost.RemoveAt(i);
                }
            }

            if (b)
            {
                lsTopMost.Add(llBox_Title.L_ClickedGuid);
            }
            else
            {
                for (int i = 0; i < lsTopMost.Count; i++)
                {
                    if (lsTopMost[i] == llBox_Title.L_ClickedGuid)
                    {
                        lsTopMost.RemoveAt(i);
                    }
                }
            }

            foreach (string s1 in lsTopMost)
            {
                // Joins the GUIDs with a trailing separator. For example, ["a","b"] becomes
                // "a|b|", and an empty list gives "".
                s = s + s1 + "|";
            }

            // Parameter names and values are matched by position: LVALUE gets the joined string
            // and LKEY gets "TopMost".
            List<string> lsPN = new List<string>();
            lsPN.Add("LVALUE");
            lsPN.Add("LKEY");
            List<object> lsPV = new List<object>();
            lsPV.Add(s);
            lsPV.Add("TopMost");
            VELLATRA_SQLITE_NEW.cParameter cp = new VELLATRA_SQLITE_NEW.cParameter();
            cp.cSql = Res_Sql.s_sql_update_lsection;
            cp.cParaName = lsPN;
            cp.cParaValue = lsPV;
            string ss = lsql_Main.ExecSql(cp);

            pShowTitle();
            pClear();
            pReturn();
            sGUID_Now = "";

            // dtGuid is reset along with the cleared view, so no note's data stays loaded.
            dtGuid = null;
        }

        /// <summary>
        /// Before the title menu opens, sets the pin item's text and icon to match the selected
        /// note's pin state. The advanced items are shown only when an advanced code has been set.
        /// </summary>
        private void cMenu_T_Opening(object sender, CancelEventArgs e)
        {
            if (llBox_Title.L_Selected.TopMost)
            {
                cMenu_T_TopMost.Text = "取消置顶";
                cMenu_T_TopMost.Image = Res_Icons2.pushpin_line;
            }
            else
            {
                cMenu_T_TopMost.Text = "置顶笔记";
                cMenu_T_TopMost.Image = Res_Icons2.pushpin_fill;
            }

            if (string.IsNullOrEmpty(sAdvancedCode))
            {
                cMenu_T_Advanced_Splite.Visible = false;
                cMenu_T_Advanced_Delete.Visible = false;
            }
            else
            {
                cMenu_T_Advanced_Splite.Visible = true;
                cMenu_T_Advanced_Delete.Visible = true;
            }
        }

        /// <summary>
        /// Deletes the selected note for good after two checks: the advanced code dialog and a
        /// Yes/No confirmation. It reads the note's GUID from dtGuid row 0, so dtGuid must hold the
        /// loaded note.
        /// </summary>
        private void cMenu_T_Advanced_Delete_Click(object sender, EventArgs e)
        {
            Frm_AdvancedCode fac = new Frm_AdvancedCode();
            fac.L_Code = sAdvancedCode;
            if (fac.ShowDialog() == DialogResult.OK)
            {
                if (MessageBox.Show("请确定是否删除笔记！\r\n删除后不可恢复！", "警告", MessageBoxButtons.YesNo,
                        MessageBoxIcon.Warning) == DialogResult.Yes)
                {
                    string
                        sType = L_Func.DBToString(dtGuid.Rows[0]["TYPE"]),
                        sGuid = L_Func.DBToString(dtGuid.Rows[0]["GUID"]);

                    // Attachment files on disk are deleted only when the 普通附件 storage option is
                    // checked. Each file lives at sPathRoot\ATTACH\sAttachFolderName\<attachment
                    // GUID>.
                    if (普通附件ToolStripMenuItem.Checked)
                    {
                        List<string> lsPath = pGetDTColomns(dtAttach, "GUID");
                        foreach (string s in lsPath)
                        {
                            string temp = sPathRoot + "\\ATTACH\\" + sAttachFolderName + "\\" + s;
                            if (File.Exists(temp)) File.Delete(temp);
                        }
                    }

                    VELLATRA_Progress lpm = new VELLATRA_Progress();
                    lpm.L_Title = "删除笔记";
                    lpm.L_CancelBtnVisiable = false;
                    lpm.L_ProgressStyle = ProgressStyle.Loop;
                    lpm.L_TextDefault = "正在删除笔记……";
                    // Each template has its placeholder replaced with the note GUID, and the three
                    // statements delete the main row, its editor content and its attachment rows.
                    List<string> lsSql = new List<string>()
                    {
                        Res_Sql.s_sql_delete_main_guid.Replace("[GUID]", sGuid), //主文件
                        Res_Sql.s_sql_delete_edit_mainguid.Replace("[MAINGUID]", sGuid), //编辑器内容
                        Res_Sql.s_sql_delete_lattach_mainguid.Replace("[MAINGUID]", sGuid), //资源
                    };
                    lpm.L_Argument = lsSql;
                    lpm.L_Do += Lpm_ExecSql_L_Do1;
                    lpm.ShowDialog();

                    // After the dialog closes, the code reads L_Argument back as the error text,
                    // so the delete handler must replace the SQL list with a string. Empty means
                    // success, and the note data is then reloaded and the view reset.
                    string err = (string)lpm.L_Argument;
                    if (string.IsNullOrEmpty(err))
                    {
                        LTipSimple.Show(llBox_Title, "删除成功！", LTipMsg.Successful, LTipLook.Common);
                        pLoadDB();
                        pShowTitle();
                        pClear();
                        pReturn();
                        sGUID_Now = "";
                    }
                    else
                    {
                        MessageBox.Show("删除笔记时发生错误：\r\n" + err, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }
            else
            {
                // This tip appears when the advanced code dialog is not confirmed with OK.
                LTipSimple.Show(llBox_Title, "高级权限码错误！", LTipMsg.Msg, LTipLook.Common);
            }
        }

        #endregion

        #endregion

        #region XauKit设置

        /// <summary>
        /// Sets the advanced code after the user confirms the notebook password. A non-empty code
        /// is what makes the advanced menu items visible in cMenu_T_Opening.
        /// </summary>
        private void tMenu_Start_Set_Other_Advanced_Click(object sender, EventArgs e)
        {
            Frm_PswCheck fpc = new Frm_PswCheck();
            fpc.Text = "验证密码：（笔记簿密码）";
            fpc.L_PswIsMd5 = false;
            fpc.L_Md5Suffix = "2";
            // The last four characters of sUserSqliteP are removed before comparing, so the stored
            // value must be at least four characters long, or Substring throws.
            fpc.L_Psw = sUserSqliteP.Substring(0, sUserSqliteP.Length - 4);

            if (fpc.ShowDialog() == DialogResult.OK)
            {
                Frm_Advanced fa = new Frm_Advanced();
                if (fa.ShowDialog() == DialogResult.OK)
                {
                    sAdvancedCode = fa.L_Code;
                }
            }
        }

        /// <summary>
        /// Starts the editor manager executable found next to the program, then closes this window.
        /// If the file is missing, only an error box is shown.
        /// </summary>
        private void tMenu_Start_Set_Editor_Click(object sender, EventArgs e)
        {
            string eMgrPath = sPathRoot + "\\LNEditorManager.exe";
            if (File.Exists(eMgrPath))
            {
                if (MessageBox.Show("编辑器管理需要退出 VELLATRA NOTE ，是否继续？", "提示", MessageBoxButtons.YesNo,
                        MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    // Starts the executable with an empty argument array.
                    VellaRio.VELLATRA_SYS.StartWithArguN_2(eMgrPath, new string[0], null, 0);
                    bCloseToTaskbar = false;
                    Close();
                }
            }
            else
            {
                MessageBox.Show("未找到编辑器管理工具：LNEditorManager.exe！", "提示", MessageBoxButtons.OK,
                    MessageBoxIcon.Error);
            }
        }

        #endregion

        #region 编辑类型

        /// <summary>
        /// Switches the body editor while in edit mode. It reads the text from the current editor,
        /// swaps the control hosted in panel_Body and passes the text to the new editor. Index 0 is
        /// the plain text box, index 1 is the same box with the rich toolbar, and index 2 and above
        /// are plug-in editors.
        /// </summary>
        private void tcbox_Editor_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (toolBtn_Save.Enabled)
            {
                // When the user answers No, the selection is set back, which raises this event
                // again. Since the index then equals iEditorIndex, that second call does nothing.
                if (tcbox_Editor.SelectedIndex != iEditorIndex)
                {
                    if (MessageBox.Show(string.Format("是否将：\r\n【{0}】\r\n转换为：\r\n【{1}】？", tcbox_Editor.Items[iEditorIndex], tcbox_Editor.SelectedItem), "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        string sBody = "";
                        // Plug-in editor names are offset by 2 from the combo box index. For
                        // example, index 3 reads lsEditorsModulelName[1].
                        if (iEditorIndex == 0 || iEditorIndex == 1)
                        {
                            sBody = tBox_Body.Text;
                        }
                        else
                        {
                            // Value on the Lazy creates the matching plug-in on first access and
                            // returns the same instance afterwards.
                            foreach (Lazy<IEditor, IModuleAttribute> lazyItem in Editors)
                            {
                                if (lazyItem.Metadata.ModuleName == lsEditorsModulelName[iEditorIndex - 2])//选择项应该比LevelsName序号大2才行。
                                {
                                    sBody = lazyItem.Value.BodyText;
                                }
                            }
                        }

                        // The old editor control is removed before iEditorIndex is updated, so the
                        // text read above comes from the previous editor.
                        panel_Body.Controls.Clear();
                        iEditorIndex = tcbox_Editor.SelectedIndex;
                        if (iEditorIndex == 0)
                        {
                            panel_Body.BorderStyle = BorderStyle.FixedSingle;
                            tBox_Body.Dock = DockStyle.Fill;
                            panel_Body.Controls.Add(tBox_Body);

                            //style
                            panel_RichBar.Visible = false;
                            tBox_Body.Clear();
                            tBox_Body.Text = sBody;
                        }
                        else if (iEditorIndex == 1)
                        {
                            panel_Body.BorderStyle = BorderStyle.FixedSingle;
                            tBox_Body.Dock = DockStyle.Fill;
                            panel_Body.Controls.Add(tBox_Body);

                            //style
                            panel_RichBar.Visible = true;
                            tBox_Body.Clear();
                            tBox_Body.Text = sBody;
                        }
                        else
                        {
                            foreach (Lazy<IEditor, IModuleAttribute> lazyItem in Editors)
                            {
                                if (lazyItem.Metadata.ModuleName == lsEditorsModulelName[iEditorIndex - 2])//选择项应该比LevelsName序号大2才行。
                                {
                                    panel_Body.BorderStyle = BorderStyle.None;

                                    pCreateLNContext(lazyItem.Metadata.ModuleName);
                                    lazyItem.Value.LNContext = lNContext;
                                    // Removing the handler before adding it keeps a single
                                    // subscription when the user switches back to an editor that
                                    // was already hooked up.
                                    lazyItem.Value.LCommon -= Value_LCommon;
                                    lazyItem.Value.LCommon += Value_LCommon;
                                    // IsView is set to false because this path only runs in edit
                                    // mode.
                                    lazyItem.Value.IsView = false;
                                    Control con = lazyItem.Value.Editor;
                                    con.Dock = DockStyle.Fill;
                                    lazyItem.Value.BodyText = sBody;
                                    panel_Body.Controls.Add(con);
                                }
                            }
                        }
                    }
                    else
                    {
                        tcbox_Editor.SelectedIndex = iEditorIndex;
                    }
                }
            }
        }

        #endregion

        /// <summary>
        /// Shows the loaded editors in a modal manager window backed by dtEditors, with the toolbar
        /// hidden.
        /// </summary>
        private void tMenu_Start_Set_LookEditors_Click(object sender, EventArgs e)
        {
            Frm_Mgr2 fm2 = new Frm_Mgr2();
            fm2.L_sTitle = "已加载编辑器";
            fm2.L_bToolBarVisiable = false;
            fm2.L_cViewer = new Mgr_Editor();
            fm2.L_DatatableShow = dtEditors;
            fm2.L_Load += Fm2_L_Load;
            fm2.L_SelectedChanged += Fm2_L_SelectedChanged;
            fm2.ShowDialog();
        }

        /// <summary>
        /// e.obj is a row index into dtEditors. The row's NAME is matched against each plug-in's
        /// module name, and three groups are shown: basic info, author info and description.
        /// </summary>
        private void Fm2_L_SelectedChanged(Frm_Mgr2 sender, L_EventArgs e)
        {
            int index = (int)e.obj;
            string sName = L_Func.DBToString(dtEditors.Rows[index]["NAME"]);
            foreach (Lazy<IEditor, IModuleAttribute> lazyItem in Editors)
            {
                if (lazyItem.Metadata.ModuleName == sName)
                {
                    //基本信息
                    Dictionary<string, string> dic0 = new Dictionary<string, string>
                    {
                        {"名称", lazyItem.Value.Name},
                        {"版本", lazyItem.Value.Version},
                        {"VELLATRA NOTE最低版本", lazyItem.Value.Version_LN_Lowest},
                        {"作者", lazyItem.Value.AuthorName},
                        {"支持文件格式", lazyItem.Value.Suffix},
                        {"是否是官方发布", lazyItem.Value.IsOffical ? "是" : "否"}
                    };
                    if (lazyItem.Value.IsOffical)
                    {
                        dic0.Add("官方编码", lazyItem.Value.OfficalCode);
                    }

                    //作者信息
                    Dictionary<string, string> dic1 = new Dictionary<string, string>
                    {
                        {"作者", lazyItem.Value.AuthorName},
                        {"Email", lazyItem.Value.Email},
                    };
                    // Dictionary.Add throws on a duplicate key, so extra author entries must not
                    // reuse the "作者" or "Email" keys; the same applies to the description keys
                    // below.
                    if (lazyItem.Value.OtherAuthorMsg != null)
                    {
                        foreach (KeyValuePair<string, string> item in lazyItem.Value.OtherAuthorMsg)
                        {
                            dic1.Add(item.Key, item.Value);
                        }
                    }

                    //描述
                    Dictionary<string, string> dic2 = new Dictionary<string, string>
                    {
                        {"内部名称", lazyItem.Metadata.ModuleName},
                        {"功能", lazyItem.Value.Description},
                    };
                    if (lazyItem.Value.OtherMsg != null)
                    {
                        foreach (KeyValuePair<string, string> item in lazyItem.Value.OtherMsg)
                        {
                            dic2.Add(item.Key, item.Value);
                        }
                    }

                    ((Mgr_Editor)sender.L_cViewer).L_pShow(dic0, dic1, dic2);
                }
            }
        }

        /// <summary>
        /// Tells the manager window to list editors by their NAME column.
        /// </summary>
        private void Fm2_L_Load(Frm_Mgr2 sender, L_EventArgs e)
        {
            sender.pShowName("NAME");
        }

        private void tMenu_Start_Set_LookDetail_Click(object sender, EventArgs e)
        {
            Frm_Msg fm = new Frm_Msg();
            fm.L_Path = sUserSqlite;
            fm.L_P = sUserSqliteP;
            fm.L_Name = sUserName;
            fm.ShowDialog();
        }

        #region 右侧导航栏编辑

        /// <summary>
        /// Opens the category tree popup, anchored on the category box, to choose the note's
        /// category while editing.
        /// </summary>
        private void ttbox_Mode_Click(object sender, EventArgs e)
        {
            LC_ModeTree lc = new LC_ModeTree();
            lc.L_DtMode = dtMode;
            lc.L_Close += Cmt_L_Close;

            lpopup = new VELLATRA_Popup(lc, false);
            lpopup.L_Show(ttbox_Mode);
        }

        /// <summary>
        /// e.obj is true when a category was confirmed. The popup is closed either way, but the
        /// note's category GUID, its parent and the box text change only on confirmation.
        /// </summary>
        private void Cmt_L_Close(object sender, L_EventArgs e)
        {
            lpopup.Close();

            if ((bool)e.obj)
            {
                sNoteModeGuid = ((LC_ModeTree)sender).L_SelectGuid;
                sModeParentGuid = ((LC_ModeTree)sender).L_ParentGuid;
                ttbox_Mode.Text = ((LC_ModeTree)sender).L_SelectName;
            }
        }

        /// <summary>
        /// Tracks the selected category node. sModeMineGuid always follows the selection and is the
        /// parent used when adding a child. The title list is then filtered again.
        /// </summary>
        private void treeView_Mode_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // In edit mode the note's category is set only through the popup, so selecting a tree
            // node must not change it.
            if (!toolBtn_Save.Enabled)
            {
                sNoteModeGuid = e.Node.Name;
            }

            sModeMineGuid = e.Node.Name;
            // Top-level nodes get "ROOT" as their parent GUID.
            if (e.Node.Parent == null)
            {
                sModeParentGuid = "ROOT";
            }
            else
            {
                sModeParentGuid = e.Node.Parent.Name;
            }

            pShowTitle();
        }

        private void cMenu_TES_View_Click(object sender, EventArgs e)
        {
            pViewNote(sEditTitleSelectGuid);
        }

        /// <summary>
        /// Opens the label popup, prefilled with the current label and anchored on the category box
        /// like the other popups.
        /// </summary>
        private void tbtn_Label_Click(object sender, EventArgs e)
        {
            LC_Label lcl = new LC_Label();
            lcl.L_Label = sNoteLabel;
            lcl.L_Close += Lcl_L_Close;

            lpopup = new VELLATRA_Popup(lcl, false);
            lpopup.L_Show(ttbox_Mode);
        }

        /// <summary>
        /// Closing the label popup always stores its label, as there is no confirm flag here; the
        /// summary popup below works the same way.
        /// </summary>
        private void Lcl_L_Close(object sender, L_EventArgs e)
        {
            lpopup.Close();

            sNoteLabel = ((LC_Label)sender).L_Label;
        }

        private void tbtn_Summary_Click(object sender, EventArgs e)
        {
            LC_Summary lcs = new LC_Summary();
            lcs.L_Summary = sNoteSummary;
            lcs.L_Close += Lcs_L_Close;

            lpopup = new VELLATRA_Popup(lcs, false);
            lpopup.L_Show(ttbox_Mode);
        }

        private void Lcs_L_Close(object sender, L_EventArgs e)
        {
            lpopup.Close();

            sNoteSummary = ((LC_Summary)sender).L_Summary;
        }

        #endregion

        #endregion

        #region 右侧导航栏

        /// <summary>
        /// A click on a node that is not selected only selects it. A right click on the selected
        /// node opens the tree menu, and only in view mode.
        /// </summary>
        private void treeView_Mode_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            if (e.Node.IsSelected)
            {
                if (e.Button == MouseButtons.Right)
                {
                    if (!toolBtn_Save.Enabled)
                    {
                        bool bIsRoot = e.Node.Name == "RootNode0000Author0000IsExampleUser";
                        bool bHavaChildren = e.Node.Nodes.Count > 0;
                        // The root node, matched by its fixed name, can't be edited, moved or
                        // deleted. Only leaf nodes can be deleted, and sorting needs children.
                        cmTreeMode_Del.Enabled = (!bIsRoot) && (!bHavaChildren);
                        cmTreeMode_Edit.Enabled = !bIsRoot;
                        cmTreeMode_Move.Enabled = !bIsRoot;
                        cmTreeMode_Sort.Enabled = bHavaChildren;
                        // The menu opens at the node's right edge, halfway down it. For example,
                        // bounds X=20, W=60, Y=40, H=18 give (80, 49).
                        Point p = new Point(e.Node.Bounds.X + e.Node.Bounds.Width, e.Node.Bounds.Y + e.Node.Bounds.Height / 2);
                        cMenu_TreeMode.Show(treeView_Mode, p);
                    }
                }
            }
            else
            {
                treeView_Mode.SelectedNode = e.Node;
            }
        }

        /// <summary>
        /// Adds a child category under the selected tree node. The new row's parent is
        /// sModeMineGuid, the node that AfterSelect stored.
        /// </summary>
        private void cmTreeMode_AddChild_Click(object sender, EventArgs e)
        {
            List<string> lsNameAll = new List<string>();
            TreeNode myNode = treeView_Mode.SelectedNode;
            // The existing child names are passed to the dialog as L_lsAllNames. Each child's Name
            // must be a key in dicModeGuidName, or the lookup throws.
            if (myNode.Nodes.Count > 0)
            {
                foreach (TreeNode child in myNode.Nodes)
                {
                    lsNameAll.Add(dicModeGuidName[child.Name]);
                }
            }

            Frm_ModeLevelAdd fm = new Frm_ModeLevelAdd();
            fm.L_bIsNew = true;
            fm.L_bIsMode = true;
            fm.L_lsAllNames = lsNameAll;

            if (fm.ShowDialog() == DialogResult.OK)
            {
                string sGuid = Guid.NewGuid().ToString("N");
                // GUIDMINE holds sGuid, which is used below to find the new node. The GUID column
                // gets a separate new value, and AUTO stores the current ticks.
                VELLATRA_SQLITE_NEW.CPara2 cp = new VELLATRA_SQLITE_NEW.CPara2(
                    Res_Sql.s_sql_insert_mode,
                    new Dictionary<string, object>
                    {
                        {"GUID", Guid.NewGuid().ToString("N")},
                        {"AUTO", DateTime.Now.Ticks},
                        {"GUIDPARENT", sModeMineGuid},
                        {"GUIDMINE", sGuid},
                        {"NAME", fm.L_sName},
                        {"COLOR", fm.L_sColor},
                        {"NOTE", fm.L_sNote},
                    });
                // On success, the categories, then the levels, then the tree are reloaded in that
                // order. The new node is then selected if it is found.
                string s = lsql_Main.ExecSql(cp);
                if (string.IsNullOrEmpty(s))
                {
                    LTipSimple.Show(treeView_Mode, "添加成功！", LTipMsg.Successful, LTipLook.Common);

                    //类别
                    s = pLoadMode();
                    if (!string.IsNullOrEmpty(s))
                    {
                        MessageBox.Show("加载类别时出错！\r\n" + s, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    else
                    {
                        //级别
                        pLoadModeLevel(false);
                        //树形图
                        pLoadModeTree();

                        // pFindNode may return null, and in that case the selection stays
                        // unchanged.
                        TreeNode tn = pFindNode(sGuid);
                        if (tn != null)
                            treeView_Mode.SelectedNode = tn;
                    }
                }
                else
                {
                    MessageBox.Show("添加类别时出错！\r\n" + s, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        #endregion
    }
}
