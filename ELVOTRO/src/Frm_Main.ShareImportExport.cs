/*
 * Handles moving notes in and out of the main form: sharing selected notes, importing a share
 * package, exporting the current note, and batch exporting. Sharing copies the user database to a
 * temp file, and a progress handler deletes every unselected note and its attachment rows from
 * that copy before Frm_Share receives it. Import unzips a .share package into the temp SHARE
 * folder, opens its database with the password entered in Frm_Share, checks its version, gives
 * each picked note and attachment new GUIDs and inserts them into the main database in one batch.
 * Both export paths write a UTF-8 txt header per note, a folder of attachments and, for RTF or
 * module bodies, a separate body file. Progress handlers hand back their result through
 * L_Argument, which callers read after the dialog closes and treat as success when it is null or
 * empty.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using LNInterface;
using VellaRio.SQL;
using VellaRio.INI;
using VellaRio.FILE;
using VellaRio.TEXT;
using System.Data;
using FENDEDOR;
using System.ComponentModel.Composition;
using System.ComponentModel.Composition.Hosting;
using VellaRio.ZIP;
using System.IO;

namespace ELVOTRO
{
    public partial class Frm_Main : Form
    {
        #region 菜单及选项卡相关

        /// <summary>
        /// Lists only notes whose TYPE is not "1", lets the user pick some, and builds a trimmed
        /// copy of the user database for Frm_Share. The live database file is only copied here,
        /// never written.
        /// </summary>
        private void 分享ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            List<string> tlist = new List<string>();
            List<int> liRow = new List<int>();   //列表第 k 项在 dtMain 中的行号（加密笔记不列出）
            // Builds two parallel lists: tlist[k] is the title shown and liRow[k] is its dtMain
            // row. Example: rows 0 to 3 with row 1 of TYPE "1" give liRow = [0, 2, 3].
            for (int i = 0; i < dtMain.Rows.Count; i++)
            {
                if (L_Func.DBToString(dtMain.Rows[i]["TYPE"]) != "1")
                {
                    tlist.Add(L_Func.DBToString(dtMain.Rows[i]["TITLE"]));
                    liRow.Add(i);
                }
            }
            Frm_SelectMulti fsm = new Frm_SelectMulti();
            fsm.ls_All = tlist;
            if (fsm.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                if (!Directory.Exists(sPathTemp + "\\SHARE")) { Directory.CreateDirectory(sPathTemp + "\\SHARE"); }
                // A new GUID per share gives the copy a unique name inside the SHARE temp folder,
                // so repeated shares do not overwrite each other's copies.
                string stemp = sPathTemp + "\\SHARE\\" + Guid.NewGuid().ToString("N") + ".temp";
                // Overwrites nothing but the new temp name; every later deletion runs against this
                // copy.
                File.Copy(sUserSqlite, stemp, true);

                VELLATRA_Progress lpShare = new VELLATRA_Progress();
                lpShare.L_Title = "生成分享文件";
                lpShare.L_CancelBtnVisiable = false;
                lpShare.L_ProgressStyle = ProgressStyle.Unknow;
                // The selection indexes the filtered list, so it is mapped back to dtMain rows.
                // Example: picking items 0 and 2 with liRow [0, 2, 3] passes rows [0, 3].
                // LpShare_L_Do reads these two values in this order.
                lpShare.L_Argument = new List<object>() { stemp, fsm.ls_SelectIndex.Select(k => liRow[k]).ToList() };
                lpShare.L_TextDefault = "正在生成分享文件……";
                lpShare.L_Do += LpShare_L_Do;
                // ShowDialog blocks until LpShare_L_Do has run, so L_Argument holds the handler's
                // result on the next line.
                lpShare.ShowDialog();

                string sReShare1;
                // If the handler left a non-string in L_Argument, as yields null, which is handled
                // the same as an empty string: success.
                sReShare1 = lpShare.L_Argument as string;
                if (String.IsNullOrEmpty(sReShare1))
                {
                    //成功
                    Frm_Share frmShare = new Frm_Share
                    {
                        iMode = 0,
                        sName = sUserName,
                        sPathDB = stemp,
                        sPswOld = sUserSqliteP,
                        sAttachFolderName = sAttachFolderName,
                        sPathRoot = sPathRoot,
                        L_dicModeGuidName = dicModeGuidName
                    };
                    frmShare.ShowDialog();
                }
                else
                {
                    //错误
                    MessageBox.Show("生成分享临时文件时出错：\r\n" + sReShare1, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        /// <summary>
        /// Runs inside the progress dialog opened by the share menu. It deletes from the copy every
        /// note not in the selection, and returns either an error text or the result of the delete
        /// batch.
        /// </summary>
        private void LpShare_L_Do(VELLATRA_Progress sender, L_DoEventArgs e)
        {
            List<object> ltemp = e.Argument as List<object>;
            string stemp = ltemp[0] as string;
            List<int> liIndex = ltemp[1] as List<int>;
            // The copy is a byte-for-byte copy of the user database, so it opens with the same
            // password.
            VELLATRA_SQLITE_NEW lsqlShare = new VELLATRA_SQLITE_NEW("data source=" + stemp + ";password=" + sUserSqliteP + ";");
            // The batch starts with the two fixed statements s_sql_delete_edit and
            // s_sql_delete_email, which run whatever the selection is.
            List<string> lstr = new List<string>() { Res_Sql.s_sql_delete_edit, Res_Sql.s_sql_delete_email };
            //副本里的每条笔记（过滤器隐藏的也在内），只留下所选的
            List<string> lsKeep = liIndex.Select(k => L_Func.DBToString(dtMain.Rows[k]["GUID"])).ToList();
            // Selection is matched by GUID, not by row number, because this table is read from the
            // copy and its rows need not line up with dtMain.
            DataTable dtShare = lsqlShare.GetDataTable(Res_Sql.s_sql_select_main_default, out string sErr);
            // On a read error, the error text becomes the result and no statement runs, so the
            // copy is left as it was.
            if (!string.IsNullOrEmpty(sErr)) { sender.L_Argument = sErr; return; }
            for (int i = 0; i < dtShare.Rows.Count; i++)
            {
                string sMainGuid = L_Func.DBToString(dtShare.Rows[i]["GUID"]);
                // Each unselected note adds two statements, one for its main row and one for its
                // attachment rows, so n unselected notes give 2n statements after the first two.
                if (!lsKeep.Contains(sMainGuid))
                {
                    // Single quotes are doubled so the GUID stays one SQL string literal when it
                    // replaces the placeholder.
                    string stemp1 = Res_Sql.s_sql_delete_main_guid.Replace("[GUID]", sMainGuid.Replace("'", "''"));
                    string stemp2 = Res_Sql.s_sql_delete_lattach_mainguid.Replace("[MAINGUID]", sMainGuid.Replace("'", "''"));
                    lstr.Add(stemp1);
                    lstr.Add(stemp2);
                }
            }
            // All statements go through a single ExecSql call, and its returned string is what the
            // share menu checks for emptiness.
            sender.L_Argument = lsqlShare.ExecSql(lstr);
        }

        /// <summary>
        /// Tells whether sPath resolves to somewhere under sBase. The trailing separator stops a
        /// sibling such as base\share2\x from matching base\share, and a path equal to the base
        /// itself returns false. The comparison ignores case.
        /// </summary>
        private static bool pIsInFolder(string sBase, string sPath)
        {
            try
            {
                // 完整路径用本平台的分隔符（Mono 上是 /）
                string sFullBase = Path.GetFullPath(sBase).TrimEnd(Path.DirectorySeparatorChar) + Path.DirectorySeparatorChar;
                string sFull = Path.GetFullPath(sPath);
                return sFull.StartsWith(sFullBase, StringComparison.OrdinalIgnoreCase);
            }
            catch (Exception)
            {
                // Any exception from GetFullPath, such as illegal characters, counts as outside,
                // so the caller reports the file as missing.
                return false;
            }
        }

        /// <summary>
        /// Imports notes from a .share package: unzip, open its database, check its version, select
        /// notes, re-key them, insert them, then copy attachment files. Each failure shows a
        /// message and stops before anything is written to the main database.
        /// </summary>
        private void 导入ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            openFileDialog1.Filter = "VELLATRA NOTE 分享文件(*.share)|*.share";
            openFileDialog1.Multiselect = false;
            if (openFileDialog1.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                #region 解压分享文件,获取文件路径

                string stemppath = sPathTemp + "\\SHARE";
                // The SHARE temp folder is wiped and recreated first, which also removes any
                // database copies left there by earlier shares.
                if (Directory.Exists(stemppath)) { Directory.Delete(stemppath, true); }
                Directory.CreateDirectory(stemppath);
                string s1 = stemppath + "\\" + VELLATRA_FILE.PathPlus(openFileDialog1.FileName, true, 3);
                // The package is copied into the temp folder and unzipped from there, so the file
                // the user picked is left as it is.
                File.Copy(openFileDialog1.FileName, s1, true);
                // UnZip's returned string is empty on success. Any other value skips straight to
                // the corrupt-file message.
                string sInfo = VELLATRA_ZIP.UnZip(s1, stemppath, "<SHARE_ZIP_PASSWORD>", true);
                if (String.IsNullOrEmpty(sInfo))
                {
                    // The unzipped content is expected in one folder that holds share.ini,
                    // share.db and a share folder of attachment files.
                    string sTemp = stemppath + "\\" + VELLATRA_FILE.PathPlus(openFileDialog1.FileName, true, 1);
                    string sIni = sTemp + "\\share.ini";
                    string sDb = sTemp + "\\share.db";
                    string sAttach = sTemp + "\\share";

                    // Frm_Share in mode 2 is shown the sharer's name and the PSW value from
                    // share.ini. Only OK continues, and PswNew then opens the database.
                    Frm_Share frmShare = new Frm_Share
                    {
                        iMode = 2,
                        sName = VELLATRA_INI.Read("MAIN", "NAME", sIni),
                        sPswOld = VELLATRA_INI.Read("MAIN", "PSW", sIni)
                    };
                    if (frmShare.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                    {

                        // The connection password is the text entered in Frm_Share followed by a
                        // fixed suffix.
                        VELLATRA_SQLITE_NEW lsqlShare = new VELLATRA_SQLITE_NEW("data source =" + sDb + ";password=" + frmShare.PswNew + "<PSW_SUFFIX>;");

                        //校验版本兼容性
                        string sShareVersion = "";
                        // The version query's error text is returned in sInfo. If the value is not
                        // a string, sShareVersion becomes null.
                        object oVersion = lsqlShare.GetValue(Res_VELLATRA.s_Sql_Check_GetVersion, out sInfo);
                        if (String.IsNullOrEmpty(sInfo))
                        {
                            sShareVersion = oVersion as string;
                            // Going by the message, a true result means the package is below 5.0,
                            // and the import stops.
                            bool bResult = pCompareVersion(sShareVersion, "5.0");
                            if (bResult)
                            {
                                MessageBox.Show("分享文件版本低于v5.0！\r\n不支持导入！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                return;
                            }
                        }
                        else
                        {
                            MessageBox.Show("获取分享文件版本号时出错：\r\n" + sInfo, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return;
                        }

                        // The same test against 5.5 picks the column mapping used by the insert
                        // below.
                        bool bIsOldVersion = pCompareVersion(sShareVersion, "5.5");
                        DataTable dtMain = lsqlShare.GetDataTable(Res_Sql.s_sql_select_main_default_all, out sInfo);
                        if (!String.IsNullOrEmpty(sInfo))
                        {
                            MessageBox.Show("读取分享文件出错：\r\n" + sInfo, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return;
                        }
                        // All attachment rows are loaded once and filtered per note in memory.
                        DataTable dtAttach = lsqlShare.GetDataTable(Res_Sql.s_sql_select_lattach, out sInfo);
                        if (!String.IsNullOrEmpty(sInfo))
                        {
                            MessageBox.Show("读取分享文件出错：\r\n" + sInfo, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return;
                        }
                        // Every row is listed, so the selected indexes are dtMain row numbers with
                        // no mapping, unlike the share path.
                        List<string> liAll = new List<string>();
                        for (int i = 0; i < dtMain.Rows.Count; i++)
                        {
                            liAll.Add(L_Func.DBToString(dtMain.Rows[i]["TITLE"]));
                        }
                        Frm_SelectMulti frmSel = new Frm_SelectMulti();
                        frmSel.ls_All = liAll;
                        if (frmSel.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                        {
                            Frm_Append frmApp = new Frm_Append();
                            frmApp.L_DtMode = dtMode;
                            // Frm_Append supplies a title prefix, a title suffix and a category.
                            // An empty category keeps each note's own MODE.
                            if (frmApp.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                            {
                                string ss1 = frmApp.A_Prefix;
                                string ss2 = frmApp.A_Suffix;
                                string ss3 = frmApp.A_Mode;

                                List<string> ltemp = new List<string>();
                                List<string> ltemp2 = new List<string>();
                                // Collects one parameterized insert per note and per attachment,
                                // all run as a single batch on the main database.
                                List<VELLATRA_SQLITE_NEW.CPara2> lcpara = new List<VELLATRA_SQLITE_NEW.CPara2>();
                                for (int i = 0; i < dtMain.Rows.Count; i++)
                                {
                                    if (frmSel.ls_SelectIndex.Contains(i))
                                    {
                                        string sGuidMain = L_Func.DBToString(dtMain.Rows[i]["GUID"]);
                                        // Single quotes are doubled so the GUID stays inside the
                                        // DataTable filter's string literal.
                                        DataRow[] dra = dtAttach.Select("MAINGUID='" + sGuidMain.Replace("'", "''") + "'");
                                        // Each imported note gets a fresh GUID, so importing the
                                        // same package twice creates separate notes instead of
                                        // clashing keys.
                                        string sNewGuid = Guid.NewGuid().ToString("N");
                                        for (int j = 0; j < dra.Length; j++)
                                        {
                                            string sNewGuidA = Guid.NewGuid().ToString("N");
                                            // LTYPE "1" attachments exist as files in the share
                                            // folder named by their GUID. They are renamed to the
                                            // new GUID so the later CopyDir delivers them under
                                            // names that match the inserted rows.
                                            if (dra[j]["LTYPE"].ToString() == "1")
                                            {
                                                string sOldAttach = sAttach + "\\" + dra[j]["GUID"].ToString();
                                                // Only files whose resolved path stays under the
                                                // share folder are moved. A GUID that resolves
                                                // elsewhere, for example through ..\ segments, is
                                                // reported as missing.
                                                if (pIsInFolder(sAttach, sOldAttach) && File.Exists(sOldAttach))
                                                {
                                                    File.Move(sOldAttach, sAttach + "\\" + sNewGuidA);
                                                }
                                                else
                                                {
                                                    //若文件丢失
                                                    ltemp2.Add("笔记：" + dtMain.Rows[i]["TITLE"].ToString() + "\t文件夹附件：" + dra[j]["LNAME"].ToString() + "丢失");
                                                }
                                            }
                                            // The DataRow is rewritten in place, so the dictionary
                                            // below reads the new GUIDs. Other attachment types
                                            // carry their content in LFILE, which goes into the
                                            // same insert.
                                            dra[j]["GUID"] = sNewGuidA;
                                            dra[j]["MAINGUID"] = sNewGuid;
                                            lcpara.Add(new VELLATRA_SQLITE_NEW.CPara2(Res_Sql.s_sql_insert_lattach, new Dictionary<string, object>() { { "GUID", dra[j]["GUID"] }, { "MAINGUID", dra[j]["MAINGUID"] }, { "LTYPE", dra[j]["LTYPE"] }, { "LNAME", dra[j]["LNAME"] }, { "LFILE", dra[j]["LFILE"] }, { "LSIZE", dra[j]["LSIZE"] }, { "LMD5", dra[j]["LMD5"] }, { "SUFFIX", dra[j]["SUFFIX"] }, { "NOTE", dra[j]["NOTE"] }, { "AUTODATETIME", dra[j]["AUTODATETIME"] } }));
                                        }
                                        // The note's GUID is replaced only after its attachments
                                        // were selected by the old GUID; doing it earlier would
                                        // match no attachment rows.
                                        dtMain.Rows[i]["GUID"] = sNewGuid;
                                        // The title is wrapped with the chosen prefix and suffix,
                                        // e.g. "[A]" + "Note" + "-x" gives "[A]Note-x". For
                                        // packages older than 5.5, EDITORMSG and ATTACHHAS come
                                        // from LNOTE and LEXTSTRING, and the newer columns get ""
                                        // or null.
                                        lcpara.Add(new VELLATRA_SQLITE_NEW.CPara2(Res_Sql.s_sql_insert_main_all, new Dictionary<string, object>() { { "GUID", dtMain.Rows[i]["GUID"] }, { "LCREATE", dtMain.Rows[i]["LCREATE"] }, { "EDIT", dtMain.Rows[i]["EDIT"] }, { "TITLE", ss1 + L_Func.DBToString(dtMain.Rows[i]["TITLE"]) + ss2 }, { "RICHTYPE", dtMain.Rows[i]["RICHTYPE"] }, { "BODY", dtMain.Rows[i]["BODY"] }, { "RICHBODY", dtMain.Rows[i]["RICHBODY"] }, { "SUFFIX", dtMain.Rows[i]["SUFFIX"] }, { "SIZE", dtMain.Rows[i]["SIZE"] }, { "MODE", String.IsNullOrEmpty(ss3) ? L_Func.DBToString(dtMain.Rows[i]["MODE"]) : ss3 }, { "LEVEL", dtMain.Rows[i]["LEVEL"] }, { "LABEL", dtMain.Rows[i]["LABEL"] }, { "TYPE", dtMain.Rows[i]["TYPE"] }, { "PSW", dtMain.Rows[i]["PSW"] }, { "PSWNOTE", dtMain.Rows[i]["PSWNOTE"] }, { "EDITORMSG", bIsOldVersion ? dtMain.Rows[i]["LNOTE"] : dtMain.Rows[i]["EDITORMSG"] }, { "ATTACHHAS", bIsOldVersion ? dtMain.Rows[i]["LEXTSTRING"] : dtMain.Rows[i]["ATTACHHAS"] }, { "ATTACHMSG", bIsOldVersion ? "" : dtMain.Rows[i]["ATTACHMSG"] }, { "SUMMARY", bIsOldVersion ? "" : dtMain.Rows[i]["SUMMARY"] }, { "LEXTS1", bIsOldVersion ? "" : dtMain.Rows[i]["LEXTS1"] }, { "LEXTS2", bIsOldVersion ? "" : dtMain.Rows[i]["LEXTS2"] }, { "LEXTS3", bIsOldVersion ? "" : dtMain.Rows[i]["LEXTS3"] }, { "LEXTS4", bIsOldVersion ? "" : dtMain.Rows[i]["LEXTS4"] }, { "LEXTS5", bIsOldVersion ? "" : dtMain.Rows[i]["LEXTS5"] }, { "LEXTB1", bIsOldVersion ? null : dtMain.Rows[i]["LEXTB1"] }, { "LEXTB2", bIsOldVersion ? null : dtMain.Rows[i]["LEXTB2"] }, { "LEXTB3", bIsOldVersion ? null : dtMain.Rows[i]["LEXTB3"] } }));
                                    }
                                }
                                // Attachment files are copied only if this batch returns an empty
                                // string; on an error no file is copied.
                                sInfo = lsql_Main.ExecSql(lcpara);
                                if (String.IsNullOrEmpty(sInfo))
                                {
                                    //附件导入
                                    string spattach1 = sPathRoot + "\\ATTACH\\" + sAttachFolderName;
                                    if (!Directory.Exists(spattach1)) Directory.CreateDirectory(spattach1);
                                    // The whole share folder, now holding the renamed files, is
                                    // copied into the user's attachment folder.
                                    VELLATRA_FILE.CopyDir(sAttach, spattach1);

                                    //导入情况
                                    string s11 = "";
                                    string s12 = "";
                                    // Builds the report: with two missing files, s12 reads 导入失败数：2
                                    // and s11 lists both entries, one per line.
                                    if (ltemp2.Count > 0)
                                    {
                                        s12 = "导入失败数：" + ltemp2.Count + "\r\n";
                                        foreach (string si in ltemp2)
                                        {
                                            s11 += si + "\r\n";
                                        }
                                    }
                                    else
                                        s12 = "全部导入成功！";
                                    MessageBox.Show(s12 + "\r\n" + s11, "导入结果", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                    // Reloads the note list so the imported notes show up.
                                    toolBtn_Refresh_Click(sender, e);
                                }
                                else
                                {
                                    MessageBox.Show("导入分享笔记时出现错误：\r\n" + sInfo, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                }
                            }
                        }
                    }
                }
                else
                {
                    // Shown for any non-empty UnZip result, whatever its cause.
                    MessageBox.Show("打开分享文件失败！\r\n该分享文件已损坏或者不是LESLIE NOTE分享文件。", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }

                #endregion
            }
        }
        #endregion

        #region 文字交互相关


        /// <summary>
        /// Keeps the editor in step after every text change: zoom, undo/redo menu state, character
        /// counts in the status bar, then pShowRanks.
        /// </summary>
        private void tBox_Body_TextChanged(object sender, EventArgs e)
        {
            // The zoom button text is a number followed by one character, e.g. "125%" gives 1.25.
            // Other text makes Convert.ToSingle throw.
            float fZoom = Convert.ToSingle(tBtn_Zoom.Text.Substring(0, tBtn_Zoom.Text.Length - 1)) / 100;
            if (tBox_Body.ZoomFactor != fZoom)
            {
                tBox_Body.ZoomFactor = fZoom;
            }
            if (tBox_Body.CanUndo)
            {
                // The undo and redo menu items follow CanUndo and CanRedo on every change, so they
                // stay correct after typing, undo and redo.
                撤消ToolStripMenuItem.Enabled = true;
            }
            else
            {
                撤消ToolStripMenuItem.Enabled = false;
            }
            if (tBox_Body.CanRedo)
            {
                重做ToolStripMenuItem.Enabled = true;
            }
            else
            {
                重做ToolStripMenuItem.Enabled = false;
            }
            // By the status labels, index 0 is the total, 1 Chinese, 3 English, 5 digits, and 2
            // and 4 are Chinese and English punctuation, so the array needs at least six entries.
            string[] stemp = VellaRio.TEXT.VELLATRA_TEXT.TxtCount(this.tBox_Body.Text);
            tlbl_State_Msg.Text = "总字符数：" + stemp[0] + "｜中文：" + stemp[1] + "｜英文：" + stemp[3] + "｜数字：" + stemp[5] + "｜中文标点：" + stemp[2] + "｜英文标点：" + stemp[4];
            pShowRanks();
        }

        #endregion

        /// <summary>
        /// Exports the note open in the editor into a folder the user picks: a txt header, an
        /// attachment folder and, if needed, a body file. Metadata comes from dtGuid row 0, while
        /// the title and body text come from the editor controls.
        /// </summary>
        private void 导出所选ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (!String.IsNullOrEmpty(llBox_Title.L_ClickedGuid))
            {
                #region 获取路径并且写入txt文件


                //除文件名外都是明文(加载txt题头文件之所以将加密也加载进去 是为了方便 只有txt一份 用户查看txt题头文件 就可以找密码提示了)
                string sType = L_Func.DBToString(dtGuid.Rows[0]["TYPE"]);
                // Encrypted notes (TYPE "1") need the body password first, checked as MD5 with a
                // fixed suffix against sBodyPsw. Cancelling stops the export.
                if (sType == "1")
                {
                    //加密
                    Frm_PswCheck frm = new Frm_PswCheck();
                    frm.L_PswIsMd5 = true;
                    frm.L_Md5Suffix = "<MD5_SUFFIX>";
                    frm.L_Psw = sBodyPsw;
                    if (!(frm.ShowDialog() == System.Windows.Forms.DialogResult.OK)) return;
                }
                string sRichType = L_Func.DBToString(dtGuid.Rows[0]["RICHTYPE"]);
                string sSuffix = L_Func.DBToString(dtGuid.Rows[0]["SUFFIX"]);

                if (folderBrowserDialog1.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    //判重
                    string sTitle = VellaRio.TEXT.VELLATRA_TEXT.ReplaceFileName(tBox_Title.Text, ' ');
                    List<string> lsName = new List<string>();
                    // Collects the names of files in the target folder that have the note's
                    // suffix. A title that matches one gets "_" plus a GUID appended, so no
                    // existing export is overwritten.
                    foreach (string sName in System.IO.Directory.GetFiles(folderBrowserDialog1.SelectedPath, "*" + sSuffix))
                    {
                        lsName.Add(VELLATRA_FILE.Path2(sName, 1));
                    }
                    if (lsName.Contains(sTitle))
                    {
                        sTitle = sTitle + "_" + Guid.NewGuid().ToString("N");
                    }
                    // The attachment folder and the txt share one base name: the txt adds ".txt"
                    // and the body file adds the note's suffix.
                    string sDirPath = folderBrowserDialog1.SelectedPath + "\\" + sTitle;
                    string sTxtPath = folderBrowserDialog1.SelectedPath + "\\" + sTitle;

                    #region 附件获取
                    List<string> liAttachName = new List<string>();
                    List<bool> liAttachStatus = new List<bool>();
                    // The attachment folder is created only when the note has attachments.
                    if (llBox_Attach.L_AllItems.Count > 0)
                    {
                        if (!System.IO.Directory.Exists(sDirPath))
                        {
                            System.IO.Directory.CreateDirectory(sDirPath);
                        }
                        string stemp = "";
                        string stemp2 = "";
                        bool b = false;
                        // With the ordinary-attachment option checked, files are copied from the
                        // user attachment folder by GUID. Otherwise each attachment's LFILE bytes
                        // are written out first.
                        if (普通附件ToolStripMenuItem.Checked)
                        {
                            // The loop counts list items but reads dtAttach rows by the same
                            // index, so both must hold the same attachments in the same order.
                            for (int i = 0; i < llBox_Attach.L_AllItems.Count; i++)
                            {
                                string sGuid = L_Func.DBToString(dtAttach.Rows[i]["GUID"]);
                                string sName = L_Func.DBToString(dtAttach.Rows[i]["LNAME"]);
                                string sSuffix1 = L_Func.DBToString(dtAttach.Rows[i]["SUFFIX"]);
                                liAttachName.Add(sName);
                                stemp = sPathRoot + "\\ATTACH\\" + sAttachFolderName + "\\" + sGuid;
                                if (System.IO.File.Exists(stemp))
                                {
                                    liAttachStatus.Add(true);
                                    stemp2 = sDirPath + "\\" + sName + sSuffix1;

                                    VELLATRA_Progress lpCopy = new VELLATRA_Progress();
                                    lpCopy.L_Title = "复制文件";
                                    lpCopy.L_CancelBtnVisiable = false;
                                    lpCopy.L_ProgressStyle = ProgressStyle.Unknow;
                                    lpCopy.L_TextDefault = "正在复制文件到选择目录……";
                                    // Lpm_Copy_DoWork receives the source path, the target path
                                    // and the flag, in that order.
                                    lpCopy.L_Argument = new List<object>() { stemp, stemp2, b };
                                    lpCopy.L_Do += Lpm_Copy_DoWork;
                                    lpCopy.ShowDialog();
                                }
                                else
                                {
                                    liAttachStatus.Add(false);
                                }
                            }
                        }
                        else
                        {
                            string s2 = sPathTemp + "\\ATTACH";
                            if (!System.IO.Directory.Exists(s2))
                            {
                                System.IO.Directory.CreateDirectory(s2);
                            }
                            foreach (DataRow dti in dtAttach.Rows)
                            {
                                string sName = L_Func.DBToString(dti["LNAME"]);
                                string sSuffix1 = L_Func.DBToString(dti["SUFFIX"]);
                                stemp2 = s2 + "\\" + sName + sSuffix1;
                                string snew = "";
                                // If the staged name already exists in the temp ATTACH folder, a
                                // [GUID] prefix is added, e.g. a.png becomes [<32 hex
                                // chars>]a.png. The same prefix is reused for the exported name.
                                if (System.IO.File.Exists(stemp2))
                                {
                                    snew = Guid.NewGuid().ToString("N");
                                    stemp2 = s2 + "\\[" + snew + "]" + sName + sSuffix1;
                                }
                                // The name is added before writing, so names and statuses stay
                                // aligned whether the write succeeds or fails.
                                liAttachName.Add(dti["LNAME"].ToString());

                                VELLATRA_Progress lpToFile = new VELLATRA_Progress();
                                lpToFile.L_Title = "读取附件";
                                lpToFile.L_CancelBtnVisiable = false;
                                lpToFile.L_ProgressStyle = ProgressStyle.Unknow;
                                lpToFile.L_TextDefault = "正在从数据库中读取附件……";
                                lpToFile.L_Argument = new object[] { dti["LFILE"] as byte[], stemp2 };
                                lpToFile.L_Do += Lpm_BinToFile_DoWork;
                                lpToFile.ShowDialog();

                                // An empty result from Lpm_BinToFile_DoWork means the bytes were
                                // written, and only then is the staged file copied on.
                                if (String.IsNullOrEmpty(lpToFile.L_Argument as string))
                                {
                                    liAttachStatus.Add(true);

                                    stemp = stemp2;
                                    stemp2 = sDirPath + "\\" + (snew == "" ? "" : ("[" + snew + "]")) + sName + sSuffix1;

                                    VELLATRA_Progress lpCopy = new VELLATRA_Progress();
                                    lpCopy.L_Title = "复制文件";
                                    lpCopy.L_CancelBtnVisiable = false;
                                    lpCopy.L_ProgressStyle = ProgressStyle.Unknow;
                                    lpCopy.L_TextDefault = "正在复制文件到选择目录……";
                                    lpCopy.L_Argument = new List<object>() { stemp, stemp2, b };
                                    lpCopy.L_Do += Lpm_Copy_DoWork;
                                    lpCopy.ShowDialog();
                                }
                                else
                                {
                                    liAttachStatus.Add(false);
                                }
                            }

                        }
                    }
                    string stemp5 = "";
                    // Each line reads name：存在 or name：丢失; it relies on both lists having one entry
                    // per attachment.
                    for (int i = 0; i < liAttachName.Count; i++)
                    {
                        stemp5 += liAttachName[i] + "：" + (liAttachStatus[i] ? "存在" : "丢失") + "\r\n";
                    }
                    #endregion

                    #region 导出文件
                    string sBody = "";
                    // RICHTYPE "0" puts the plain text in the txt. "1" points to the RTF saved
                    // after the txt is written. Any other value is matched against Editors by
                    // ModuleName, and that editor saves the body itself. With no match, the body
                    // stays empty.
                    if (sRichType == "0")
                        sBody = this.tBox_Body.Text;
                    else if (sRichType == "1")
                        sBody = "见txt同目录下同名" + sSuffix + "文件";
                    else
                    {
                        foreach (Lazy<IEditor, IModuleAttribute> editor in Editors)
                        {
                            if (editor.Metadata.ModuleName == sRichType)
                            {
                                sBody = "见txt同目录下同名" + sSuffix + "文件";
                                editor.Value.Save(sTxtPath + sSuffix);
                            }
                        }
                    }

                    System.IO.StreamWriter sw = new System.IO.StreamWriter(sTxtPath + ".txt", false, System.Text.Encoding.UTF8);
                    // The header takes its label, category and level from the current form state,
                    // not from the database row.
                    sw.Write("标题：" + this.tBox_Title.Text + "\r\n创建日期：" + L_Func.DBToString(dtGuid.Rows[0]["LCREATE"]) + "\r\n最后修改日期：" + L_Func.DBToString(dtGuid.Rows[0]["EDIT"]) + "\r\n标签：" + sNoteLabel + "\r\n类别：" + this.ttbox_Mode.Text + "\r\n级别：" + this.cBox_Level.Text + "\r\n附件情况：\r\n" + (llBox_Attach.L_AllItems.Count > 0 ? ("有附件。见txt同目录下同名文件夹。附件列表如下：\r\n" + stemp5) : "没有附件。") + "\r\n正文：\r\n" + sBody);
                    sw.Close();
                    //其他格式文件暂时写到替他位置 不能直接导出进txt 否则会文件大小超过内存容量
                    if (sRichType == "1")
                    {
                        // Saving the RTF separately keeps a large rich body out of the txt.
                        this.tBox_Body.SaveFile(sTxtPath + ".rtf", RichTextBoxStreamType.RichText);
                    }
                    #endregion

                    //自动打开路径
                    if (MessageBox.Show("导出笔记完成！\r\n是否在资源管理器中打开？", "提示", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes)
                    {
                        VELLATRA_FILE.OpenPath(folderBrowserDialog1.SelectedPath);
                    }
                }








                #endregion
            }
            else
            {
                // Nothing is exported when no note is selected.
                DrareTec.LTipSimple.Show(llBox_Title, "未选中笔记！");
            }

        }





        /// <summary>
        /// Batch-exports chosen unencrypted notes into one folder, with the work done in
        /// Lpm_Output_L_Do behind a progress dialog.
        /// </summary>
        private void 批量导出ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            #region 获取所有未加密正文笔记

            if (folderBrowserDialog1.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                string sSavePath = folderBrowserDialog1.SelectedPath;
                List<string> liName = new List<string>();
                List<int> liIndex = new List<int>();
                // As in the share path, liIndex maps each listed title back to its dtMain row,
                // because TYPE "1" notes are skipped.
                for (int i = 0; i < dtMain.Rows.Count; i++)
                {
                    if (L_Func.DBToString(dtMain.Rows[i]["TYPE"]) != "1")
                    {
                        liName.Add(L_Func.DBToString(dtMain.Rows[i]["TITLE"]));
                        liIndex.Add(i);
                    }
                }
                Frm_SelectMulti msg = new Frm_SelectMulti();
                msg.ls_All = liName;
                if (msg.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    #region 开始导出

                    VELLATRA_Progress lpOutput = new VELLATRA_Progress();
                    lpOutput.L_Title = "批量导出";
                    lpOutput.L_CancelBtnVisiable = false;
                    // Normal style is used because the handler reports a percentage for each note.
                    lpOutput.L_ProgressStyle = ProgressStyle.Normal;
                    lpOutput.L_TextDefault = "正在导出……";
                    // Lpm_Output_L_Do reads the row map, the selection and the target folder in
                    // this order.
                    lpOutput.L_Argument = new List<object>() { liIndex, msg.ls_SelectIndex, folderBrowserDialog1.SelectedPath };
                    lpOutput.L_Do += Lpm_Output_L_Do;
                    lpOutput.ShowDialog();

                    string sInfo1 = lpOutput.L_Argument as string;
                    if (String.IsNullOrEmpty(sInfo1))
                    {

                        if (MessageBox.Show("导出笔记完成！\r\n是否在资源管理器中打开？", "提示", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes)
                        {
                            VELLATRA_FILE.OpenPath(folderBrowserDialog1.SelectedPath);
                        }
                    }
                    else
                    {
                        MessageBox.Show(sInfo1, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }

                    #endregion
                }
            }

            #endregion
        }

        /// <summary>
        /// Writes one txt header, one attachment folder and any body file for each selected note.
        /// Attachment failures are recorded in the header; a failed note query ends the run with an
        /// error text.
        /// </summary>
        private void Lpm_Output_L_Do(VELLATRA_Progress sender, L_DoEventArgs e)
        {
            List<object> ltempDo = e.Argument as List<object>;
            List<int> liIndex = ltempDo[0] as List<int>;
            List<int> liIndex2 = ltempDo[1] as List<int>;
            string sDirPath = ltempDo[2] as string;
            #region 获取数据集
            string sInfo1;
            // Notes are read again by swapping s_sql_select_main for s_sql_select_main_all inside
            // sReturn. The dtMain row numbers in liIndex are used on this table, so both queries
            // must return rows in the same order.
            DataTable dtMain1 = lsql_Main.GetDataTable(sReturn.Replace(Res_Sql.s_sql_select_main, Res_Sql.s_sql_select_main_all), out sInfo1);
            if (!String.IsNullOrEmpty(sInfo1))
            {
                sender.L_Argument = "加载笔记时出错：\r\n" + sInfo1;
                return;
            }
            #endregion

            // Progress is the selection index times 100 divided by the number selected. With
            // nothing selected the loop does not run.
            float fInd = 100f / liIndex2.Count;
            foreach (int i2 in liIndex2)
            {
                int i = liIndex[i2];
                List<string> liAttachName = new List<string>();
                List<bool> liAttachStatus = new List<bool>();
                string sType = L_Func.DBToString(dtMain1.Rows[i]["TYPE"]);
                string sRichType = L_Func.DBToString(dtMain1.Rows[i]["RICHTYPE"]);
                string sMainGuid = L_Func.DBToString(dtMain1.Rows[i]["GUID"]);
                string sSuffix = L_Func.DBToString(dtMain1.Rows[i]["SUFFIX"]);
                // The GUID suffix keeps notes with the same title from overwriting each other, so
                // no duplicate-name check is needed.
                string sTitle = VellaRio.TEXT.VELLATRA_TEXT.ReplaceFileName(L_Func.DBToString(dtMain1.Rows[i]["TITLE"]), ' ') + "_" + sMainGuid;

                sender.L_pSetProgress(Convert.ToInt32(i2 * fInd), L_Func.DBToString(dtMain1.Rows[i]["TITLE"]));

                string stemp = sDirPath + "\\" + sTitle;
                // The per-note folder is created even when the note has no attachments.
                if (!Directory.Exists(stemp))
                {
                    Directory.CreateDirectory(stemp);
                }
                string stemp5 = "";
                // If the attachment query fails, the header says every attachment is lost instead
                // of listing them.
                DataTable dtAttach1 = lsql_Main.GetDataTable(Res_Sql.s_sql_select_lattach_where_mainguid.Replace("[MAINGUID]", sMainGuid.Replace("'", "''")), out sInfo1);
                if (String.IsNullOrEmpty(sInfo1))
                {
                    for (int i1 = 0; i1 < dtAttach1.Rows.Count; i1++)
                    {
                        string sGuid = L_Func.DBToString(dtAttach1.Rows[i1]["GUID"]);
                        string sName = L_Func.DBToString(dtAttach1.Rows[i1]["LNAME"]);
                        string sSuffix1 = L_Func.DBToString(dtAttach1.Rows[i1]["SUFFIX"]);
                        // Each attachment file gets its own [GUID] prefix, so attachments sharing
                        // a name do not overwrite each other.
                        string sFi = stemp + "\\" + "[" + Guid.NewGuid().ToString("N") + "]" + sName + sSuffix1;
                        liAttachName.Add(sName);


                        // LTYPE "1" attachments are copied from the attachment folder; others are
                        // written from their LFILE bytes. A failure marks that attachment as lost
                        // and the export goes on.
                        if (L_Func.DBToString(dtAttach1.Rows[i1]["LTYPE"]) == "1")
                        {
                            string sImg2 = sPathRoot + "\\ATTACH\\" + sAttachFolderName + "\\" + sGuid;
                            if (File.Exists(sImg2))
                            {
                                try
                                {
                                    File.Copy(sImg2, sFi, true);
                                    liAttachStatus.Add(true);
                                }
                                catch (Exception)
                                {
                                    liAttachStatus.Add(false);
                                }
                            }
                            else
                            {
                                liAttachStatus.Add(false);
                            }
                        }
                        else
                        {
                            try
                            {
                                byte[] bImg1 = dtAttach1.Rows[i1]["LFILE"] as byte[];
                                VELLATRA_FILE.BytesToFile(bImg1, sFi);
                                liAttachStatus.Add(true);
                            }
                            catch (Exception)
                            {
                                liAttachStatus.Add(false);
                            }
                        }
                    }

                    for (int i1 = 0; i1 < liAttachName.Count; i1++)
                    {
                        stemp5 += liAttachName[i1] + "：" + (liAttachStatus[i1] ? "存在" : "丢失") + "\r\n";
                    }
                }
                else
                {
                    stemp5 = "附件全部丢失！";
                }
                string sBody = "";
                // The body is chosen as in the single export, but read from BODY or RICHBODY in
                // the database. Module bodies are written from their stored bytes without loading
                // an editor.
                if (sRichType == "0")
                    sBody = L_Func.DBToString(dtMain1.Rows[i]["BODY"]);
                else if (sRichType == "1")
                    sBody = "见txt同目录下同名" + sSuffix + "文件";
                else
                {
                    foreach (Lazy<IEditor, IModuleAttribute> editor in Editors)
                    {
                        if (editor.Metadata.ModuleName == sRichType)
                        {
                            sBody = "见txt同目录下同名" + sSuffix + "文件";
                            byte[] btemp = dtMain1.Rows[i]["RICHBODY"] as byte[];
                            VELLATRA_FILE.BytesToFile(btemp, sDirPath + "\\" + sTitle + sSuffix);
                        }
                    }
                }

                //先写txt头文件
                string stempTxt = sDirPath + "\\" + sTitle + ".txt";
                System.IO.StreamWriter sw = new System.IO.StreamWriter(stempTxt, false, System.Text.Encoding.UTF8);
                // The category shows its name from dicModeGuidName when MODE is a key there,
                // otherwise the raw MODE value.
                sw.Write("标题：" + L_Func.DBToString(dtMain1.Rows[i]["TITLE"]) + "\r\n创建日期：" + L_Func.DBToString(dtMain1.Rows[i]["LCREATE"]) + "\r\n最后修改日期：" + L_Func.DBToString(dtMain1.Rows[i]["EDIT"]) + "\r\n标签：" + L_Func.DBToString(dtMain1.Rows[i]["LABEL"]) + "\r\n类别：" + (dicModeGuidName.ContainsKey(L_Func.DBToString(dtMain1.Rows[i]["MODE"])) ? dicModeGuidName[L_Func.DBToString(dtMain1.Rows[i]["MODE"])] : L_Func.DBToString(dtMain1.Rows[i]["MODE"])) + "\r\n级别：" + L_Func.DBToString(dtMain1.Rows[i]["LEVEL"]) + "\r\n附件情况：\r\n" + (dtAttach1 == null || dtAttach1.Rows.Count == 0 ? "没有附件。" : "有附件。见txt同目录下同名文件夹。附件列表如下：\r\n" + stemp5) + "\r\n正文：\r\n" + sBody);
                sw.Close();
                //其他格式文件暂时写到替他位置 不能直接导出进txt 否则会文件大小超过内存容量
                if (sRichType == "1")
                {
                    byte[] btemp = dtMain1.Rows[i]["RICHBODY"] as byte[];
                    // The RTF body is written from RICHBODY after the txt, like the single-note
                    // export.
                    VELLATRA_FILE.BytesToFile(btemp, sDirPath + "\\" + sTitle + ".rtf");
                }
            }
            // An empty string tells the batch export menu that every note was written.
            sender.L_Argument = "";
        }

    }
}
