/*
 * Handles the main form's startup load, the start of a new note, password entry for encrypted
 * notes, discarding, saving and refreshing. Saving runs in two stages: toolBtn_Save_Click gathers
 * the editor content and note settings into a dictionary, and a modal progress dialog then runs
 * Lpm_save_DoWork with it. The worker turns that dictionary into an ordered list of SQL commands
 * for attachments, the main note row and a history row, and runs them through lsql_Main.ExecSql.
 * The returned error string comes back through L_Argument, and an empty string means success. The
 * handlers share form state such as bNewEdit, sGUID_Now, lsCAE, dtAttach and sBodyPsw, so the
 * order in which they run matters.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows.Forms;

using VellaRio.FILE;
using VellaRio.INI;
using VellaRio.NET;
using VellaRio.SQL;
using VellaRio.TEXT;
using FENDEDOR;
using VellaRio.ZIP;
using LNInterface;

using System.ComponentModel.Composition;
using System.ComponentModel.Composition.Hosting;
using DrareTec;

namespace ELVOTRO
{
    public partial class Frm_Main : Form
    {
        #region 成员函数
        /// <summary>
        /// 复杂代码段一次性放到启动加载中调用
        /// </summary>
        /// <param name="sender">调用方</param>
        /// <param name="e"></param>
        private void Lsu_L_Do(VELLATRA_StartUp sender, L_DoEventArgs e)
        {
            //软件版本校核（数据库版本校核）
            string ss = this.pVersionCheck();
            // pVersionCheck returns an empty string when the check passes. Any other text is
            // treated as an error message and is handled by the else branch.
            if (string.IsNullOrEmpty(ss))
            {
                //主数据库设定
                ss = this.pLoadMainConfig();
                // A non-empty result from pLoadMainConfig is an error. It is reported through
                // sender.L_Argument, and the method returns before any further loading.
                if (!string.IsNullOrEmpty(ss))
                {
                    sender.L_Argument = "数据库加载失败！程序将退出！\r\n" + ss;
                    return;
                }

                // e.Argument must be a boxed bool. When it is false, the general config and the
                // style are also loaded. When it is true, only the main config is loaded.
                if (!(bool)e.Argument)
                {
                    ss = pLoadConfig();
                    if (!string.IsNullOrEmpty(ss))
                    {
                        sender.L_Argument = "数据库加载失败！程序将退出！\r\n" + ss;
                        return;
                    }
                    //加载样式
                    pLoadStyle();
                }
                // An empty L_Argument is the success signal read by whoever runs this startup
                // step. Each failure path instead stores the fixed failure prefix followed by the
                // detail text.
                sender.L_Argument = "";
            }
            else
            {
                // This branch is reached when the version check returned a message. The main
                // config is never loaded in that case.
                sender.L_Argument = "数据库加载失败！程序将退出！\r\n" + ss;
                return;
            }
        }

        #endregion
        #region 界面控制

        #region 界面控制【附加】
        /// <summary>
        /// Mirrors the rich text box's zoom in the zoom button label after a wheel event. For
        /// example, a ZoomFactor of 1.25 becomes "125%".
        /// </summary>
        private void TBox_Body_MouseWheel(object sender, MouseEventArgs e)
        {
            // A zero Delta carries no scroll, so the label is left alone.
            if (e.Delta != 0)
            {
                this.tBtn_Zoom.Text = (this.tBox_Body.ZoomFactor * 100f).ToString() + "%";
            }
        }
        #endregion

        #region 界面控制【新建】
        /// <summary>
        /// Prepares the form for a new note. Setting bNewEdit to true makes the next save insert
        /// new rows instead of updating an existing note.
        /// </summary>
        private void toolBtn_Add_Click(object sender, EventArgs e)
        {
            bNewEdit = true;
            pClear();
            // Index 0 of the editor combo is the plain text editor, which stores richType "0" on
            // save.
            this.iEditorIndex = 0;
            tcbox_Editor.SelectedIndex = 0;
            pEnabled();
            // Reads the zoom back from the button label by dropping the trailing percent sign. For
            // example, "150%" becomes "150", which is divided by 100 to give a factor of 1.5.
            float f = Convert.ToSingle(this.tBtn_Zoom.Text.Substring(0, this.tBtn_Zoom.Text.Length - 1)) / 100;
            this.tBox_Body.ZoomFactor = f;
            this.tBox_Title.Focus();
            this.加密笔记ToolStripMenuItem.Checked = false;
            // New notes start with no attachments, the normal attachment type checked, the
            // embedded type unchecked and the rich toolbar hidden.
            this.llBox_Attach.L_AllItems = new List<L_ListBoxItem>() { };
            this.普通附件ToolStripMenuItem.Checked = true;
            this.嵌入附件ToolStripMenuItem.Checked = false;
            this.panel_RichBar.Visible = false;
            string sModeGuid = treeView_Mode.SelectedNode.Name;
            // The root node of the mode tree stands for "no mode", so the mode box shows the fixed
            // text instead of the node text.
            if (sModeGuid == "RootNodeAuthorPlaceholder")
            {
                ttbox_Mode.Text = "无";
            }
            else
            {
                ttbox_Mode.Text = treeView_Mode.SelectedNode.Text;
            }
            // Restarts the auto-save countdown from the configured interval. timer2 only runs
            // again if auto-save is switched on in the menu.
            this.iAutoSaveIntervalZ = this.iAutoSaveInterval;
            this.timer2.Stop();
            tLbl_AutoSave.Text = "";
            if (开启ToolStripMenuItem.Checked)
            {
                timer2.Start();
            }
        }

        /// <summary>
        /// Pressing Enter in the title box either checks a password or moves focus to the body.
        /// </summary>
        private void tBox_Title_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                // This combination (note marked encrypted, save disabled, title editable) is the
                // state in which the title box takes the password. The typed text is compared
                // against sBodyPsw.
                if (加密笔记ToolStripMenuItem.Checked && !this.toolBtn_Save.Enabled && !this.tBox_Title.ReadOnly)
                {
                    // Once more than ten failed attempts have been counted, every further try must
                    // first pass the VELLATRA_YZM dialog. If it is not passed, the input is
                    // cleared and nothing is checked.
                    if (iPswCount > 10)
                    {
                        if (!FENDEDOR.VELLATRA_YZM.Show())
                        {
                            this.tBox_Title.Text = "";
                            this.tBox_Title.Focus();
                            return;
                        }
                    }

                    // An empty entry counts as a failed attempt but keeps the focus, with no
                    // hashing done.
                    if (this.tBox_Title.Text == "")
                    {
                        DrareTec.LTipSimple.Show(tBox_Title, "密码为空！", DrareTec.LTipMsg.Information, DrareTec.LTipLook.StopWatch);
                        this.iPswCount++;
                        bPswSucceed = false;
                        this.tBox_Title.Focus();
                    }
                    else if (VELLATRA_PSW.EncryptMD5(this.tBox_Title.Text + "LesX2") == this.sBodyPsw)
                    {
                        // The title text with a fixed suffix appended is hashed with EncryptMD5
                        // and compared to sBodyPsw. On a match, the note's detail is shown again
                        // for dtGuid with bPswSucceed now true.
                        bPswSucceed = true;
                        this.pShowDetail(this.dtGuid, 0);
                    }
                    else
                    {
                        // A wrong password increments iPswCount and clears the box for another
                        // try.
                        DrareTec.LTipSimple.Show(tBox_Title, "密码错误！", DrareTec.LTipMsg.Information, DrareTec.LTipLook.StopWatch);
                        bPswSucceed = false;
                        this.iPswCount++;
                        this.tBox_Title.Text = "";
                        this.tBox_Title.Focus();
                    }
                }
                else
                {
                    this.tBox_Body.Focus();
                }
            }
        }

        /// <summary>
        /// Discards the note in the editor after the user confirms.
        /// </summary>
        private void toolBtn_Clear_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("确定放弃本笔记吗？", "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Warning) == DialogResult.OK)
            {
                // Deletes the TEMP\ZIP folder under the root path and everything in it before the
                // editor is cleared.
                string PathZip = this.sPathRoot + @"\TEMP\ZIP";
                if (System.IO.Directory.Exists(PathZip)) System.IO.Directory.Delete(PathZip, true);
                pClear();
                pReturn();
                // Clearing sGUID_Now leaves no note marked as current.
                this.sGUID_Now = "";
            }
        }

        /// <summary>
        /// Saves the note in the editor, either as a new note or as an update to the current one,
        /// depending on bNewEdit.
        /// </summary>
        private void toolBtn_Save_Click(object sender, EventArgs e)
        {
            // Stops the auto-save timer and clears its label first. An early return on an editor
            // error therefore leaves auto-save stopped.
            timer2.Stop();
            tLbl_AutoSave.Text = "";

            // The caret position is kept so it can be restored after the note list and detail are
            // reloaded on success.
            int curIndex = this.tBox_Body.SelectionStart;

            // A new note gets the current time in "yyyy-MM-dd HH:mm:ss" form. An existing note
            // keeps its stored creation time from sNoteCreateDT.
            string lCreateT = bNewEdit ? DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") : sNoteCreateDT;
            string title = string.IsNullOrEmpty(this.tBox_Title.Text) ? "无标题" : this.tBox_Title.Text;
            string richType = "";
            string lbodytext = "";
            string lbodyPath = "";
            string tag = "";
            string editorMsg = "";
            // The editor index sets richType. 0 stores "0" (plain text with no file). 1 stores "1"
            // and an RTF file. Higher indexes store the plugin's module name.
            int iEditor = tcbox_Editor.SelectedIndex;
            if (iEditor == 0)
            {
                tag = ".txt";
                richType = "0";
                lbodytext = this.tBox_Body.Text;
            }
            else if (iEditor == 1)//标准
            {
                tag = ".rtf";//库存储后缀格式
                richType = "1";
                lbodytext = this.tBox_Body.Text;
                if (!System.IO.Directory.Exists(sPathRichBody)) System.IO.Directory.CreateDirectory(sPathRichBody);
                // The RTF is written to a file with a new GUID name under sPathRichBody. The
                // worker later reads that file's bytes and length.
                lbodyPath = sPathRichBody + "\\" + Guid.NewGuid().ToString("N") + ".rtf";
                tBox_Body.SaveFile(lbodyPath, RichTextBoxStreamType.RichText);
            }
            else
            {
                // Plugin editors follow the two built-in entries in the combo, hence the offset of
                // 2. For example, index 3 selects lsEditorsModulelName[1].
                string sModulName = lsEditorsModulelName[iEditor - 2];
                richType = sModulName;

                // Only the editor whose metadata ModuleName matches saves the body. The suffix,
                // the "Name|Version|Author|" string and the file path all come from that editor.
                foreach (Lazy<IEditor, IModuleAttribute> editor in Editors)
                {
                    if (editor.Metadata.ModuleName == sModulName)
                    {
                        tag = editor.Value.Suffix;//库存储后缀格式
                        editorMsg = editor.Value.Name + "|" + editor.Value.Version + "|" + editor.Value.AuthorName + "|";
                        if (!System.IO.Directory.Exists(sPathRichBody)) System.IO.Directory.CreateDirectory(sPathRichBody);
                        lbodyPath = sPathRichBody + "\\" + Guid.NewGuid().ToString("N") + editor.Value.Suffix;

                        //开始保存
                        string err = editor.Value.Save(lbodyPath);
                        // A non-empty string from the editor's Save aborts the whole save before
                        // any database work starts.
                        if (!string.IsNullOrEmpty(err))
                        {
                            MessageBox.Show("保存时出错：\r\n" + err, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return;
                        }

                        // The plugin supplies its own plain body text for the BODY column, taken
                        // after Save has run.
                        lbodytext = editor.Value.BodyText;//正文
                    }
                }
            }

            // Encryption and the root-mode placeholder are encoded here. "1" or "0" marks whether
            // the note is encrypted, and the root-mode placeholder is stored as the fixed "no
            // mode" text.
            string enType = 加密笔记ToolStripMenuItem.Checked ? "1" : "0";
            string modnGuid = sNoteModeGuid == "RootNodeAuthorPlaceholder" ? "无" : sNoteModeGuid;

            // 生成参数
            Dictionary<string, object> argums_save = new Dictionary<string, object>()
            {
                { "LCREATE", lCreateT },
                { "TITLE", title },
                { "RICHTYPE", richType },
                { "BODY", lbodytext },
                { "RICHBODY", lbodyPath },
                { "MODE", modnGuid },
                { "LEVEL", cBox_Level.Text },
                { "LABEL", sNoteLabel },
                { "SUMMARY", sNoteSummary },
                { "TYPE", enType },
                { "ATTACHTYPE", this.普通附件ToolStripMenuItem.Checked },
                { "EDITORMSG", editorMsg },
                { "SUFFIX", tag },
            };

            // The dictionary placed in L_Argument reaches Lpm_save_DoWork as e.Argument. The
            // worker then overwrites L_Argument with the ExecSql result string, which is read back
            // after ShowDialog returns.
            VELLATRA_Progress lpm_save = new VELLATRA_Progress();
            lpm_save.L_Title = "保存笔记";
            // The dialog has no cancel button and an indeterminate bar. The save always runs to
            // the end of the worker.
            lpm_save.L_CancelBtnVisiable = false;
            lpm_save.L_ProgressStyle = ProgressStyle.Indeterminant;
            lpm_save.L_Argument = argums_save;
            lpm_save.L_TextDefault = "正在保存……";
            lpm_save.L_Do += Lpm_save_DoWork;
            lpm_save.ShowDialog();
            string ss = (string)lpm_save.L_Argument;
            // Empty means every SQL command succeeded. The form then reloads its data, clears the
            // editor and reopens the saved note.
            if (string.IsNullOrEmpty(ss))
            {
                pLoadDB();
                pShowTitle();
                pLoadLabel();
                pLoadAllEditors();
                pClear();
                pReturn();
                // bNewEdit is reset to true so the next save starts a new note unless a note is
                // opened for editing again.
                bNewEdit = true;
                // The rich body files are no longer needed once their bytes are in the database,
                // so the folder is emptied by deleting and recreating it.
                if (System.IO.Directory.Exists(sPathRichBody)) //清除Temp中的富本文
                {
                    Directory.Delete(sPathRichBody, true);
                    Directory.CreateDirectory(sPathRichBody);
                }
                // sGUID_Now still holds the saved note's GUID; for a new note the worker set it. A
                // load failure here is treated as fatal.
                string eeror = this.pShowDetaiWhereGuid(this.sGUID_Now);
                if (!string.IsNullOrEmpty(eeror))
                {
                    MessageBox.Show("数据库加载失败！程序将退出！\r\n" + eeror, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    // bCloseToTaskbar is cleared before Close so the failure ends with a real
                    // close of the form.
                    bCloseToTaskbar = false;
                    this.Close();
                }

                // Puts the caret back where it was before saving, with no selection.
                tBox_Body.SelectionStart = curIndex;
                tBox_Body.SelectionLength = 0;
            }
            else
            {
                MessageBox.Show("保存笔记时出现错误！\r\n错误信息：\r\n" + ss, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        //保存用
        private void Lpm_save_DoWork(VELLATRA_Progress sender, L_DoEventArgs e)
        {
            // Runs inside the progress dialog and reads only the dictionary built by
            // toolBtn_Save_Click plus shared form fields.
            Dictionary<string, object> arg = (Dictionary<string, object>)e.Argument;
            // The new-note branch inserts the attachments first, then the main row, then a history
            // row, all in one ExecSql call.
            if (bNewEdit)
            {
                List<VELLATRA_SQLITE_NEW.CPara2> lcp = new List<VELLATRA_SQLITE_NEW.CPara2>();

                sender.L_pSetProgress("读取笔记信息……");
                // A new GUID becomes the current note. The attachment rows' MAINGUID and the main
                // row both use it, and the click handler later reopens the note by it.
                this.sGUID_Now = Guid.NewGuid().ToString("N");
                string uid_main = this.sGUID_Now;
                string lCreateT = arg["LCREATE"].ToString();
                // On the first save, the edit time equals the creation time.
                string editT = lCreateT;
                string title = arg["TITLE"].ToString();
                string richType = arg["RICHTYPE"].ToString();
                string lbodytext = arg["BODY"].ToString();
                // Plain text ("0") stores no blob and a size of "0". Every other richType loads
                // the file at RICHBODY as bytes and stores its length.
                byte[] richBody = richType == "0" ? null : VellaRio.FILE.VELLATRA_FILE.FileToBytes(arg["RICHBODY"].ToString());
                string sufFix = arg["SUFFIX"].ToString();
                string le_rich = (richType == "0") ? "0" : VellaRio.FILE.VELLATRA_FILE.FileLenth(arg["RICHBODY"].ToString(), 0).ToString();
                string lmode = arg["MODE"].ToString();
                string llevel = arg["LEVEL"].ToString();
                string llabel = arg["LABEL"].ToString();
                string enType = arg["TYPE"].ToString();
                string lpsw = this.sBodyPsw;
                string lpswN = this.sPswTip;
                string editMsg = arg["EDITORMSG"].ToString();
                string attachHas = "";
                string summary = arg["SUMMARY"].ToString();

                sender.L_pSetProgress("处理附件……");
                // attachHas is "1" for folder attachments and "0" for embedded ones. It stays
                // empty when there are no pending attachment edits.
                if (this.lsCAE.Count > 0)//如果有附件
                {
                    bool isFolderAttach = (bool)arg["ATTACHTYPE"];
                    if (isFolderAttach)
                    {
                        attachHas = "1";
                    }
                    else
                    {
                        attachHas = "0";
                    }
                    // A new note has no stored attachments yet, so only pending inserts (iMode 0)
                    // are written here.
                    foreach (CAttachEdit cae in this.lsCAE)
                    {
                        //state 0插入|1删除|2修改
                        if (cae.iMode == 0)//插入
                        {
                            string dguid = cae.sGuid;
                            string mguid = this.sGUID_Now;
                            string ltype = isFolderAttach ? "1" : "0";
                            string lname = cae.sName;
                            // For folder attachments, LFILE holds whatever pSaveFolderAttach
                            // returns for the staged file. For embedded ones, LFILE holds the
                            // bytes of the staged file under sPathTemp\ZIP. Size and MD5 are
                            // always taken from the staged file.
                            byte[] lfile = isFolderAttach ? pSaveFolderAttach(cae.sName + cae.sSuffix, dguid) :
                                                               VellaRio.FILE.VELLATRA_FILE.FileToBytes(this.sPathTemp + @"\ZIP\" + cae.sName + cae.sSuffix);
                            string lsize = VellaRio.FILE.VELLATRA_FILE.FileLenth(this.sPathTemp + @"\ZIP\" + cae.sName + cae.sSuffix, 0).ToString();
                            string lmd5 = VellaRio.FILE.VELLATRA_FILE.GetFileMd5(this.sPathTemp + @"\ZIP\" + cae.sName + cae.sSuffix);
                            string lsuffix = cae.sSuffix;
                            string lnote = cae.sNote;
                            string autodt = cae.sDatetime;

                            // Commands run in list order, so attachment rows come before the main
                            // row they refer to.
                            lcp.Add(new VELLATRA_SQLITE_NEW.CPara2(Res_Sql.s_sql_insert_lattach, new Dictionary<string, object>
                            {
                                { "GUID", dguid },
                                { "MAINGUID", mguid },
                                { "LTYPE", ltype },
                                { "LNAME", lname },
                                { "LFILE", lfile },
                                { "LSIZE", lsize },
                                { "LMD5", lmd5 },
                                { "SUFFIX", lsuffix },
                                { "NOTE", lnote },
                                { "AUTODATETIME", autodt },
                            }));
                        }
                    }
                }

                // The main row carries the current password hash and hint from form fields rather
                // than from the dictionary.
                lcp.Add(new VELLATRA_SQLITE_NEW.CPara2(Res_Sql.s_sql_insert_main, new Dictionary<string, object>
                {
                    { "GUID", uid_main },
                    { "LCREATE", lCreateT },
                    { "EDIT", editT },
                    { "TITLE", title },
                    { "RICHTYPE", richType },
                    { "BODY", lbodytext },
                    { "RICHBODY", richBody },
                    { "SUFFIX", sufFix },
                    { "SIZE", le_rich },
                    { "MODE", lmode },
                    { "LEVEL", llevel },
                    { "LABEL", llabel },
                    { "TYPE", enType },
                    { "PSW", lpsw },
                    { "PSWNOTE", lpswN },
                    { "EDITORMSG", editMsg },
                    { "ATTACHHAS", attachHas },
                    { "SUMMARY", summary },
                }));

                // Every save also appends a history row with its own GUID. In that row MODE is
                // translated to its display name through dicModeGuidName, falling back to the raw
                // value, such as the "no mode" text.
                lcp.Add(new VELLATRA_SQLITE_NEW.CPara2(Res_Sql.s_sql_insert_edit, new Dictionary<string, object>
                {
                    { "GUID", Guid.NewGuid().ToString("N") },
                    { "MAINGUID", uid_main },
                    { "LCREATE", lCreateT },
                    { "EDIT", editT },
                    { "TITLE", title },
                    { "RICHTYPE", richType },
                    { "BODY", lbodytext },
                    { "RICHBODY", richBody },
                    { "SUFFIX", sufFix },
                    { "SIZE", le_rich },
                    { "MODE", dicModeGuidName.ContainsKey(lmode) ? dicModeGuidName[lmode] : lmode },
                    { "LEVEL", llevel },
                    { "LABEL", llabel },
                    { "TYPE", enType },
                    { "PSW", lpsw },
                    { "PSWNOTE", lpswN },
                    { "EDITORMSG", editMsg },
                    { "ATTACHHAS", attachHas },
                    { "SUMMARY", summary },
                }));
                sender.L_pSetProgress("执行写入操作……");
                // ExecSql's result string becomes the dialog result; empty means success.
                sender.L_Argument = lsql_Main.ExecSql(lcp);
            }
            else
            {
                List<VELLATRA_SQLITE_NEW.CPara2> lcp = new List<VELLATRA_SQLITE_NEW.CPara2>();

                // Switching the attachment type converts every stored attachment first, as a
                // separate ExecSql batch. If that batch fails, nothing else is written.
                if (bSwitchFolderAttach)//先切换附件类型
                {
                    List<VELLATRA_SQLITE_NEW.CPara2> lcp2 = new List<VELLATRA_SQLITE_NEW.CPara2>();

                    // The progress text names the source type, then the target type. For
                    // ATTACHTYPE true it reads from the embedded label to the standard label.
                    string titl = (bool)arg["ATTACHTYPE"] ? "[嵌入附件]" : "[标准附件]";
                    string titl2 = (bool)arg["ATTACHTYPE"] == false ? "[嵌入附件]" : "[标准附件]";
                    sender.L_pSetProgress("转换附件：" + titl + "->" + titl2 + "……");
                    foreach (DataRow dr in dtAttach.Rows)
                    {
                        string guid = L_Func.DBToString(dr["GUID"]);
                        byte[] fil = null;
                        // Going to the folder type writes each blob to
                        // ATTACH\sAttachFolderName\GUID, replacing any existing file, and stores a
                        // null LFILE. Going the other way reads that file back into LFILE and
                        // deletes it.
                        if ((bool)arg["ATTACHTYPE"])
                        {
                            string psAttach = sPathRoot + @"\ATTACH\" + sAttachFolderName;
                            if (!System.IO.Directory.Exists(psAttach)) System.IO.Directory.CreateDirectory(psAttach);

                            byte[] buffer = dr["LFILE"] as byte[];
                            string onep = psAttach + @"\" + guid;
                            if (System.IO.File.Exists(onep)) System.IO.File.Delete(onep);
                            VellaRio.FILE.VELLATRA_FILE.BytesToFile(buffer, onep);
                        }
                        else
                        {
                            fil = VellaRio.FILE.VELLATRA_FILE.FileToBytes(sPathRoot + @"\ATTACH\" + sAttachFolderName + @"\" + guid);
                            File.Delete(sPathRoot + @"\ATTACH\" + sAttachFolderName + @"\" + guid);
                        }
                        lcp2.Add(new VELLATRA_SQLITE_NEW.CPara2(Res_Sql.s_sql_update_lattach_type_file, new Dictionary<string, object>
                        {
                            { "LTYPE", (bool)arg["ATTACHTYPE"] ? "1" : "0" },
                            { "LFILE", fil },
                            { "GUID", guid },
                        }));
                    }

                    // The file moves above happen before this update runs, so the disk already
                    // reflects the new type when the SQL executes.
                    string eer = lsql_Main.ExecSql(lcp2);
                    if (!string.IsNullOrEmpty(eer))
                    {
                        sender.L_Argument = eer;
                        return;
                    }
                }

                // The update branch keeps the note's GUID and creation time and stamps the edit
                // time with the current time.
                sender.L_pSetProgress("读取笔记信息……");
                string uid_main = this.sGUID_Now;
                string lCreateT = arg["LCREATE"].ToString();
                string editT = System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                string title = arg["TITLE"].ToString();
                string richType = arg["RICHTYPE"].ToString();
                string lbodytext = arg["BODY"].ToString();
                byte[] richBody = richType == "0" ? null : VellaRio.FILE.VELLATRA_FILE.FileToBytes(arg["RICHBODY"].ToString());
                string sufFix = arg["SUFFIX"].ToString(); ;
                string le_rich = (richType == "0") ? "0" : VellaRio.FILE.VELLATRA_FILE.FileLenth(arg["RICHBODY"].ToString(), 0).ToString();
                string lmode = arg["MODE"].ToString();
                string llevel = arg["LEVEL"].ToString();
                string llabel = arg["LABEL"].ToString();
                string enType = arg["TYPE"].ToString();
                string lpsw = this.sBodyPsw;
                string lpswN = this.sPswTip;
                string editMsg = arg["EDITORMSG"].ToString();
                // 没有附件改动时（如只切换了附件类型）按已有附件记下类型，附件过滤才认得出
                string attachHas = dtAttach.Rows.Count > 0 ? ((bool)arg["ATTACHTYPE"] ? "1" : "0") : "";
                string summary = arg["SUMMARY"].ToString();

                // Pending attachment edits use iMode 0 to insert, 1 to delete and 2 to rename or
                // re-describe. When there are edits, attachHas follows the chosen type.
                if (lsCAE.Count > 0)
                {
                    sender.L_pSetProgress("处理附件……");
                    bool isFolderAttach = (bool)arg["ATTACHTYPE"];
                    if (isFolderAttach)
                    {
                        attachHas = "1";
                    }
                    else
                    {
                        attachHas = "0";
                    }
                    foreach (CAttachEdit cae in lsCAE)
                    {
                        //state 0插入|1删除|2修改
                        if (cae.iMode == 0)//插入
                        {
                            string dguid = cae.sGuid;
                            string mguid = this.sGUID_Now;
                            string ltype = isFolderAttach ? "1" : "0";
                            string lname = cae.sName;
                            byte[] lfile = isFolderAttach ? pSaveFolderAttach(cae.sName + cae.sSuffix, dguid) :
                                                               VellaRio.FILE.VELLATRA_FILE.FileToBytes(this.sPathTemp + @"\ZIP\" + cae.sName + cae.sSuffix);
                            string lsize = VellaRio.FILE.VELLATRA_FILE.FileLenth(this.sPathTemp + @"\ZIP\" + cae.sName + cae.sSuffix, 0).ToString();
                            string lmd5 = VellaRio.FILE.VELLATRA_FILE.GetFileMd5(this.sPathTemp + @"\ZIP\" + cae.sName + cae.sSuffix);
                            string lsuffix = cae.sSuffix;
                            string lnote = cae.sNote;
                            string autodt2 = cae.sDatetime;

                            lcp.Add(new VELLATRA_SQLITE_NEW.CPara2(Res_Sql.s_sql_insert_lattach, new Dictionary<string, object>
                        {
                            { "GUID", dguid },
                            { "MAINGUID", mguid },
                            { "LTYPE", ltype },
                            { "LNAME", lname },
                            { "LFILE", lfile },
                            { "LSIZE", lsize },
                            { "LMD5", lmd5 },
                            { "SUFFIX", lsuffix },
                            { "NOTE", lnote },
                            { "AUTODATETIME", autodt2 },
                        }));
                        }
                        else if (cae.iMode == 1)//删除
                        {
                            // For folder attachments, the file is removed from disk at once, while
                            // the row deletion is only queued in the batch.
                            if ((bool)arg["ATTACHTYPE"])
                            {
                                //文件夹附件删除
                                string file = sPathRoot + @"\ATTACH\" + this.sAttachFolderName + @"\" + cae.sGuid;
                                if (File.Exists(file))
                                {
                                    File.Delete(file);
                                }
                            }

                            lcp.Add(new VELLATRA_SQLITE_NEW.CPara2(Res_Sql.s_sql_delete_lattach, new Dictionary<string, object>
                            {
                                { "GUID", cae.sGuid }
                            }));
                        }
                        else if (cae.iMode == 2)
                        {
                            // A rename updates only the name, suffix and note of the attachment
                            // row; its content is unchanged.
                            lcp.Add(new VELLATRA_SQLITE_NEW.CPara2(Res_Sql.s_sql_update_lattach_rename, new Dictionary<string, object>
                            {
                                { "LNAME", cae.sName }, { "SUFFIX", cae.sSuffix }, { "NOTE", cae.sNote }, { "GUID", cae.sGuid }
                            }));
                        }
                    }
                }

                // The main row is updated by GUID. LCREATE is not part of the update, so the
                // creation time stays fixed.
                lcp.Add(new VELLATRA_SQLITE_NEW.CPara2(Res_Sql.s_sql_update_main, new Dictionary<string, object>
                {
                    { "EDIT", editT },
                    { "TITLE", title },
                    { "RICHTYPE", richType },
                    { "BODY", lbodytext },
                    { "RICHBODY", richBody },
                    { "SUFFIX", sufFix },
                    { "SIZE", le_rich },
                    { "MODE", lmode },
                    { "LEVEL", llevel },
                    { "LABEL", llabel },
                    { "TYPE", enType },
                    { "PSW", lpsw },
                    { "PSWNOTE", lpswN },
                    { "EDITORMSG", editMsg },
                    { "ATTACHHAS", attachHas },
                    { "SUMMARY", summary },
                    { "GUID", uid_main },
                }));

                // As with new notes, each update adds a history snapshot of the saved values.
                lcp.Add(new VELLATRA_SQLITE_NEW.CPara2(Res_Sql.s_sql_insert_edit, new Dictionary<string, object>
                {
                    { "GUID", Guid.NewGuid().ToString("N") },
                    { "MAINGUID", uid_main },
                    { "LCREATE", lCreateT },
                    { "EDIT", editT },
                    { "TITLE", title },
                    { "RICHTYPE", richType },
                    { "BODY", lbodytext },
                    { "RICHBODY", richBody },
                    { "SUFFIX", sufFix },
                    { "SIZE", le_rich },
                    { "MODE", dicModeGuidName.ContainsKey(lmode) ? dicModeGuidName[lmode] : lmode },
                    { "LEVEL", llevel },
                    { "LABEL", llabel },
                    { "TYPE", enType },
                    { "PSW", lpsw },
                    { "PSWNOTE", lpswN },
                    { "EDITORMSG", editMsg },
                    { "ATTACHHAS", attachHas },
                    { "SUMMARY", summary },
                }));

                sender.L_pSetProgress("执行写入操作……");
                // The batch of attachment changes, the main update and the history insert runs in
                // list order.
                sender.L_Argument = lsql_Main.ExecSql(lcp);
            }
        }

        /// <summary>
        /// Reloads modes, levels, the database view and titles, then clears the editor.
        /// </summary>
        private void toolBtn_Refresh_Click(object sender, EventArgs e)
        {
            pLoadMode();
            pLoadLevel();
            pLoadModeLevel(false);
            pLoadDB();
            pShowTitle();
            pClear();
            pReturn();
            this.sGUID_Now = "";
            // Dropping dtGuid along with sGUID_Now leaves no note selected for detail or password
            // checks.
            dtGuid = null;
        }
        #endregion
        #endregion
    }
}
