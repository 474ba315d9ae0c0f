/*
 * Handles the main window's menu and toolbar actions for notes, settings and attachments. Setting
 * handlers open a dialog, persist the result through the config or main SQLite helpers, and show
 * either an error box or a short tip. Handlers that can change which notes exist or are visible
 * end with the same reload sequence (pLoadDB, pShowTitle, pClear, pReturn) and then clear
 * sGUID_Now so nothing stays selected. Note actions read the current note from row 0 of dtGuid,
 * and a note whose TYPE is "1" must pass Frm_PswCheck before it can be edited, deleted or have its
 * history opened. Attachment edits made in edit mode are not written at once: they are queued in
 * lsCAE as CAttachEdit entries with mode 0 (new), 1 (delete) or 2 (modified), and the auto-save
 * timer is paused around each change.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Composition;
using System.ComponentModel.Composition.Hosting;
using System.Data;
using System.Drawing;
using System.IO;
using System.Media;
using System.Security;
using System.Windows.Forms;
using FENDEDOR;

using DrareTec;
using VellaRio.FILE;
using VellaRio.FORM;
using VellaRio.SQL;
using VellaRio.TEXT;
using FENDEDOR.SOFTWARE;
using LNInterface;

namespace ELVOTRO
{
    public partial class Frm_Main : Form
    {
        #region 写入数据
        /// <summary>
        /// Inserts an image by loading it from the chosen file, placing the bitmap on the
        /// clipboard, and pasting it into tBox_Body only if the box reports it can accept the
        /// Bitmap format. The user's current clipboard content is replaced as a side effect.
        /// </summary>
        private void btn_InsertBmp_Click(Object sender, System.EventArgs e)
        {
            openFileDialog1.Filter = "图片文件|*.gif;*.jpg;*.jpeg;*.png;*.bmp;*.ico";
            openFileDialog1.Multiselect = false;
            if (openFileDialog1.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                using (System.IO.Stream stream = new System.IO.FileStream(openFileDialog1.FileName, System.IO.FileMode.Open, System.IO.FileAccess.Read, System.IO.FileShare.Read))
                {
                    Bitmap bitmap = new Bitmap(stream);
                    // Passing false means the bitmap is not kept on the clipboard after the
                    // application exits.
                    Clipboard.SetDataObject(bitmap, false);
                    if (tBox_Body.CanPaste(DataFormats.GetFormat(DataFormats.Bitmap)))
                    {
                        tBox_Body.Paste();
                    }
                }
            }
        }
        /// <summary>
        /// The batch manager gets both user database paths and the mode lookups. After it closes,
        /// the list is reloaded whatever the dialog result, because notes may have been changed or
        /// removed inside it.
        /// </summary>
        private void 批量管理ToolStripMenuItem_Click(Object sender, EventArgs e)
        {
            Frm_NoteMgr mgr = new Frm_NoteMgr();
            mgr.L_sPathDB = sUserSqlite;
            mgr.L_sPathDBP = sUserSqliteP;
            mgr.L_dicModeGuidName = dicModeGuidName;
            mgr.L_dtMode = dtMode;
            mgr.ShowDialog();
            pLoadDB();
            pShowTitle();
            pClear();
            pReturn();
            sGUID_Now = "";
        }
        /// <summary>
        /// Sets the shared eRichSettingType before calling pRichSetting, then loads the font
        /// template config. A non-empty return string is treated as an error and shown, but the
        /// rich box is still filled afterwards.
        /// </summary>
        private void 字体模板设置ToolStripMenuItem_Click(Object sender, EventArgs e)
        {
            eRichSettingType = ERichSettingType.字体模板;
            pRichSetting();
            string sMsg = pLoadConfig_FontTemplate();
            if (!string.IsNullOrEmpty(sMsg))
            {
                MessageBox.Show(sMsg, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            pLoadRich_FontTemplate();
        }
        /// <summary>
        /// Same sequence as the font template handler, but for font colours: set the type, prepare
        /// the panel, load the config, report any error, then fill the box.
        /// </summary>
        private void 字体颜色设置ToolStripMenuItem_Click(Object sender, EventArgs e)
        {
            eRichSettingType = ERichSettingType.字体颜色;
            pRichSetting();
            string sMsg = pLoadConfig_FontColor();
            if (!string.IsNullOrEmpty(sMsg))
            {
                MessageBox.Show(sMsg, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            pLoadRich_FontFC();
        }
        /// <summary>
        /// Same sequence again, this time for highlight (back) colours.
        /// </summary>
        private void 高亮颜色设置ToolStripMenuItem_Click(Object sender, EventArgs e)
        {
            eRichSettingType = ERichSettingType.字体高亮颜色;
            pRichSetting();
            string sMsg = pLoadConfig_FontBackColor();
            if (!string.IsNullOrEmpty(sMsg))
            {
                MessageBox.Show(sMsg, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            pLoadRich_FontBC();
        }
        /// <summary>
        /// Reloads the system font list first and then refills the font combo box from it, so the
        /// combo shows fonts installed since startup.
        /// </summary>
        private void 刷新系统字体列表ToolStripMenuItem_Click(Object sender, EventArgs e)
        {
            pLoadSysFont();
            pLoadSysFontListToCbBox();
            DrareTec.LTipSimple.Show(llBox_Title, "刷新系统字体列表成功！");
        }
        /// <summary>
        /// Edits indent and outdent together. Only on OK are the fields updated and saved.
        /// </summary>
        private void 缩进值设置ToolStripMenuItem_Click(Object sender, System.EventArgs e)
        {
            Frm_InOutDentSetting frm = new Frm_InOutDentSetting();
            frm.iIndent = iIndent;
            frm.iOutdent = iOutdent;
            if (frm.ShowDialog() == DialogResult.OK)
            {
                iIndent = frm.iIndent;
                iOutdent = frm.iOutdent;
                // Both values are stored as one "indent|outdent" string under the InOutDent key,
                // substituted into the SQL template by text replacement. For example, 20 and 10
                // give "20|10". ExecSql returns an empty string on success and an error message
                // otherwise.
                string sMsg = lsql_Config.ExecSql(Res_Sql.s_sql_update_style.Replace("[LVALUE]", iIndent + "|" + iOutdent).Replace("[LKEY]", "InOutDent"));
                if (!string.IsNullOrEmpty(sMsg))
                {
                    MessageBox.Show("记录缩进值时出错：" + "\r\n" + sMsg, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else
                {
                    DrareTec.LTipSimple.Show(llBox_Title, "记录缩进值成功！");
                }
            }
        }

        /// <summary>
        /// Configures the generic Frm_Mgr for launcher entries: SQL templates for load,
        /// auto-switch, add, edit and delete, the column lists for each, a Mgr_Link viewer, and
        /// three handlers that supply the add, edit and preview behaviour. After the modal dialog
        /// closes, the link config is reloaded so new or changed short codes take effect.
        /// </summary>
        private void 启动器管理ToolStripMenuItem_Click(Object sender, System.EventArgs e)
        {
            Frm_Mgr frm = new Frm_Mgr();
            frm.L_sPathDB = sPathConfig;
            frm.L_sPathDBP = L_Func.DecodeBase64_2(Res_Sql_Startup.s_sql_p.Substring(2));
            frm.L_sTitle = "启动器管理";
            frm.L_sSql_Load = Res_Sql.s_sql_select_link;
            frm.L_sColumns_Load = "NAME";
            frm.L_sSql_Switch = Res_Sql.s_sql_update_config_link_auto;
            frm.L_sColumns_Switch = "AUTO";
            frm.L_sSql_Add = Res_Sql.s_sql_insert_config_link;
            // The add and edit column lists match the keys that Fmgr_Link_L_Add and
            // Fmgr_Link_L_Edit put into their parameter dictionaries.
            frm.L_lsColumns_Add = new List<string>() { "CODE", "NAME", "PATH", "NOTE" };
            frm.L_sColumns_Lid = "AUTO";
            frm.L_sSql_Edit = Res_Sql.s_sql_update_config_link;
            frm.L_lsColumns_Edit = new List<string>() { "CODE", "NAME", "PATH", "NOTE" };
            frm.L_sSql_Delete = Res_Sql.s_sql_delete_config_link;
            frm.L_sNote = "管理快捷启动器，可以通过输入短小的“简码”，来快速打开某个应用、文件夹、网址。";
            frm.L_cViewer = new ELVOTRO.Mgr_Link();
            frm.L_Add += new Frm_Mgr.L_AddEventHandler(Fmgr_Link_L_Add);
            frm.L_Edit += new Frm_Mgr.L_EditEventHandler(Fmgr_Link_L_Edit);
            frm.L_SelectedChanged += new Frm_Mgr.L_SelectedChangedEventHandler(Fmgr_Link_L_SelectedChanged);
            frm.ShowDialog();
            pLoadConfig_Link();
        }
        /// <summary>
        /// Fills the Mgr_Link preview from the selected row's context when e.ShowClear is true.
        /// Otherwise it blanks the fields, setting the note to "0", the same default the add dialog
        /// starts from.
        /// </summary>
        private void Fmgr_Link_L_SelectedChanged(Frm_Mgr sender, L_EventArgs e)
        {
            if (e.ShowClear)
            {
                (e.Viewer as Mgr_Link).L_Name = (string)e.Context["NAME"];
                (e.Viewer as Mgr_Link).L_Short = (string)e.Context["CODE"];
                (e.Viewer as Mgr_Link).L_Note = (string)e.Context["NOTE"];
                (e.Viewer as Mgr_Link).L_Path = (string)e.Context["PATH"];
            }
            else
            {
                (e.Viewer as Mgr_Link).L_Name = "";
                (e.Viewer as Mgr_Link).L_Short = "";
                (e.Viewer as Mgr_Link).L_Note = "0";
                (e.Viewer as Mgr_Link).L_Path = "";
            }
        }
        /// <summary>
        /// Pre-fills the link dialog with the selected row's values and passes the "repetition"
        /// list as L_sNames. On OK it sends the edited values, plus the row's GUID, back through
        /// L_pSave with false for an edit.
        /// </summary>
        private void Fmgr_Link_L_Edit(Frm_Mgr sender, L_EventArgs e)
        {
            Frm_LinkedMgr frm = new Frm_LinkedMgr();
            frm.L_Name = (string)e.Context["NAME"];
            frm.L_Short = (string)e.Context["CODE"];
            frm.L_Note = (string)e.Context["NOTE"];
            frm.L_Path = (string)e.Context["PATH"];
            frm.L_sNames = (List<string>)e.Context["repetition"];
            if (frm.ShowDialog() == DialogResult.OK)
            {
                Dictionary<string, object> dicPars = new Dictionary<string, object>();
                dicPars.Add("CODE", frm.L_Short);
                dicPars.Add("NAME", frm.L_Name);
                dicPars.Add("PATH", frm.L_Path);
                dicPars.Add("NOTE", frm.L_Note);
                dicPars.Add("GUID", (string)e.Context["GUID"]);
                sender.L_pSave(false, dicPars);
            }
        }
        /// <summary>
        /// Same dialog as edit but starts empty with note "0". No GUID is passed, and L_pSave is
        /// called with true to insert a new row.
        /// </summary>
        private void Fmgr_Link_L_Add(Frm_Mgr sender, L_EventArgs e)
        {
            Frm_LinkedMgr frm = new Frm_LinkedMgr();
            frm.L_Note = "0";
            frm.L_sNames = (List<string>)e.Context["repetition"];
            if (frm.ShowDialog() == DialogResult.OK)
            {
                Dictionary<string, object> dicPars = new Dictionary<string, object>();
                dicPars.Add("CODE", frm.L_Short);
                dicPars.Add("NAME", frm.L_Name);
                dicPars.Add("PATH", frm.L_Path);
                dicPars.Add("NOTE", frm.L_Note);
                sender.L_pSave(true, dicPars);
            }
        }
        #region 工具条菜单
        /// <summary>
        /// Switches the current note into edit mode. A direct call on a protected note first
        /// requires the password. If bIsAutoSaving is set, the password step is skipped and the
        /// flag is cleared, so it affects only that one call.
        /// </summary>
        private void cMenu_T_Edit_Click(Object sender, System.EventArgs e)
        {
            if (!bIsAutoSaving)
            {
                // Assumes dtGuid holds the current note in row 0; TYPE "1" marks a
                // password-protected note.
                string sType = L_Func.DBToString(dtGuid.Rows[0]["TYPE"]);
                if (sType == "1")
                {
                    Frm_PswCheck frm = new Frm_PswCheck();
                    frm.L_PswIsMd5 = true;
                    frm.L_Md5Suffix = "LesX2";
                    frm.L_Psw = sBodyPsw;
                    if (frm.ShowDialog() == DialogResult.OK)
                    {
                        // bPswSucceed is true only for the duration of this pShowDetail call, so
                        // the body is shown unlocked just for the reload.
                        bPswSucceed = true;
                        pShowDetail(dtGuid, 0);
                        bPswSucceed = false;
                    }
                    else
                    {
                        // A cancelled or failed password check leaves the note in view mode, with
                        // no flags or timers changed.
                        return;
                    }
                }
            }
            else
            {
                bIsAutoSaving = false;
            }
            // Clearing bNewEdit marks this as an edit of an existing note rather than a new one
            // before pEnabled updates the controls.
            bNewEdit = false;
            pEnabled();
            //刷新创建时间
            sNoteCreateDT = L_Func.DBToString(dtGuid.Rows[0]["LCREATE"]);
            //刷新附件列表
            llBox_Attach.L_FilterString = "";
            //自动保存重置
            iAutoSaveIntervalZ = iAutoSaveInterval;
            // Auto-save restarts from a full interval: the countdown is reset, the timer stopped
            // and its label cleared. The timer starts again only if auto-save is enabled in the
            // menu.
            timer2.Stop();
            tLbl_AutoSave.Text = "";
            //开启自动保存
            if (开启ToolStripMenuItem.Checked)
            {
                timer2.Start();
            }
            //开始编辑
            if (tcbox_Editor.SelectedIndex == 0 || tcbox_Editor.SelectedIndex == 1)
            {
                tBox_Body.Focus();
                // The zoom button text ends in one suffix character that is dropped. For example,
                // "150%" becomes 150, which divided by 100 gives a ZoomFactor of 1.5.
                float fZoom = Convert.ToSingle(tBtn_Zoom.Text.Substring(0, tBtn_Zoom.Text.Length - 1)) / 100F;
                tBox_Body.ZoomFactor = fZoom;
                if (tcbox_Editor.SelectedIndex == 1)
                {
                    // The rich-text toolbar is shown only for index 1 and is reset to the box's
                    // current font. The font name is set only when the system font list is
                    // non-empty.
                    panel_RichBar.Visible = true;
                    if (lsSYS_Font_Name.Count > 0)
                    {
                        cbBox_Font.Text = tBox_Body.Font.Name;
                    }
                    nUD_FontSize.Value = Convert.ToDecimal(tBox_Body.Font.Size);
                    nUD_BulletIndex.Value = 1;
                    cbBox_BulletType.SelectedIndex = 0;
                    cbBox_Style.SelectedIndex = 0;
                }
            }
            else
            {
                // Finds the plugin whose module name matches the selected tab, replaces
                // panel_Body's content with its editor control, and gives it a fresh LNContext
                // with IsView false, which puts it into edit mode.
                foreach (System.Lazy<IEditor, IModuleAttribute> item in Editors)
                {
                    if (item.Metadata.ModuleName == lsEditorsModulelName[tcbox_Editor.SelectedIndex - 2])
                    {
                        panel_Body.Controls.Clear();
                        pCreateLNContext(item.Metadata.ModuleName);
                        item.Value.LNContext = lNContext;
                        // Removing the handler before adding it keeps exactly one LCommon
                        // subscription, even when edit is entered repeatedly on the same plugin
                        // instance.
                        item.Value.LCommon -= new LCommonEventHandler(Value_LCommon);
                        item.Value.LCommon += new LCommonEventHandler(Value_LCommon);
                        item.Value.IsView = false;
                        Control vControl = item.Value.Editor;
                        vControl.Dock = DockStyle.Fill;
                        vControl.Focus();
                        panel_Body.Controls.Add(vControl);
                    }
                }
            }
        }
        /// <summary>
        /// Deletes the current note after a confirmation and, for protected notes, a password
        /// check. Attachment files on disk are removed first, then the note's main row, edit
        /// history rows and attachment rows are deleted through a progress dialog.
        /// </summary>
        private void cMenu_T_Del_Click(Object sender, System.EventArgs e)
        {
            if (MessageBox.Show("确定删除笔记吗？\r\n删除后不可恢复！", "警告", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
            {
                string sType = L_Func.DBToString(dtGuid.Rows[0]["TYPE"]);
                if (sType == "1")
                {
                    Frm_PswCheck frm = new Frm_PswCheck();
                    frm.L_PswIsMd5 = true;
                    frm.L_Md5Suffix = "LesX2";
                    frm.L_Psw = sBodyPsw;
                    if (frm.ShowDialog() != DialogResult.OK)
                    {
                        return;
                    }
                }
                //删除笔记
                string sGuid = L_Func.DBToString(dtGuid.Rows[0]["GUID"]);
                //先删除附件
                if (普通附件ToolStripMenuItem.Checked)
                {
                    // When plain attachments are enabled, each attachment file lives under
                    // sPathRoot\ATTACH\sAttachFolderName and is named by its GUID. Files that are
                    // already missing are skipped instead of raising an error.
                    List<string> lsGuid = pGetDTColomns(dtAttach, "GUID");
                    foreach (string item in lsGuid)
                    {
                        string sSourPath = sPathRoot + "\\ATTACH\\" + sAttachFolderName + "\\" + item;
                        if (File.Exists(sSourPath)) File.Delete(sSourPath);
                    }
                }
                //再删除笔记
                VELLATRA_Progress lpm = new VELLATRA_Progress();
                lpm.L_Title = "删除笔记";
                lpm.L_CancelBtnVisiable = false;
                lpm.L_ProgressStyle = ProgressStyle.Marquee;
                lpm.L_TextDefault = "正在删除笔记……";
                // The note GUID is substituted into each SQL template, and the three statements
                // are handed to Lpm_ExecSql_L_Do1 through L_Argument.
                lpm.L_Argument = new List<string>() { 
                    Res_Sql.s_sql_delete_main_guid.Replace("[GUID]",sGuid),
                    Res_Sql.s_sql_delete_edit_mainguid.Replace("[MAINGUID]",sGuid),
                    Res_Sql.s_sql_delete_lattach_mainguid.Replace("[MAINGUID]",sGuid),
                };
                lpm.L_Do += new VELLATRA_Progress.L_DoEventHandler(Lpm_ExecSql_L_Do1);
                lpm.ShowDialog();
                //删除完数据库再显示表格
                string sMsg = (string)lpm.L_Argument;
                if (string.IsNullOrEmpty(sMsg))
                {
                    DrareTec.LTipSimple.Show(llBox_Title, "删除成功！");
                    pLoadDB();
                    pShowTitle();
                    pClear();
                    pReturn();
                    sGUID_Now = "";
                }
                else
                {
                    MessageBox.Show("删除笔记时发生错误：\r\n" + sMsg, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }
        /// <summary>
        /// Opens the edit history for the current note after the same password check used for edit
        /// and delete. The history window gets the user database paths, the note GUID and its own
        /// editor list.
        /// </summary>
        private void cMenu_T_His_Click(Object sender, System.EventArgs e)
        {
            string sType = L_Func.DBToString(dtGuid.Rows[0]["TYPE"]);
            if (sType == "1")
            {
                Frm_PswCheck frm = new Frm_PswCheck();
                frm.L_PswIsMd5 = true;
                frm.L_Md5Suffix = "LesX2";
                frm.L_Psw = sBodyPsw;
                if (frm.ShowDialog() != DialogResult.OK)
                {
                    return;
                }
            }
            Frm_EditHistory frmh = new Frm_EditHistory();
            frmh.sPathDB = sUserSqlite;
            frmh.sPathDBP = sUserSqliteP;
            frmh.sGUID = L_Func.DBToString(dtGuid.Rows[0]["GUID"]);
            frmh.sPathRoot = sPathRoot;
            //修改历史用插件自己的新实例，主窗口正在编辑的笔记不受影响
            var lsHisEditors = new List<Lazy<IEditor, IModuleAttribute>>();
            // Each plugin gets a separate instance created from the main instance's type, which
            // needs a parameterless constructor. The new instance shares LNContext and is wrapped
            // in a Lazy with the original metadata, so the history window cannot disturb the note
            // being edited. Reading it.Value also creates any main plugin instance not yet
            // created.
            foreach (var it in Editors)
            {
                IEditor editor = it.Value, hisEditor = (IEditor)Activator.CreateInstance(editor.GetType());
                hisEditor.LNContext = editor.LNContext;
                lsHisEditors.Add(new Lazy<IEditor, IModuleAttribute>(() => hisEditor, it.Metadata));
            }
            frmh.L_Editors = lsHisEditors;
            frmh.L_lsEditorsModulelName = lsEditorsModulelName;
            frmh.ShowDialog();
        }
        private void 设置过滤器ToolStripMenuItem_Click(Object sender, System.EventArgs e)
        {
            // Builds a two-way map between the editor names shown in the filter dialog and the
            // values stored for them. "标准笔记" maps to "0", "富文本笔记" to "1", and each plugin's show
            // name maps to its module name at the same index. The two plugin name lists must be
            // equally long and aligned, and Dictionary.Add throws if a show name or module name
            // repeats.
            int iCount = lsAllEditorShowName.Count;
            Dictionary<string, string> dicShowVSReal = new Dictionary<string, string>();
            Dictionary<string, string> dicRealVSShow = new Dictionary<string, string>();
            dicShowVSReal.Add("标准笔记", "0");
            dicShowVSReal.Add("富文本笔记", "1");
            dicRealVSShow.Add("0", "标准笔记");
            dicRealVSShow.Add("1", "富文本笔记");
            List<string> lsEditor = new List<string>();
            lsEditor.Add("标准笔记");
            lsEditor.Add("富文本笔记");
            for (int i = 0; i < iCount; i++)
            {
                lsEditor.Add(lsAllEditorShowName[i]);
                dicShowVSReal.Add(lsAllEditorShowName[i], lsAllEditorModuleName[i]);
                dicRealVSShow.Add(lsAllEditorModuleName[i], lsAllEditorShowName[i]);
            }
            Frm_Filter frm = new Frm_Filter();
            frm.sFilter = sFilter;
            frm.lsMode = lsMode;
            frm.lsLabel = lsLabel;
            frm.lsLevel = lsLevel;
            frm.lsEditor = lsEditor;
            frm.dicRealVSShow = dicRealVSShow;
            frm.dicShowVSReal = dicShowVSReal;
            // On OK the filter text is saved under the key "Filter" with a parameterized update.
            // Only after the save succeeds are sFilter and the query in sReturn replaced and the
            // list reloaded; on failure the previous filter stays in effect.
            if (frm.ShowDialog() == DialogResult.OK)
            {
                List<string> lsPar = new List<string>();
                lsPar.Add("LVALUE");
                lsPar.Add("LKEY");
                List<object> lsVal = new List<object>();
                lsVal.Add(frm.sFilter);
                lsVal.Add("Filter");
                VELLATRA_SQLITE_NEW.cParameter cpm = new VELLATRA_SQLITE_NEW.cParameter();
                cpm.cSql = Res_Sql.s_sql_update_lsection;
                cpm.cParaName = lsPar;
                cpm.cParaValue = lsVal;
                string sMsg = lsql_Main.ExecSql(cpm);
                if (!string.IsNullOrEmpty(sMsg))
                {
                    MessageBox.Show("更新过滤器时出错：\r\n" + sMsg);
                }
                else
                {
                    sFilter = frm.sFilter;
                    sReturn = pParseFilter(sFilter);
                    pLoadDB();
                    pShowTitle();
                    pClear();
                    pReturn();
                    sGUID_Now = "";
                }
            }
        }
        /// <summary>
        /// Clears the filter by saving an empty value under the "Filter" key. On success it resets
        /// sReturn to the default main query and reloads the list.
        /// </summary>
        private void 清除过滤器ToolStripMenuItem_Click(Object sender, System.EventArgs e)
        {
            List<string> lsPar = new List<string>();
            lsPar.Add("LVALUE");
            lsPar.Add("LKEY");
            List<object> lsVal = new List<object>();
            lsVal.Add("");
            lsVal.Add("Filter");
            VELLATRA_SQLITE_NEW.cParameter cpm = new VELLATRA_SQLITE_NEW.cParameter();
            cpm.cSql = Res_Sql.s_sql_update_lsection;
            cpm.cParaName = lsPar;
            cpm.cParaValue = lsVal;
            string sMsg = lsql_Main.ExecSql(cpm);
            if (!string.IsNullOrEmpty(sMsg))
            {
                MessageBox.Show("更新过滤器时出错：\r\n" + sMsg);
            }
            else
            {
                sFilter = "";
                sReturn = Res_Sql.s_sql_select_main_default;
                pLoadDB();
                pShowTitle();
                pClear();
                pReturn();
                sGUID_Now = "";
            }
        }
        /// <summary>
        /// Toggles TopMost and swaps the pin icon and tooltip to match the new state.
        /// </summary>
        private void tBtn_Pushpin_Click(Object sender, System.EventArgs e)
        {
            if (!TopMost)
            {
                tBtn_Pushpin.Image = Res_Icons2.pushpin_2_fill;
                TopMost = true;
                tBtn_Pushpin.ToolTipText = "已置顶显示";
            }
            else
            {
                tBtn_Pushpin.Image = Res_Icons2.pushpin_line;
                TopMost = false;
                tBtn_Pushpin.ToolTipText = "未置顶显示";
            }
        }
        /// <summary>
        /// Opens an opacity slider popup. The form's 0–1 Opacity is shown as a whole percent, for
        /// example 0.85 becomes 85. The lpopup field is shared with the two handlers below, which
        /// need it to preview and close.
        /// </summary>
        private void tBtn_Opacity_Click(Object sender, System.EventArgs e)
        {
            VELLATRA_Opacity lo = new VELLATRA_Opacity();
            lo.L_BackColor = Color.Black;
            lo.L_ForeColor = Color.White;
            lo.L_Opacity = Convert.ToInt32(this.Opacity * 100);
            lo.L_ValueChanged += new VELLATRA_Opacity.L_ValueChangedEventHandler(Lo_L_ValueChanged);
            lo.L_Closed += new VELLATRA_Opacity.L_ClosedEventHandler(Lo_L_Closed);
            lpopup = new VELLATRA_Popup(lo, false);
            lpopup.Opacity = this.Opacity;
            lpopup.L_Show(tBtn_Opacity);
        }
        /// <summary>
        /// On close the chosen percent is applied to the form itself, for example 70 becomes 0.7.
        /// </summary>
        private void Lo_L_Closed(Object sender, L_DoEventArgs e)
        {
            lpopup.Close();
            Opacity = Convert.ToDouble((int)e.Argument) / 100;
        }
        private void Lo_L_ValueChanged(Object sender, L_DoEventArgs e)
        {
            // While dragging, only the popup's opacity changes, as a preview; the form keeps its
            // old value until the popup closes.
            lpopup.Opacity = Convert.ToDouble((int)e.Argument) / 100;
        }
        #endregion
        #region 附件菜单
        /// <summary>
        /// Renames an attachment and edits its note, allowed only in edit mode, which is detected
        /// here by toolBtn_Save being enabled. The change goes into lsCAE, and the list item is
        /// redrawn in red with a type line saying whether the attachment is new or modified.
        /// Auto-save is paused for the dialog and restarted afterwards.
        /// </summary>
        private void cMenu_A_Edit_Click(Object sender, System.EventArgs e)
        {
            if (toolBtn_Save.Enabled)
            {
                if (!string.IsNullOrEmpty(llBox_Attach.L_ClickedGuid))
                {
                    pTimerStop();   //暂停自动保存
                    //重命名附件
                    string sNameOld = llBox_Attach.L_Selected.Title;//原始名称，用于匹配物理文件
                    if (pGetCAEGuid(0).Contains(llBox_Attach.L_ClickedGuid))
                    {
                        //新增附件，显示附件名称
                        int index = 0;
                        // For a pending new attachment (mode 0), this loop finds its lsCAE entry,
                        // keeping the last matching position.
                        for (int i = 0; i < lsCAE.Count; i++)
                        {
                            if (lsCAE[i].iMode == 0 && lsCAE[i].sGuid == llBox_Attach.L_ClickedGuid)
                            {
                                index = i;
                            }
                        }
                        //显示重命名界面
                        VELLATRA_RenamePlus lrp = new VELLATRA_RenamePlus();
                        lrp.L_String = lsCAE[index].sName;
                        lrp.L_Suffix = lsCAE[index].sSuffix;
                        lrp.L_Note = lsCAE[index].sNote;
                        lrp.L_CheckSame = false;
                        lrp.L_CheckSameList = null;
                        lrp.ShowDialog();
                        if (lrp.L_DialogResult)
                        {
                            lsCAE[index].sNote = lrp.L_Note;
                            lsCAE[index].sName = lrp.L_String;
                            lsCAE[index].sSuffix = lrp.L_Suffix;
                            string sDesc = lsCAE[index].sNote;
                            // The description shown in the list drops "[ENTER]" markers and is cut
                            // to at most 50 characters. For example, an 80-character note shows
                            // its first 50; a 30-character note is unchanged.
                            if (!string.IsNullOrEmpty(sDesc))
                            {
                                sDesc = sDesc.Replace("[ENTER]", "");
                                int len = sDesc.Length;
                                len = len < 50 ? len : 50;
                                sDesc = sDesc.Substring(0, len);
                            }
                            llBox_Attach.L_Selected = new L_ListBoxItem(
                                lsCAE[index].sGuid,
                                lsCAE[index].sName + lsCAE[index].sSuffix,
                                sDesc,
                                "",
                                cc.ConvertToInvariantString(Color.Red),
                                "  名称：" + lsCAE[index].sName + lsCAE[index].sSuffix + "\r\n" +
                                "  类型：新增加附件\r\n" +
                                "  备注：" + sDesc, false);
                            //重命名物理文件
                            string sSourFolder = sPathTemp + "\\ZIP";
                            // New attachments exist only as files under sPathTemp\ZIP, so the temp
                            // file is renamed right away from its old displayed name to the new
                            // name plus suffix. The source, the target and bIsCut are passed to
                            // Lpm_Copy_DoWork through L_Argument.
                            string sCurrPath = sSourFolder + "\\" + sNameOld;
                            string sNewPath = sSourFolder + "\\" + lrp.L_String + lrp.L_Suffix;
                            bool bIsCut = true;
                            VELLATRA_Progress lpm = new VELLATRA_Progress();
                            lpm.L_Title = "重命名附件";
                            lpm.L_CancelBtnVisiable = false;
                            lpm.L_ProgressStyle = ProgressStyle.Marquee;
                            lpm.L_TextDefault = "正在重命名附件……";
                            lpm.L_Argument = new List<object>() { sCurrPath, sNewPath, bIsCut };
                            lpm.L_Do += new VELLATRA_Progress.L_DoEventHandler(Lpm_Copy_DoWork);
                            lpm.ShowDialog();
                        }
                    }
                    else if (pGetCAEGuid(2).Contains(llBox_Attach.L_ClickedGuid))
                    {
                        //修改附件，显示附件名称
                        int index = 0;
                        // An attachment already queued as modified (mode 2) has its existing entry
                        // updated in place. No file is touched here.
                        for (int i = 0; i < lsCAE.Count; i++)
                        {
                            if (lsCAE[i].iMode == 2 && lsCAE[i].sGuid == llBox_Attach.L_ClickedGuid)
                            {
                                index = i;
                            }
                        }
                        //显示重命名界面
                        VELLATRA_RenamePlus lrp = new VELLATRA_RenamePlus();
                        lrp.L_String = lsCAE[index].sName;
                        lrp.L_Suffix = lsCAE[index].sSuffix;
                        lrp.L_Note = lsCAE[index].sNote;
                        lrp.L_CheckSame = false;
                        lrp.L_CheckSameList = null;
                        lrp.ShowDialog();
                        if (lrp.L_DialogResult)
                        {
                            lsCAE[index].sName = lrp.L_String;
                            lsCAE[index].sSuffix = lrp.L_Suffix;
                            lsCAE[index].sNote = lrp.L_Note;
                            string sDesc = lsCAE[index].sNote;
                            if (!string.IsNullOrEmpty(sDesc))
                            {
                                sDesc = sDesc.Replace("[ENTER]", "");
                                int len = sDesc.Length;
                                len = len < 50 ? len : 50;
                                sDesc = sDesc.Substring(0, len);
                            }
                            llBox_Attach.L_Selected = new L_ListBoxItem(
                                lsCAE[index].sGuid,
                                lsCAE[index].sName + lsCAE[index].sSuffix,
                                sDesc,
                                "",
                                cc.ConvertToInvariantString(Color.Red),
                                "  名称：" + lsCAE[index].sName + lsCAE[index].sSuffix + "\r\n" +
                                "  类型：已修改附件\r\n" +
                                "  备注：" + sDesc, false);
                        }
                    }
                    else
                    {
                        //数据库附件，显示附件名称
                        DataRow[] drsDB = dtAttach.Select("GUID='" + llBox_Attach.L_ClickedGuid + "'");
                        //显示重命名界面
                        VELLATRA_RenamePlus lrp = new VELLATRA_RenamePlus();
                        // For an attachment stored only in the database, the dialog starts from
                        // its LNAME, SUFFIX and NOTE columns.
                        lrp.L_String = L_Func.DBToString(drsDB[0]["LNAME"]);
                        lrp.L_Suffix = L_Func.DBToString(drsDB[0]["SUFFIX"]);
                        lrp.L_Note = L_Func.DBToString(drsDB[0]["NOTE"]);
                        lrp.L_CheckSame = false;
                        lrp.L_CheckSameList = null;
                        lrp.ShowDialog();
                        if (lrp.L_DialogResult)
                        {
                            // Queues a mode 2 entry that carries both the new name and sNameOld,
                            // so the stored file can later be matched by its original name.
                            lsCAE.Add(new CAttachEdit(
                                2
                                , lrp.L_String
                                , lrp.L_Suffix
                                , llBox_Attach.L_ClickedGuid
                                , sNameOld
                                , lrp.L_Note
                                , ""));
                            string sDesc = lrp.L_Note;
                            if (!string.IsNullOrEmpty(sDesc))
                            {
                                sDesc = sDesc.Replace("[ENTER]", "");
                                int len = sDesc.Length;
                                len = len < 50 ? len : 50;
                                sDesc = sDesc.Substring(0, len);
                            }
                            llBox_Attach.L_Selected = new L_ListBoxItem(
                                llBox_Attach.L_ClickedGuid,
                                lrp.L_String + lrp.L_Suffix,
                                sDesc,
                                "",
                                cc.ConvertToInvariantString(Color.Red),
                                "  名称：" + lrp.L_String + lrp.L_Suffix + "\r\n" +
                                "  类型：已修改附件\r\n" +
                                "  备注：" + sDesc, false);
                        }
                    }
                    pTimerStart();
                }
                else
                {
                    DrareTec.LTipSimple.Show(llBox_Attach, "未选中附件！", LTipMsg.Warm);
                }
            }
            else
            {
                DrareTec.LTipSimple.Show(llBox_Attach, "当前处于查看模式    \r\n功能不可用", LTipMsg.Warm);
            }
        }
        /// <summary>
        /// Deletes the clicked attachment from the pending edit. Auto-save is paused before the
        /// confirmation and restarted whether or not the user confirms.
        /// </summary>
        private void cMenu_A_Del_Click(Object sender, System.EventArgs e)
        {
            if (toolBtn_Save.Enabled)
            {
                if (!string.IsNullOrEmpty(llBox_Attach.L_ClickedGuid))
                {
                    pTimerStop();
                    if (MessageBox.Show("确定删除选中附件吗？", "警告", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
                    {
                        List<string> lsGuidDB = new List<string>();
                        foreach (DataRow dr in dtAttach.Rows)
                        {
                            lsGuidDB.Add(L_Func.DBToString(dr["GUID"]));
                        }
                        // An attachment that exists in dtAttach is queued as a mode 1 delete. One
                        // that exists only in lsCAE was never saved, so its pending entries are
                        // simply dropped.
                        if (lsGuidDB.Contains(llBox_Attach.L_ClickedGuid))
                        {
                            lsCAE.Add(new CAttachEdit(
                                1
                                , ""
                                , ""
                                , llBox_Attach.L_ClickedGuid
                                , ""
                                , ""
                                , ""));
                        }
                        else
                        {
                            for (int i = 0; i < lsCAE.Count; i++)
                            {
                                if (lsCAE[i].sGuid == llBox_Attach.L_ClickedGuid)
                                {
                                    lsCAE.RemoveAt(i);
                                }
                            }
                        }
                        // The item is removed from the list box in both cases, so the display
                        // matches the queued change.
                        llBox_Attach.L_pRemoveSelected();
                    }
                    pTimerStart();
                }
                else
                {
                    DrareTec.LTipSimple.Show(llBox_Attach, "未选中附件！", LTipMsg.Warm);
                }
            }
            else
            {
                DrareTec.LTipSimple.Show(llBox_Attach, "当前处于查看模式    \r\n功能不可用", LTipMsg.Warm);
            }
        }
        /// <summary>
        /// Refreshing the attachment list is allowed only in view mode. Clearing L_FilterString
        /// shows all of the note's attachments again.
        /// </summary>
        private void tBtn_Refresh_Attach_Click(Object sender, System.EventArgs e)
        {
            if (toolBtn_Save.Enabled)
            {
                DrareTec.LTipSimple.Show(llBox_Attach, "当前处于编辑模式    \r\n功能不可用", LTipMsg.Warm);
            }
            else
            {
                llBox_Attach.L_FilterString = "";
            }
        }
        /// <summary>
        /// Shows the stored note of the clicked attachment, passed through
        /// VELLATRA_REFLECTION.RString. Only attachments with a row in dtAttach have a stored note;
        /// a pending new attachment shows nothing.
        /// </summary>
        private void cMenu_A_Note_Click(Object sender, System.EventArgs e)
        {
            if (dtAttach != null && dtAttach.Rows.Count > 0)
            {
                DataRow[] drs = dtAttach.Select("GUID='" + llBox_Attach.L_ClickedGuid + "'");
                if (drs.Length > 0)
                {
                    string s = L_Func.DBToString(drs[0]["NOTE"]);
                    MessageBox.Show(VELLATRA_REFLECTION.RString(s), "附件备注");
                }
            }
        }
        #endregion
        #endregion
    }
}
