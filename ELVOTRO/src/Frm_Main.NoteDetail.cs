/*
 * Loads one note row into the main form. It picks an attachment mode from the first attachment and
 * then fills the body in one of three ways: plain text from BODY, rich text written to a file and
 * loaded from it, or a plugin editor's viewer given that file. A note whose TYPE is not "0" shows
 * a password prompt unless bPswSucceed is set. Viewing or saving an attachment always copies it
 * into sPathTemp\ATTACH first, behind a modal progress dialog; saving then copies that temp file
 * into a chosen folder. The state shared across calls includes dtAttach, bPswSucceed and
 * iEditorIndex, which follows the editor combo box index where plugins start at 2. Helpers format
 * sizes, compare versions, pause auto-save, load mail settings and open the link dialog.
 */
using DrareTec;
using VellaRio.FILE;
using VellaRio.NET;
using VellaRio.SQL;
using VellaRio.TEXT;
using VellaRio.ZIP;
using FENDEDOR;
using FENDEDOR.SOFTWARE;
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.ComponentModel.Composition.Hosting;
using System.Data;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Windows.Forms;
using System.Diagnostics;
using LNInterface;

namespace ELVOTRO
{
    public partial class Frm_Main : Form
    {
        #region Private区
        /// <summary>
        /// 显示详细信息
        /// </summary>
        /// <param name="dtx"></param>
        /// <param name="iRows"></param>
        private void pShowDetail(System.Data.DataTable dtx, int iRows)
        {
            //重置Editors，避免关闭停留在Edit状态
            if (iEditorIndex != 0 && iEditorIndex != 1)
            {
                // Indexes 0 and 1 are the built-in plain and rich text editors, so only higher
                // values name a plugin, found at lsEditorsModulelName[iEditorIndex - 2]. This
                // reverses the +2 offset applied when a plugin note is shown.
                foreach (var it in Editors)
                {
                    // Every editor whose module name matches is cleared, so duplicate
                    // registrations are all reset.
                    if (it.Metadata.ModuleName == lsEditorsModulelName[iEditorIndex - 2])
                    {
                        it.Value.Clear();
                    }
                }
            }
            #region 读取附件
            // A TYPE of "0" shows the note directly. Any other TYPE needs bPswSucceed, which is
            // set outside this method after a correct password; otherwise the else branch shows
            // the password prompt.
            string sType = L_Func.DBToString(dtx.Rows[iRows]["TYPE"]);
            if (sType == "0" || bPswSucceed == true)
            {
                // These are the defaults for a note with no attachments; the first attachment's
                // LTYPE may override them below.
                普通附件ToolStripMenuItem.Checked = true;
                嵌入附件ToolStripMenuItem.Checked = false;

                string sError_GetAttach;
                // The note GUID replaces the [MAINGUID] placeholder, with single quotes doubled so
                // the value stays inside the SQL string literal. The result is kept in the field
                // dtAttach, which the list-based pViewAndSaveAttach overload later searches by
                // GUID.
                this.dtAttach = lsql_Main.GetDataTable(Res_Sql.s_sql_select_lattach_where_mainguid.Replace("[MAINGUID]", L_Func.DBToString(dtx.Rows[iRows]["GUID"]).Replace("'", "''")), out sError_GetAttach);
                if (!string.IsNullOrEmpty(sError_GetAttach))
                {
                    // Returning here happens before the body, title and bPswSucceed are touched,
                    // so they keep the values from the previous note.
                    MessageBox.Show("读取附件时发生异常！\r\n" + sError_GetAttach, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                else
                {
                    #region 附件
                    // Only the first attachment decides the menu checks. LTYPE "1" is the kind
                    // stored as a file under the ATTACH folder, and any other value is the kind
                    // held as bytes in LFILE, as pViewAndSaveAttach reads them.
                    if (dtAttach.Rows != null && dtAttach.Rows.Count > 0)
                    {
                        string sAttachType = L_Func.DBToString(dtAttach.Rows[0]["LTYPE"]);
                        if (sAttachType == "1")
                        {
                            普通附件ToolStripMenuItem.Checked = true;
                            嵌入附件ToolStripMenuItem.Checked = false;
                        }
                        else
                        {
                            普通附件ToolStripMenuItem.Checked = false;
                            嵌入附件ToolStripMenuItem.Checked = true;
                        }
                    }
                    #endregion
                    #region 正文
                    //加密笔记标志
                    加密笔记ToolStripMenuItem.Checked = false;
                    // The check mirrors bPswSucceed before it is reset just below, so a successful
                    // password unlocks only this one display and the next time the note is shown
                    // it asks again.
                    if (bPswSucceed == true)
                    {
                        加密笔记ToolStripMenuItem.Checked = true;
                    }
                    //复原
                    bPswSucceed = false;

                    // RICHTYPE "0" means plain text in BODY and "1" means rich text in RICHBODY.
                    // Any other value is treated as a plugin module name and looked up in
                    // lsEditorsModulelName.
                    string sRichType = L_Func.DBToString(dtx.Rows[iRows]["RICHTYPE"]);
                    // The text box is emptied first so text from the previous note cannot remain
                    // on any path.
                    tBox_Body.Clear();
                    if (sRichType == "0")
                    {
                        panel_Body.BorderStyle = BorderStyle.FixedSingle;
                        // The text box is re-added only when a plugin viewer has replaced it.
                        // Clearing the panel first removes that viewer.
                        if (!panel_Body.Controls.Contains(tBox_Body))
                        {
                            panel_Body.Controls.Clear();
                            tBox_Body.Dock = DockStyle.Fill;
                            tBox_Body.Visible = true;
                            panel_Body.Controls.Add(tBox_Body);
                        }

                        tBox_Body.Text = L_Func.DBToString(dtx.Rows[iRows]["BODY"]);

                        // The status text reads TxtCount's result at 0, 1, 3, 5, 2 and 4 as total,
                        // Chinese, English, digits, Chinese punctuation and English punctuation,
                        // so the array must have at least six entries.
                        string[] sRe = VELLATRA_TEXT.TxtCount(tBox_Body.Text);
                        tlbl_State_Msg.Text = "总字符数：" + sRe[0]
                            + "｜中文：" + sRe[1]
                            + "｜英文：" + sRe[3]
                            + "｜数字：" + sRe[5]
                            + "｜中文标点：" + sRe[2]
                            + "｜英文标点：" + sRe[4]
                            ;
                        // Combo index 0 is the plain text editor. iEditorIndex is kept equal to
                        // the combo index because the reset at the top of this method relies on
                        // that.
                        tcbox_Editor.SelectedIndex = 0;
                        iEditorIndex = 0;
                        panel_RichBar.Visible = false;
                    }
                    else if (sRichType == "1")
                    {
                        panel_Body.BorderStyle = BorderStyle.FixedSingle;
                        if (!panel_Body.Controls.Contains(tBox_Body))
                        {
                            panel_Body.Controls.Clear();
                            tBox_Body.Dock = DockStyle.Fill;
                            tBox_Body.Visible = true;
                            panel_Body.Controls.Add(tBox_Body);
                        }

                        // The rich body is written to sPathRichBody\GUID+SUFFIX. For example, GUID
                        // "abc" with SUFFIX ".x" gives sPathRichBody\abc.x. Any existing file is
                        // deleted first so a stale copy from an earlier load is not the one read
                        // back.
                        if (!Directory.Exists(sPathRichBody))
                            Directory.CreateDirectory(sPathRichBody);
                        string sPathRich = sPathRichBody + "\\" + L_Func.DBToString(dtx.Rows[iRows]["GUID"]) + L_Func.DBToString(dtx.Rows[iRows]["SUFFIX"]);
                        if (File.Exists(sPathRich))
                            File.Delete(sPathRich);
                        VELLATRA_FILE.BytesToFile(dtx.Rows[iRows]["RICHBODY"] as byte[], sPathRich);
                        // The text box loads the file just written rather than the raw bytes, so
                        // the write must finish before this call.
                        tBox_Body.LoadFile(sPathRich);

                        string[] sRe = VELLATRA_TEXT.TxtCount(tBox_Body.Text);
                        tlbl_State_Msg.Text = "总字符数：" + sRe[0]
                            + "｜中文：" + sRe[1]
                            + "｜英文：" + sRe[3]
                            + "｜数字：" + sRe[5]
                            + "｜中文标点：" + sRe[2]
                            + "｜英文标点：" + sRe[4]
                            ;
                        // Combo index 1 is the built-in rich text editor.
                        tcbox_Editor.SelectedIndex = 1;
                        iEditorIndex = 1;

                        panel_RichBar.Visible = false;
                    }
                    else
                    {
                        // Plugin viewers fill the panel themselves, so the text box and border are
                        // removed before the plugin lookup.
                        panel_Body.Controls.Clear();
                        panel_Body.BorderStyle = BorderStyle.None;

                        //获得编辑器信息
                        string sEditorMsg = L_Func.DBToString(dtx.Rows[iRows]["EDITORMSG"]);
                        // The warning below reads parts 0, 1 and 2 as name, version and author, so
                        // EDITORMSG is expected to look like "Name|1.0|Author" with at least two
                        // '|' separators.
                        string[] sEditorMsgA = sEditorMsg.Split('|');
                        //如果找不到编辑器，那么默认按纯文本显示
                        if (!lsEditorsModulelName.Contains(sRichType))
                        {
                            // With no matching plugin, the note falls back to its BODY column
                            // shown as plain text, with the combo box set to 0.
                            MessageBox.Show("找不到本笔记对应的编辑器：\r\n" +
                                "－－－－－－－－－－－\r\n" +
                                "名称：" + sEditorMsgA[0] + "\r\n" +
                                "版本：" + sEditorMsgA[1] + "\r\n" +
                                "作者：" + sEditorMsgA[2] + "\r\n" +
                                "－－－－－－－－－－－\r\n" +
                                "笔记将以纯文本模式显示！", "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning);

                            panel_Body.BorderStyle = BorderStyle.FixedSingle;
                            if (!panel_Body.Controls.Contains(tBox_Body))
                            {
                                panel_Body.Controls.Clear();
                                tBox_Body.Dock = DockStyle.Fill;
                                tBox_Body.Visible = true;
                                panel_Body.Controls.Add(tBox_Body);
                            }

                            tBox_Body.Text = L_Func.DBToString(dtx.Rows[iRows]["BODY"]);

                            string[] sRe = VELLATRA_TEXT.TxtCount(tBox_Body.Text);
                            tlbl_State_Msg.Text = "总字符数：" + sRe[0]
                                + "｜中文：" + sRe[1]
                                + "｜英文：" + sRe[3]
                                + "｜数字：" + sRe[5]
                                + "｜中文标点：" + sRe[2]
                                + "｜英文标点：" + sRe[4]
                                ;
                            tcbox_Editor.SelectedIndex = 0;
                            iEditorIndex = 0;

                            panel_RichBar.Visible = false;
                        }
                        else
                        {
                            //找索引
                            int iIndex = lsEditorsModulelName.IndexOf(sRichType) + 2;
                            // The plugin's position in lsEditorsModulelName plus 2 gives its combo
                            // index; for example, position 0 becomes index 2. The reset at the top
                            // subtracts the same 2.
                            tcbox_Editor.SelectedIndex = iIndex;
                            iEditorIndex = iIndex;
                            // Character counts and cursor position only apply to the text box, so
                            // both status labels are blanked for plugin views.
                            tlbl_State_Msg.Text = "";
                            tlbl_State_Msg2.Text = "";
                            foreach (var it in Editors)
                            {
                                if (it.Metadata.ModuleName == sRichType)
                                {
                                    // This runs just before the field lNContext is handed to the
                                    // editor on the next line, so the two statements must stay in
                                    // this order.
                                    pCreateLNContext(it.Metadata.ModuleName);

                                    it.Value.LNContext = lNContext;
                                    //绑定事件
                                    it.Value.LCommon -= Value_LCommon;
                                    it.Value.LCommon += Value_LCommon;
                                    //保存源文件
                                    if (!Directory.Exists(sPathRichBody))
                                        Directory.CreateDirectory(sPathRichBody);
                                    string sPathRich = sPathRichBody + "\\" + L_Func.DBToString(dtx.Rows[iRows]["GUID"]) + L_Func.DBToString(dtx.Rows[iRows]["SUFFIX"]);
                                    if (File.Exists(sPathRich))
                                        File.Delete(sPathRich);
                                    VELLATRA_FILE.BytesToFile(dtx.Rows[iRows]["RICHBODY"] as byte[], sPathRich);
                                    // The editor receives the path of the file written just above
                                    // and is put in view mode before its Viewer control is docked
                                    // into the panel. If several editors share the module name,
                                    // each adds its own viewer.
                                    it.Value.BodyPath = sPathRich;
                                    it.Value.IsView = true;
                                    Control ctrl = it.Value.Viewer;
                                    ctrl.Dock = DockStyle.Fill;
                                    panel_Body.Controls.Add(ctrl);
                                }
                            }
                        }
                    }
                    #endregion
                    #region 基本信息
                    // The title is read-only for a displayed note; the password branch makes it
                    // editable so it can take the password.
                    tBox_Title.ReadOnly = true;
                    tBox_Title.Text = L_Func.DBToString(dtx.Rows[iRows]["TITLE"]);
                    // Label and summary are kept in fields rather than controls, so other code
                    // reads them from sNoteLabel and sNoteSummary.
                    sNoteLabel = L_Func.DBToString(dtx.Rows[iRows]["LABEL"]);
                    sNoteSummary = L_Func.DBToString(dtx.Rows[iRows]["SUMMARY"]);
                    cBox_Level.Text = L_Func.DBToString(dtx.Rows[iRows]["LEVEL"]);
                    string sMode = L_Func.DBToString(dtx.Rows[iRows]["MODE"]);
                    sNoteModeGuid = sMode;
                    // MODE holds a GUID. The name shown comes from dicModeGuidName, and the raw
                    // GUID is shown if the dictionary lacks it.
                    ttbox_Mode.Text = dicModeGuidName.ContainsKey(sMode) ? dicModeGuidName[sMode] : sMode;
                    #endregion
                    #region 附件列表
                    List<L_ListBoxItem> lsItems = new List<L_ListBoxItem>();
                    foreach (DataRow dr in dtAttach.Rows)
                    {
                        string sItemGuid = L_Func.DBToString(dr["GUID"]);
                        string sItemName = L_Func.DBToString(dr["LNAME"]) + L_Func.DBToString(dr["SUFFIX"]);
                        string sItemNote = L_Func.DBToString(dr["NOTE"]);
                        // The preview note has "[ENTER]" markers removed and is cut to 50
                        // characters. An 80-character note keeps its first 50, a 30-character note
                        // stays whole, and an empty note is left as is.
                        if (!string.IsNullOrEmpty(sItemNote))
                        {
                            sItemNote = sItemNote.Replace("[ENTER]", "");
                            int iLen = sItemNote.Length < 50 ? sItemNote.Length : 50;
                            sItemNote = sItemNote.Substring(0, iLen);
                        }
                        string sItemMD5 = L_Func.DBToString(dr["LMD5"]);
                        // LSIZE goes through text to Int64, so the column must hold an integer
                        // string for every attachment row.
                        long lItemSize = Convert.ToInt64(L_Func.DBToString(dr["LSIZE"]));
                        string sUnit;
                        double dItemSize = pGetSize(lItemSize, out sUnit);
                        string sColor = pGetSizeDegreeColor(lItemSize);
                        string sTip = "  名称：" + sItemName
                            + "\r\n  体积：" + dItemSize + " " + sUnit
                            + "\r\n  MD5：" + sItemMD5
                            + "\r\n  备注：" + sItemNote;
                        // The attachment GUID becomes the item key, which the list box reports
                        // later as L_ClickedGuid for viewing or saving. Assigning L_AllItems
                        // replaces the whole list.
                        lsItems.Add(new L_ListBoxItem(sItemGuid, sItemName, sItemNote, sColor, "", sTip, false));
                    }
                    llBox_Attach.L_AllItems = lsItems;
                    #endregion
                }
            }
            else
            {
                // A locked note shows only the prompt, so the text box is restored and the
                // attachment list emptied so another note's attachments are not left on screen.
                if (!panel_Body.Controls.Contains(tBox_Body))
                {
                    panel_Body.Controls.Clear();
                    tBox_Body.Dock = DockStyle.Fill;
                    tBox_Body.Visible = true;
                    panel_Body.Controls.Add(tBox_Body);
                }
                llBox_Attach.L_AllItems = new List<L_ListBoxItem>();
                // The stored password and its hint go into sBodyPsw and sPswTip, and the hint is
                // shown in the body below.
                加密笔记ToolStripMenuItem.Checked = true;
                //加载主Body
                tBox_Body.Text = "";
                //加载密码
                sBodyPsw = L_Func.DBToString(dtx.Rows[iRows]["PSW"]);
                //加载密码提示
                sPswTip = L_Func.DBToString(dtx.Rows[iRows]["PSWNOTE"]);
                //加载Title和密码提示
                tBox_Title.ReadOnly = false;
                // The title box is reused as the password input. It is made editable, filled with
                // an instruction, then focused and fully selected so the first keystroke replaces
                // the instruction.
                tBox_Title.Text = "请输入密码，回车确认";
                tBox_Body.Text = "本篇笔记已加密！\r\n" +
                    "密码提示：\r\n" +
                    sPswTip;
                tBox_Title.Focus();
                tBox_Title.SelectAll();
            }
            #endregion
        }
        /// <summary>
        /// 浏览和保存附件
        /// </summary>
        /// <param name="bViewSave">true为保存，false为浏览</param>
        private void pViewAndSaveAttach(bool bViewSave)
        {
            // This overload works from the list box selection and the dtAttach rows loaded by
            // pShowDetail. With bViewSave false it opens a temp copy; with true it also copies
            // that temp file into a chosen folder.
            if (!string.IsNullOrEmpty(llBox_Attach.L_ClickedGuid))
            {
                // The GUID is placed inside quotes in a DataTable.Select filter. drR[0] is read
                // with no count check, so the clicked GUID must be present in dtAttach.
                DataRow[] drR = dtAttach.Select("GUID='" + llBox_Attach.L_ClickedGuid + "'");

                if (bViewSave == false)
                {
                    long lSize = Convert.ToInt64(drR[0]["LSIZE"].ToString());
                    // 10485760 bytes is 10 × 1024 × 1024. The limit applies only when viewing, and
                    // exactly 10 MB still opens; saving has no size limit.
                    if (lSize > 10485760)
                    {
                        LTipSimple.Show(llBox_Attach, "附件体积大于10MB！\r\n请使用“附件另存为”导出后再行查看！", LTipMsg.Warning);
                        return;
                    }
                }

                string sGuid = L_Func.DBToString(drR[0]["GUID"]);
                string sName = L_Func.DBToString(drR[0]["LNAME"]);
                string sSuffix = L_Func.DBToString(drR[0]["SUFFIX"]);
                string sPathAttachView = "";
                if (bViewSave == true)
                {
                    // Cancelling the folder dialog returns before any file is copied.
                    if (folderBrowserDialog1.ShowDialog() == DialogResult.OK)
                    {
                        sPathAttachView = folderBrowserDialog1.SelectedPath;
                    }
                    else
                    {
                        return;
                    }
                }
                string sPath = "";
                string sPathResult = "";
                // bDel is false in this method and is passed as the third element of every copy
                // argument list.
                bool bDel = false;
                #region 数据源
                // LTYPE "1" attachments live on disk at sPathRoot\ATTACH\sAttachFolderName\GUID, a
                // file named only by the GUID. Name and suffix come from the row.
                if (L_Func.DBToString(drR[0]["LTYPE"]) == "1")
                {
                    sPath = sPathRoot + "\\ATTACH\\" + sAttachFolderName + "\\" + sGuid;
                    if (File.Exists(sPath))
                    {
                        string sPathDir = sPathTemp + "\\ATTACH";
                        if (!Directory.Exists(sPathDir))
                        {
                            Directory.CreateDirectory(sPathDir);
                        }
                        sPathResult = sPathDir + "\\" + sName + sSuffix;
                        string sD = "";
                        // If the temp name is taken, a 32-digit hex GUID in brackets is prefixed,
                        // giving a name like "[<32 hex digits>]name.ext" instead of overwriting
                        // the existing file.
                        if (File.Exists(sPathResult))
                        {
                            sD = Guid.NewGuid().ToString("N");
                            sPathResult = sPathDir + "\\[" + sD + "]" + sName + sSuffix;
                        }

                        // The modal dialog runs Lpm_Copy_DoWork with {source, destination, bDel}
                        // and blocks here until it closes, so the temp copy exists before the next
                        // step.
                        VELLATRA_Progress L_Progress = new VELLATRA_Progress();
                        L_Progress.L_Title = "复制文件";
                        L_Progress.L_CancelBtnVisiable = false;
                        L_Progress.L_ProgressStyle = ProgressStyle.Scrolling;
                        L_Progress.L_TextDefault = "正在复制附件到临时目录……";
                        L_Progress.L_Argument = new List<object>() { sPath, sPathResult, bDel };
                        L_Progress.L_Do += Lpm_Copy_DoWork;
                        L_Progress.ShowDialog();
                        // When saving, the temp copy becomes the source of a second copy. The same
                        // bracket prefix is reused only if the temp name collided: with an empty
                        // sD the result is folder\name.ext, otherwise folder\[sD]name.ext.
                        if (sPathAttachView != "")
                        {
                            sPath = sPathResult;
                            sPathResult = sPathAttachView + "\\" + (sD == "" ? "" : "[" + sD + "]") + sName + sSuffix;
                            VELLATRA_Progress L_Progress2 = new VELLATRA_Progress();
                            L_Progress2.L_Title = "复制文件";
                            L_Progress2.L_CancelBtnVisiable = false;
                            L_Progress2.L_ProgressStyle = ProgressStyle.Scrolling;
                            L_Progress2.L_TextDefault = "正在复制附件到保存目录……";
                            L_Progress2.L_Argument = new List<object>() { sPath, sPathResult, bDel };
                            L_Progress2.L_Do += Lpm_Copy_DoWork;
                            L_Progress2.ShowDialog();
                        }
                    }
                    else
                    {
                        // The database row exists but its file is gone from the ATTACH folder, so
                        // nothing is copied or opened.
                        LTipSimple.Show(llBox_Attach, "附件丢失！", LTipMsg.Error);
                        return;
                    }
                }
                else
                {
                    // Other LTYPE values hold the file bytes in the LFILE column, which are
                    // written into the temp folder with the same collision rule as above.
                    string sPathDir = sPathTemp + "\\ATTACH";
                    if (!Directory.Exists(sPathDir))
                    {
                        Directory.CreateDirectory(sPathDir);
                    }
                    sPathResult = sPathDir + "\\" + sName + sSuffix;
                    string sD = "";
                    if (File.Exists(sPathResult))
                    {
                        sD = Guid.NewGuid().ToString("N");
                        sPathResult = sPathDir + "\\[" + sD + "]" + sName + sSuffix;
                    }
                    VELLATRA_Progress L_Progress = new VELLATRA_Progress();
                    L_Progress.L_Title = "读取附件";
                    L_Progress.L_CancelBtnVisiable = false;
                    L_Progress.L_ProgressStyle = ProgressStyle.Scrolling;
                    L_Progress.L_TextDefault = "正在从数据库中读取附件……";
                    L_Progress.L_Argument = new object[] { drR[0]["LFILE"] as byte[], sPathResult };
                    L_Progress.L_Do += Lpm_BinToFile_DoWork;
                    L_Progress.ShowDialog();
                    // The code reads L_Argument back as the error text, so Lpm_BinToFile_DoWork is
                    // expected to replace the argument with a string. An empty or null string
                    // means the write succeeded.
                    string sError = (string)L_Progress.L_Argument;
                    if (string.IsNullOrEmpty(sError))
                    {
                        if (sPathAttachView != "")
                        {
                            sPath = sPathResult;
                            sPathResult = sPathAttachView + "\\" + (sD == "" ? "" : "[" + sD + "]") + sName + sSuffix;
                            VELLATRA_Progress L_Progress2 = new VELLATRA_Progress();
                            L_Progress2.L_Title = "读取附件";
                            L_Progress2.L_CancelBtnVisiable = false;
                            L_Progress2.L_ProgressStyle = ProgressStyle.Scrolling;
                            L_Progress2.L_TextDefault = "正在复制附件到保存目录……";
                            L_Progress2.L_Argument = new List<object>() { sPath, sPathResult, bDel };
                            L_Progress2.L_Do += Lpm_Copy_DoWork;
                            L_Progress2.ShowDialog();
                        }
                    }
                    else
                    {
                        LTipSimple.Show(panel_Body, "获取附件时出错！\r\n" + sError
                            , LTipMsg.Error);
                        return;
                    }

                }
                #endregion
                // With no save folder, this is a view: the temp copy is opened. Otherwise the user
                // may reveal the saved file in Explorer.
                if (sPathAttachView == "")
                {
                    VELLATRA_FILE.OpenPath(sPathResult);
                }
                else
                {
                    if (MessageBox.Show("保存成功！\r\n" +
                        "是否在资源管理器中打开？"
                        , "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        VELLATRA_FILE.LocateFile(sPathResult);
                    }
                }
            }
            else
            {
                // This runs when nothing in the attachment list has been clicked.
                LTipSimple.Show(llBox_Attach, "未选中附件！", LTipMsg.Error);
            }
        }
        /// <summary>
        /// 浏览和保存附件
        /// </summary>
        /// <param name="bViewSave">true为保存，false为浏览</param>
        private void pViewAndSaveAttach(bool bViewSave, string sAttachGuid)
        {
            // This overload fetches the attachment row straight from the database by GUID instead
            // of using dtAttach and the list selection. A null GUID becomes empty text and single
            // quotes are doubled inside the SQL literal.
            DataTable dtA = lsql_Main.GetDataTable(Res_Sql.s_sql_select_lattach_where_guid.Replace("[GUID]", (sAttachGuid ?? "").Replace("'", "''")), out string sE);
            if (!string.IsNullOrEmpty(sE))
            {
                LTipSimple.Show(panel_Body, "打开附件时出错：\r\n" + sE, LTipMsg.Error);
                return;
            }
            // An empty or null result leads to the "not found" tip at the end; otherwise the first
            // row is used.
            if (dtA != null && dtA.Rows.Count > 0)
            {
                string sLType = L_Func.DBToString(dtA.Rows[0]["LTYPE"]);
                // bPath is true only for LTYPE "1", the kind kept as a file on disk; every other
                // value is read from LFILE bytes.
                bool bPath = sLType == "1";


                if (bViewSave == false)
                {
                    long lSize = Convert.ToInt64(dtA.Rows[0]["LSIZE"].ToString());
                    // Viewing is refused above 10 × 1024 × 1024 bytes, as in the other overload.
                    // Messages here appear on panel_Body, except the missing-file tip, which uses
                    // llBox_Attach.
                    if (lSize > 10485760)
                    {
                        LTipSimple.Show(panel_Body, "附件体积大于10MB！\r\n请使用“附件另存为”导出后再行查看！", LTipMsg.Warning);
                        return;
                    }
                }

                string sGuid = L_Func.DBToString(dtA.Rows[0]["GUID"]);
                string sName = L_Func.DBToString(dtA.Rows[0]["LNAME"]);
                string sSuffix = L_Func.DBToString(dtA.Rows[0]["SUFFIX"]);
                string sPathAttachView = "";
                if (bViewSave == true)
                {
                    if (folderBrowserDialog1.ShowDialog() == DialogResult.OK)
                    {
                        sPathAttachView = folderBrowserDialog1.SelectedPath;
                    }
                    else
                    {
                        return;
                    }
                }
                string sPath = "";
                string sPathResult = "";
                bool bDel = false;
                #region 数据源
                if (bPath)
                {
                    sPath = sPathRoot + "\\ATTACH\\" + sAttachFolderName + "\\" + sGuid;
                    if (File.Exists(sPath))
                    {
                        string sPathDir = sPathTemp + "\\ATTACH";
                        if (!Directory.Exists(sPathDir))
                        {
                            Directory.CreateDirectory(sPathDir);
                        }
                        // Name collisions in the temp folder get a bracketed 32-digit hex GUID
                        // prefix, reused for the saved copy when saving.
                        sPathResult = sPathDir + "\\" + sName + sSuffix;
                        string sD = "";
                        if (File.Exists(sPathResult))
                        {
                            sD = Guid.NewGuid().ToString("N");
                            sPathResult = sPathDir + "\\[" + sD + "]" + sName + sSuffix;
                        }

                        VELLATRA_Progress L_Progress = new VELLATRA_Progress();
                        L_Progress.L_Title = "复制文件";
                        L_Progress.L_CancelBtnVisiable = false;
                        L_Progress.L_ProgressStyle = ProgressStyle.Scrolling;
                        L_Progress.L_TextDefault = "正在复制附件到临时目录……";
                        L_Progress.L_Argument = new List<object>() { sPath, sPathResult, bDel };
                        L_Progress.L_Do += Lpm_Copy_DoWork;
                        L_Progress.ShowDialog();
                        if (sPathAttachView != "")
                        {
                            sPath = sPathResult;
                            sPathResult = sPathAttachView + "\\" + (sD == "" ? "" : "[" + sD + "]") + sName + sSuffix;
                            VELLATRA_Progress L_Progress2 = new VELLATRA_Progress();
                            L_Progress2.L_Title = "复制文件";
                            L_Progress2.L_CancelBtnVisiable = false;
                            L_Progress2.L_ProgressStyle = ProgressStyle.Scrolling;
                            L_Progress2.L_TextDefault = "正在复制附件到保存目录……";
                            L_Progress2.L_Argument = new List<object>() { sPath, sPathResult, bDel };
                            L_Progress2.L_Do += Lpm_Copy_DoWork;
                            L_Progress2.ShowDialog();
                        }
                    }
                    else
                    {
                        LTipSimple.Show(llBox_Attach, "附件丢失！", LTipMsg.Error);
                        return;
                    }
                }
                else
                {
                    string sPathDir = sPathTemp + "\\ATTACH";
                    if (!Directory.Exists(sPathDir))
                    {
                        Directory.CreateDirectory(sPathDir);
                    }
                    sPathResult = sPathDir + "\\" + sName + sSuffix;
                    string sD = "";
                    if (File.Exists(sPathResult))
                    {
                        sD = Guid.NewGuid().ToString("N");
                        sPathResult = sPathDir + "\\[" + sD + "]" + sName + sSuffix;
                    }
                    VELLATRA_Progress L_Progress = new VELLATRA_Progress();
                    L_Progress.L_Title = "读取附件";
                    L_Progress.L_CancelBtnVisiable = false;
                    L_Progress.L_ProgressStyle = ProgressStyle.Scrolling;
                    L_Progress.L_TextDefault = "正在从数据库中读取附件……";
                    L_Progress.L_Argument = new object[] { dtA.Rows[0]["LFILE"] as byte[], sPathResult };
                    L_Progress.L_Do += Lpm_BinToFile_DoWork;
                    L_Progress.ShowDialog();
                    // The error text comes back through L_Argument after the modal dialog closes;
                    // an empty value means the bytes were written.
                    string sError = (string)L_Progress.L_Argument;
                    if (string.IsNullOrEmpty(sError))
                    {
                        if (sPathAttachView != "")
                        {
                            sPath = sPathResult;
                            sPathResult = sPathAttachView + "\\" + (sD == "" ? "" : "[" + sD + "]") + sName + sSuffix;
                            VELLATRA_Progress L_Progress2 = new VELLATRA_Progress();
                            L_Progress2.L_Title = "读取附件";
                            L_Progress2.L_CancelBtnVisiable = false;
                            L_Progress2.L_ProgressStyle = ProgressStyle.Scrolling;
                            L_Progress2.L_TextDefault = "正在复制附件到保存目录……";
                            L_Progress2.L_Argument = new List<object>() { sPath, sPathResult, bDel };
                            L_Progress2.L_Do += Lpm_Copy_DoWork;
                            L_Progress2.ShowDialog();
                        }
                    }
                    else
                    {
                        LTipSimple.Show(panel_Body, "获取附件时出错！\r\n" + sError
                            , LTipMsg.Error);
                        return;
                    }

                }
                #endregion
                // With no save folder, the temp copy is opened; otherwise the saved file can be
                // revealed in Explorer.
                if (sPathAttachView == "")
                {
                    VELLATRA_FILE.OpenPath(sPathResult);
                }
                else
                {
                    if (MessageBox.Show("保存成功！\r\n" +
                        "是否在资源管理器中打开？"
                        , "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        VELLATRA_FILE.LocateFile(sPathResult);
                    }
                }
            }
            else
            {
                LTipSimple.Show(panel_Body, "未找到附件！", LTipMsg.Error);
            }

        }
        /// <summary>
        /// 更新状态栏（光标位置）
        /// </summary>
        private void pShowRanks()
        {
            // GetLineFromCharIndex is zero-based, so 1 is added. The column is the caret offset
            // from the line start plus 1; a caret at index 12 on the third line starting at 10
            // shows "行:3 列:3".
            int CurLineStart = tBox_Body.GetFirstCharIndexOfCurrentLine();
            int iLine = tBox_Body.GetLineFromCharIndex(CurLineStart) + 1;
            int iColumn = tBox_Body.SelectionStart - CurLineStart + 1;
            tlbl_State_Msg2.Text = String.Format("行:{0} 列:{1}", iLine.ToString(), iColumn.ToString());
        }

        /// <summary>
        /// 将打包文件复制到附件目录
        /// </summary>
        /// <param name="sFileName">打包的文件名</param>
        /// <param name="sGuid">保存到附件目录的文件名</param>
        private byte[] pSaveFolderAttach(string sFileName, string sGuid)
        {
            // Copies sPathTemp\ZIP\sFileName to sPathRoot\ATTACH\sAttachFolderName\sGuid,
            // overwriting any file with that GUID and creating the folder if needed. A missing
            // source file is skipped without any message.
            string sPathFolder = sPathTemp + "\\ZIP\\" + sFileName;
            if (File.Exists(sPathFolder))
            {
                string sPathSaveDir = sPathRoot + "\\ATTACH\\" + sAttachFolderName;
                if (!Directory.Exists(sPathSaveDir))
                {
                    Directory.CreateDirectory(sPathSaveDir);
                }
                File.Copy(sPathFolder, sPathSaveDir + "\\" + sGuid, true);

            }
            // Null is returned in every case, so callers get no bytes and no sign of whether the
            // copy ran.
            return null;
        }
        /// <summary>
        /// 获取某字段列表
        /// </summary>
        /// <param name="dtV"></param>
        /// <param name="sColumnName"></param>
        /// <returns></returns>
        private List<string> pGetDTColomns(DataTable dtV, string sColumnName)
        {
            // Returns one string per row in row order, with duplicates kept; an empty table gives
            // an empty list.
            List<string> ls = new List<string>();
            for (int i = 0; i < dtV.Rows.Count; i++)
            {
                ls.Add(L_Func.DBToString(dtV.Rows[i][sColumnName]));
            }
            return ls;
        }
        /// <summary>
        /// 获得编辑框GUiD
        /// </summary>
        /// <param name="iMode">自动识别附件编辑器和外部文件夹编辑器</param>
        /// <returns></returns>
        private List<string> pGetCAEGuid(int iMode)
        {
            // Keeps lsCAE order and returns only the GUIDs of entries whose iMode equals the
            // argument.
            List<string> ls = new List<string>();
            foreach (CAttachEdit it in lsCAE)
            {
                if (it.iMode == iMode)
                {
                    ls.Add(it.sGuid);
                }
            }
            return ls;
        }
        /// <summary>
        /// 获得文件大小
        /// </summary>
        /// <param name="lb"></param>
        /// <param name="sUnit"></param>
        /// <returns></returns>
        private double pGetSize(long lb, out string sUnit)
        {
            double dSize = 0;
            // Each threshold is strictly greater-than, so a value equal to the boundary falls to
            // the smaller unit. 1024 gives 1024 B, 1536 gives 1.5 KB, 1048576 gives 1024 KB, and
            // 10485760 gives 10 MB, each rounded to two decimals.
            if (lb > 1024 * 1024 * 1024)
            {
                sUnit = "GB";
                dSize = Math.Round(Convert.ToDouble(lb) / (1024 * 1024 * 1024), 2);
            }
            else if (lb > 1024 * 1024)
            {
                sUnit = "MB";
                dSize = Math.Round(Convert.ToDouble(lb) / (1024 * 1024), 2);
            }
            else if (lb > 1024)
            {
                sUnit = "KB";
                dSize = Math.Round(Convert.ToDouble(lb) / (1024), 2);
            }
            else
            {
                sUnit = "B";
                dSize = Math.Round(Convert.ToDouble(lb), 2);
            }
            return dSize;
        }
        /// <summary>
        /// 比较软件版本
        /// </summary>
        /// <param name="Old"></param>
        /// <param name="New"></param>
        private bool pCompareVersion(string Old, string New)
        {
            try
            {
                // Returns true only when New is greater than Old. Parts are compared left to right
                // as Int16 after padding the shorter list with "0", so "1.2" vs "1.2.1" becomes
                // 1.2.0 vs 1.2.1 and returns true. Equal versions return false.
                List<string> OldList = Old.Split('.').ToList();
                List<string> NewList = New.Split('.').ToList();
                //如果版本号位数不一致，那么将比较少一方位数自动补0
                if (OldList.Count != NewList.Count)
                {
                    if (OldList.Count > NewList.Count)
                    {
                        for (int i = 0; i < OldList.Count - NewList.Count; i++)
                        {
                            NewList.Add("0");
                        }
                    }
                    else
                    {
                        for (int i = 0; i < NewList.Count - OldList.Count; i++)
                        {
                            OldList.Add("0");
                        }
                    }
                }

                for (int i = 0; i < NewList.Count; i++)
                {
                    if (Convert.ToInt16(NewList[i]) > Convert.ToInt16(OldList[i]))
                    {
                        return true;
                    }
                    else if (Convert.ToInt16(NewList[i]) < Convert.ToInt16(OldList[i]))
                    {
                        return false;
                    }
                }
                return false;
            }
            catch
            {
                // Null input, non-numeric parts or parts outside the Int16 range throw inside the
                // try and end up here as false.
                return false;
            }
        }

        /// <summary>
        /// 暂时关闭计时器
        /// </summary>
        private void pTimerStop()
        {
            // The timer is paused only when auto-save is switched on in the menu. The label shows
            // it as paused until other code changes it.
            if (开启ToolStripMenuItem.Checked == true)
            {
                timer2.Stop();
                tLbl_AutoSave.Text = "自动保存已暂停";
            }
        }
        /// <summary>
        /// 开启计时器
        /// </summary>
        private void pTimerStart()
        {
            if (开启ToolStripMenuItem.Checked == true)
            {
                // This restarts timer2 only when auto-save is switched on and does not touch
                // tLbl_AutoSave.
                timer2.Start();
            }
        }
        /// <summary>
        /// 读取Email数据
        /// </summary>
        /// <returns></returns>
        private string pSetLEmail()
        {
            // Returns an error message on a query error, or an empty string after building the
            // leEmail field from the first settings row. That row must exist.
            DataTable dt = lsql_Main.GetDataTable(Res_Sql.s_sql_get_email_msg, out string err);
            if (!string.IsNullOrEmpty(err))
            {
                return "读取邮箱信息时出错！\r\n错误信息：\r\n" + err;
            }
            else
            {
                string user = dt.Rows[0]["USER"].ToString();
                string show = dt.Rows[0]["SHOW"].ToString();
                string psw = dt.Rows[0]["PSW"].ToString();
                string imap = dt.Rows[0]["IMAP"].ToString();
                string imap_mode = dt.Rows[0]["IMAP_MODE"].ToString();
                string imap_port = dt.Rows[0]["IMAP_PORT"].ToString();
                string smtp = dt.Rows[0]["SMTP"].ToString();
                string smtp_mode = dt.Rows[0]["SMTP_MODE"].ToString();
                string smtp_port = dt.Rows[0]["SMTP_PORT"].ToString();
                //邮件类
                leEmail = new VELLATRA_EMAIL(user, psw, imap, (EncryptionMethod)Convert.ToInt32(imap_mode), Convert.ToInt32(imap_port), smtp, (EncryptionMethod)Convert.ToInt32(smtp_mode), Convert.ToInt32(smtp_port));
            }
            return "";
        }
        /// <summary>
        /// 多端连接
        /// </summary>
        private void pLinked()
        {
            //链接管理
            Frm_Linked L_Linked = new Frm_Linked();
            // The dialog receives a copy of dtLink, so changes it makes to its table do not alter
            // the form's own table. ShowDialog keeps the main form blocked until it closes.
            L_Linked.dtM = dtLink.Copy();
            L_Linked.ShowDialog();
        }
        #endregion
    }
}
