/*
 * Helper methods of the main form cover five areas. They pack program files, a trimmed config copy
 * and attachments into a backup. They open a stored note in a view window, build and search the
 * note tree, search and replace in the body text box, and restyle selected rich text. Several
 * methods share form state. bIsSelection is raised around programmatic selection changes so the
 * SelectionChanged handler skips them. iSearchIndex carries the last match position from pFind to
 * pReplace and to the next pFind. pReplace only works after pFind has selected a match. Backup and
 * note viewing both report SQL errors through a message string returned by the SQL helper rather
 * than through exceptions.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Composition;
using System.ComponentModel.Composition.Hosting;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;

using DrareTec;
using VellaRio.SQL;
using FENDEDOR;
using LNStartUp;
using VellaRio.INI;
using VellaRio.FILE;
using VellaRio.ZIP;

namespace ELVOTRO
{
    public partial class Frm_Main : Form
    {
        #region 自定义方法
        /// <summary>
        /// 备份
        /// </summary>
        /// <param name="bZip">压缩</param>
        /// <param name="sSavePath">压缩文件/不压缩文件夹路径</param>
        /// <param name="sPsw">压缩密码</param> 
        private void pBackUp(bool bZip, string sSavePath,string sPsw="")
        {
            // Collects the entries to pack. As used here, the second CList argument is true for
            // folders, and the third is the folder's name relative to the program root; files get
            // false and an empty name.
            List<CList> lc = new List<CList>();
            { 
                #region 生成包含内容
                //常规文件
                //①所有EXE/DLL
                List<string> lgf = Directory.GetFiles(sPathRoot).ToList();
                // Only files directly in the program root are scanned; subfolders are added
                // separately below.
                foreach (var fn in lgf)
                {
                    // LNConfig.dll is skipped here because a trimmed copy of it is added at the
                    // end instead of the live file.
                    if (fn.PathPlus(true, 3) == "LNConfig.dll")
                        continue;//这个后面处理
                    var sSuffix=fn.PathPlus(true, 2);
                    // Only executables and libraries from the root are kept; any other root file
                    // is left out of the backup.
                    if (sSuffix == ".exe" || sSuffix == ".dll")
                        lc.Add(new CList(fn, false, ""));
                }
                //②文件夹
                var x64 = sPathRoot + "\\x64";
                var x86 = sPathRoot + "\\x86";
                if (Directory.Exists(x64))
                    lc.Add(new CList(x64, true, "x64"));
                if (Directory.Exists(x86))
                    lc.Add(new CList(x86, true, "x86"));

                var editor = sPathRoot + "\\Editor";
                var update = sPathRoot + "\\Update";
                if (Directory.Exists(editor))
                    lc.Add(new CList(editor, true, "Editor"));
                if (Directory.Exists(update))
                    lc.Add(new CList(update, true, "Update"));
                // The user database is added unconditionally, with no existence check, unlike the
                // folders above.
                lc.Add(new CList(sUserSqlite, false, ""));//数据库
                // The attachment folder keeps its ATTACH-relative name, so it sits under ATTACH in
                // the backup as it does under the program root.
                if (Directory.Exists(sPathRoot + "\\ATTACH\\" + sAttachFolderName))
                    lc.Add(new CList(sPathRoot + "\\ATTACH\\" + sAttachFolderName, true, "ATTACH\\" + sAttachFolderName));

                //这两个是特殊的 其他操作完了再弄
                var sTempFolder = sPathTemp + "\\BACKUP";
                // The temp folder must exist before File.Copy, which does not create target
                // directories.
                if(!Directory.Exists(sTempFolder))
                    Directory.CreateDirectory(sTempFolder);
                var sCfg = sTempFolder + "\\LNConfig.dll";
                // Overwrite is true, so a copy left in the temp folder by an earlier backup is
                // replaced. The live config file is never edited; only this copy is.
                File.Copy(sPathConfig, sCfg, true);//复制默认数据库
                // The copy is opened with the same resource-derived password that pRichSetting
                // passes to Frm_Mgr.
                VELLATRA_SQLITE_NEW lsql = new VELLATRA_SQLITE_NEW("data source=" + sCfg + ";password=" + Res_Sql_Startup.s_sql_p.Substring(2).DecodeBase64_2());
                // Deletes the rows of other users from the copy. The GUID is quoted by doubling
                // single quotes, and a null GUID becomes an empty string.
                var sMsg = lsql.ExecSql(Res_Sql.s_sql_delete_user_other.Replace("[GUID]", (sUserGuid ?? "").Replace("'", "''")));
                // ExecSql reports failure as a non-empty message. On failure the method returns
                // before anything is packed.
                if (!string.IsNullOrEmpty(sMsg))
                {
                    MessageBox.Show("生成备份配置文件时出错！" + "\r\n" + sMsg, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                lc.Add(new CList(sCfg, false, ""));
                #endregion
                #region 进行压缩

                // The progress dialog runs Lpm_BackUp_L_Do while it is shown. The argument list
                // order (zip flag, save path, password, entry list) is the order that handler must
                // read.
                VELLATRA_Progress lpm = new VELLATRA_Progress();
                lpm.L_Title = "备份";
                lpm.L_CancelBtnVisiable = false;
                lpm.L_ProgressStyle = ProgressStyle.Marquee;
                lpm.L_TextDefault = "正在备份，请稍等……";
                lpm.L_Argument = new List<object>() { bZip, sSavePath, sPsw, lc };
                lpm.L_Do += Lpm_BackUp_L_Do;
                lpm.ShowDialog();
                // The cast shows the handler leaves a string in L_Argument in place of the list.
                // Null or empty means success; any other text is the error shown to the user.
                var sResult = (string)lpm.L_Argument;
                if (string.IsNullOrEmpty(sResult))
                {
                    if (MessageBox.Show("备份成功！" + "\r\n是否在资源管理器中打开？", "备份结果", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk) == DialogResult.Yes)
                    {
                        // Offered only on success; opens the save path's location in Explorer.
                        VELLATRA_FILE.LocateFile(sSavePath);
                    }
                }
                else
                {
                    MessageBox.Show("备份失败！" + "\r\n" + sResult, "备份结果", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                #endregion
            }
        }
        /// <summary>
        /// 写入句柄
        /// </summary>
        private void pWriteHandle()
        {
            // Stores the window handle as a decimal string under section MAIN, key HANDLE, in
            // LNHandle.ini in the program root, overwriting any earlier value.
            VELLATRA_INI.Write("MAIN", "HANDLE", Handle.ToString(), sPathRoot + "\\LNHandle.ini");
        }
        /// <summary>
        /// 获取体积级别的颜色
        /// </summary>
        /// <param name="size">文件大小</param>
        /// <returns></returns>
        private string pGetSizeDegreeColor(Int64 size)
        {
            // Thresholds are in bytes, with 1048576 as one mebibyte, and every comparison is
            // strict. Example: 50 MiB passes the 10 MiB test and gives Yellow, while exactly
            // 1048576 bytes fails every test and gives Lime. The color is returned as invariant
            // text, the same form pCreateTree converts back from the COLOR column.
            if (size > 300 * 1048576)//300m 
            { 
                return cc.ConvertToInvariantString(Color.Red);
            }
            else if (size > 100 * 1048576)//100m
            { 
                return cc.ConvertToInvariantString(Color.Orange);
            }
            else if (size > 10 * 1048576)//10m
            { 
                return cc.ConvertToInvariantString(Color.Yellow);
            }
            else if (size > 1048576)//1m
            { 
                return cc.ConvertToInvariantString(Color.CornflowerBlue);
            }
            else
            { 
                return cc.ConvertToInvariantString(Color.Lime);
            }
        }
        /// <summary>
        /// RTF与Text互转 需要调用Clipboard之类的API 就不操作数据库了
        /// </summary>
        /// <param name="str">字符串</param>
        /// <param name="IsRtfToText">true:Rtf=>Text false:Text=>Rtf</param>
        /// <returns></returns>
        private string pRtfToText(string  str, bool IsRtfToText)
        {
            // Any exception, such as text that is not valid RTF, yields an empty string, so
            // callers cannot tell a failure from an empty result.
            try
            {
                RichTextBox r = new RichTextBox();
                if (IsRtfToText)
                {
                    // The control parses the RTF, and Text then holds the content without
                    // formatting.
                    r.Rtf = str;
                    return r.Text;
                }
                else
                {
                    // Plain text set on a fresh control comes back as RTF wrapped in that
                    // control's default formatting.
                    r.Text = str;
                    return r.Rtf;
                }
            }
            catch (Exception)
            {
                return "";
            }
        }
        /// <summary>
        /// TreeNode遍历创建
        /// </summary>
        /// <param name="treeView">目标控件</param>
        /// <param name="dtSource">数据源</param>
        /// <param name="parentGuid">父节点指示</param>
        /// <param name="parentNode">父节点</param>
        private void pCreateTree(TreeView treeView, DataTable dtSource, string parentGuid, TreeNode parentNode)
        {
            // Filters rows whose GUIDPARENT equals parentGuid, with quotes doubled. A null
            // parentGuid becomes '' and matches rows with an empty GUIDPARENT. Each found row
            // recurses with its own GUIDMINE, so the tree is built depth first.
            DataRow[] dr = dtSource.Select("GUIDPARENT='" + (parentGuid ?? "").Replace("'", "''") + "'");
            foreach (DataRow r in dr)
            {
                // Child nodes take their ForeColor from the COLOR column; top-level nodes in the
                // else branch keep the default color.
                if (parentNode != null)
                {
                    TreeNode treeNode = new TreeNode();
                    treeNode.Text = r["NAME"].DBToString();
                    treeNode.Name = r["GUIDMINE"].DBToString();
                    // An empty COLOR gives black; otherwise the stored invariant color text is
                    // converted back to a Color.
                    treeNode.ForeColor = string.IsNullOrEmpty(r["COLOR"].DBToString()) ? Color.Black : (Color)cc.ConvertFromInvariantString(r["COLOR"].DBToString());
                    treeNode.ToolTipText = r["NOTE"].DBToString();
                    parentNode.Nodes.Add(treeNode);
                    pCreateTree(treeView, dtSource, r["GUIDMINE"].DBToString(), treeNode);
                }
                else
                {
                    TreeNode treeNode = new TreeNode();
                    treeNode.Text = r["NAME"].DBToString();
                    treeNode.Name = r["GUIDMINE"].DBToString();
                    treeNode.ToolTipText = r["NOTE"].DBToString();
                    treeView.Nodes.Add(treeNode);
                    pCreateTree(treeView, dtSource, r["GUIDMINE"].DBToString(), treeNode);
                }
            }
        }

        /// <summary>
        /// 获取DataTable占用内存信息
        /// </summary>
        /// <param name="dt">DataTable对象</param>
        /// <returns>占用的内存字节数（返回值如果为0，则说明DataTable为NULL）</returns>
        private long GetDataTableMemoryInfo(DataTable dt)
        {
            //如果DataTable为NULL，则返回0
            if (dt == null)
            { return 0; }
            //使用序列化计算DataTable占用内存信息
            using (MemoryStream ms = new MemoryStream())
            {
                // The work is done on a copy, so naming the table does not change the caller's
                // table. WriteXml refuses a DataTable with no name, hence the fallback "Table".
                DataTable dtCopy = dt.Copy();
                if (string.IsNullOrEmpty(dtCopy.TableName))
                    dtCopy.TableName = "Table";
                // The result is the size of the XML text including its schema, not the table's
                // size in memory.
                dtCopy.WriteXml(ms, XmlWriteMode.WriteSchema);
                // Resetting Position does not change Length; the returned value is the byte count
                // written.
                ms.Position = 0;
                return ms.Length;
            }
        }
        /// <summary>
        /// 查找node
        /// </summary>
        /// <param name="tnParent"></param>
        /// <param name="tnName"></param>
        /// <returns></returns>
        private TreeNode pFindNode(TreeNode tnParent, string tnName)
        {
            // Iterative pre-order search without recursion that returns the first node in
            // tnParent's subtree, tnParent included, whose Name equals tnName, or null.
            if (tnParent == null) return null;
            if (tnParent.Name == tnName) return tnParent;

            //如果根节点不能满足查询条件，就查询根节点下的所有子节点  
            if (tnParent.Nodes.Count == 0) return null;
            // tnStart marks where climbing must stop; tnRoot is always the parent of the level
            // being walked.
            TreeNode tnStart = tnParent;
            TreeNode tnRoot = tnParent;
            tnParent = tnParent.FirstNode;
            // Example with start A, whose children are B (which has child C) and D. The walk
            // visits B, C and D, climbs back to A, and ends because tnParent equals tnStart.
            while (tnParent != null && tnParent != tnStart)
            {
                while (tnParent != null)
                {
                    if (tnParent.Name == tnName)
                        return tnParent;
                    else
                    {
                        // A node with children is descended into at once, so a parent is checked
                        // before its children, and its children before its later siblings.
                        if (tnParent.Nodes.Count > 0)
                        {
                            tnRoot = tnParent;
                            tnParent = tnParent.FirstNode;
                        }
                        else if (tnParent != tnRoot.LastNode)
                        {
                            tnParent = tnParent.NextNode;
                        }
                        else
                        { break; }
                    }
                }

                // Climbs while the current node is the last child of its level, so only a level
                // that still has a next sibling is resumed.
                while (tnParent != tnStart && tnParent == tnRoot.LastNode)
                {
                    tnParent = tnRoot;
                    tnRoot = tnRoot.Parent;
                }

                // When climbing ended at tnStart, the outer loop ends; otherwise the walk
                // continues with the next sibling.
                if (tnParent != tnStart)
                    tnParent = tnParent.NextNode;
            }
            return null;
        }
        /// <summary>
        /// 查找node
        /// </summary>
        /// <param name="tnName"></param>
        /// <returns></returns>
        private TreeNode pFindNode(string tnName)
        {
            // Searches each top-level node of treeView_Mode in order and stops at the first hit.
            // The result is null when there are no nodes or no match.
            TreeNode retTn = null;
            foreach (TreeNode tn in treeView_Mode.Nodes)
            {
                retTn = pFindNode(tn, tnName);
                if (retTn != null) break;
            }
            return retTn;
        }
        /// <summary>
        /// 查看
        /// </summary>
        /// <param name="sNoteGuid">笔记guid</param>
        private void pViewNote(string sNoteGuid)
        {
            // A null or empty GUID is ignored without any message.
            if (string.IsNullOrEmpty(sNoteGuid))
                return;
            DataTable dt; //数据
            string msg; //错误消息
            // GetDataTable reports errors through msg rather than by throwing, so msg decides
            // which branch runs.
            dt = lsql_Main.GetDataTable(Res_Sql.s_sql_select_main_where_guid.Replace("[GUID]", sNoteGuid.Replace("'", "''")), out msg);
            if (string.IsNullOrEmpty(msg))
            {
                string sType = dt.Rows[0]["TYPE"].DBToString();
                // TYPE "1" marks a password-protected note. The note opens only when the check
                // dialog closes with OK against sBodyPsw.
                if (sType == "1")
                {
                    //如果是密码加密的笔记 那就校验密码
                    //密码校验 MD5加密
                    Frm_PswCheck fpc = new Frm_PswCheck();
                    fpc.L_PswIsMd5 = true;
                    fpc.L_Md5Suffix = "MD5_SALT_PLACEHOLDER";
                    fpc.L_Psw = sBodyPsw;
                    if (fpc.ShowDialog() != DialogResult.OK)
                        return;
                }

                DataTable dtAttach;//附件信息
                //获取附件信息
                dtAttach = lsql_Main.GetDataTable(Res_Sql.s_sql_select_lattach_where_mainguid.Replace("[MAINGUID]", sNoteGuid.Replace("'", "''")), out msg);
                // A failed attachment query shows a tip and stops before any window is created.
                if (!string.IsNullOrEmpty(msg))
                {
                    LTipSimple.Show(llBox_Title, "读取附件信息时发现异常！" + "\r\n" + msg,LTipMsg.ERROR, LTipLook.Style1);
                    return;
                }

                #region ****附件列表****
                // With no attachments the default is true; otherwise the first row's LTYPE decides
                // for the whole list.
                bool bIsAttachFolder = true; //是否以附件文件夹保存
                if (dtAttach.Rows.Count > 0)
                {
                    bIsAttachFolder = dtAttach.Rows[0]["LTYPE"].DBToString() == "1";
                }
                List<L_ListBoxItem> lsAttach = new List<L_ListBoxItem>();
                foreach (DataRow r in dtAttach.Rows)
                {
                    var sLid = r["GUID"].DBToString(); //唯一标示
                    var sName = r["LNAME"].DBToString() + r["SUFFIX"].DBToString(); //文件名
                    var sNote = r["NOTE"].DBToString(); //备注
                    // [ENTER] markers are removed and the note is cut to at most 50 characters.
                    // Example: a 70-character note keeps its first 50, and a 30-character note is
                    // unchanged.
                    if (!string.IsNullOrEmpty(sNote)) //压缩字符串
                    {
                        sNote = sNote.Replace("[ENTER]", "");
                        int ilen = sNote.Length;
                        ilen = ilen < 50 ? ilen : 50; //截取50+ 其实还有 ...
                        sNote = sNote.Substring(0, ilen);
                    }
                    //------隐藏内容(用于显示在ToolTip上)------
                    var sMd5 = r["LMD5"].DBToString(); //MD5值
                    // pGetSize gives a scaled number and, through sSizeTag, the unit text shown
                    // after it; the color comes from the raw byte count.
                    var iSize = Convert.ToInt64(r["LSIZE"].DBToString());
                    string sSizeTag;
                    var dSize = pGetSize(iSize, out sSizeTag);
                    var sSizeColor = pGetSizeDegreeColor(iSize);
                    var sImg = ""; //这个因为肯定无，故忽略不显示
                    // The tooltip text has one indented line each for name, size, MD5 and the
                    // shortened note.
                    var sShow = "" +
                       "  名称：" + sName + "\r\n" +
                       "  体积：" + dSize + " " + sSizeTag + "\r\n" +
                       "  MD5：" + sMd5 + "\r\n" +
                       "  备注：" + sNote + "";
                    lsAttach.Add(new L_ListBoxItem(sLid, sName, sNote, sSizeColor, sImg, sShow, false));
                }
                #endregion
                #region ****为窗口赋值****
                string sRichType = dt.Rows[0]["RICHTYPE"].DBToString();
                string sTitle = dt.Rows[0]["TITLE"].DBToString();
                Frm_BodyView fbv = new Frm_BodyView();
                fbv.L_IsAttachFolder = bIsAttachFolder;
                fbv.L_AttachList = lsAttach;
                fbv.L_sSize = panel_Body.Size;
                fbv.L_sTitle = sTitle;
                // The view form gets its own copy, separate from dtAttach, which is disposed at
                // the end of this method.
                fbv.L_DtAttach = dtAttach.Copy();//附件信息

                //重要数据
                fbv.L_sPathRoot = sPathRoot;
                fbv.L_sPathTemp = sPathTemp;
                fbv.L_sAttachFolderName = sAttachFolderName;


                // RICHTYPE "0" shows the plain BODY, "1" an RTF file, and any other value names an
                // editor module.
                if (sRichType == "0")//无富文本 的
                {
                    var body = dt.Rows[0]["BODY"].DBToString(); //获取正文信息
                    fbv.L_IsEditor = false;
                    fbv.L_bIsRtf = false;
                    fbv.L_sContent = body;
                    fbv.Show();
                }
                else if (sRichType == "1")//LESx富文本
                {
                    if (!Directory.Exists(sPathRichBody))//创建rich body文件夹
                        Directory.CreateDirectory(sPathRichBody);
                    // Each view writes to a new GUID-named file, so several open views never share
                    // a file. The extension comes from the row's SUFFIX.
                    var sRichPath = sPathRichBody + "\\" + Guid.NewGuid().ToString("N") + dt.Rows[0]["SUFFIX"].DBToString();
                    //删除副本
                    if (File.Exists(sRichPath)) //这个照理说是不存在的
                        File.Delete(sRichPath);
                    (dt.Rows[0]["RICHBODY"] as byte[]).BytesToFile(sRichPath); //写入富文本
                    RichTextBox rtb = new RichTextBox();
                    // The control parses the written file, and its Rtf string, not the file, is
                    // handed to the view form. The file stays on disk.
                    rtb.LoadFile(sRichPath);//预打开文件 读取属性
                    fbv.L_IsEditor = false;
                    fbv.L_bIsRtf = true;
                    fbv.L_sContent = rtb.Rtf;
                    fbv.Show();
                    // Disposed after Show because the view form holds only the RTF string, not
                    // this control.
                    rtb.Dispose();
                }
                else
                {
                    // When no loaded module has this name, the note falls back to its plain BODY
                    // text.
                    if (!lsEditorsModulelName.Contains(sRichType))
                    {
                        //如果卸载了插件 那就当无模块来处理
                        string body = dt.Rows[0]["BODY"].DBToString(); //获取正文信息
                        fbv.L_IsEditor = false;
                        fbv.L_bIsRtf = false;
                        fbv.L_sContent = body;
                        fbv.Show();
                    }
                    else
                    {
                        if (!Directory.Exists(sPathRichBody))//创建rich body文件夹
                            Directory.CreateDirectory(sPathRichBody);
                        var sRichPath = sPathRichBody + "\\" + Guid.NewGuid().ToString("N") + dt.Rows[0]["SUFFIX"].DBToString();
                        //删除副本
                        if (File.Exists(sRichPath)) //这个照理说是不存在的
                            File.Delete(sRichPath);
                        (dt.Rows[0]["RICHBODY"] as byte[]).BytesToFile(sRichPath); //写入富文本
                        // Each entry whose ModuleName matches opens its own view window.
                        foreach (var ieditor in Editors)
                        {
                            if (ieditor.Metadata.ModuleName == sRichType)
                            {
                                //创建编辑器上下文
                                pCreateLNContext(ieditor.Metadata.ModuleName);
                                //查看板用插件自己的新实例，主窗口正在编辑的笔记不受影响
                                var editor = (LNInterface.IEditor)Activator.CreateInstance(ieditor.Value.GetType());
                                editor.LNContext = lNContext;
                                // The viewer's LCommon events are routed to the same Value_LCommon
                                // handler used by the form.
                                editor.LCommon += Value_LCommon;
                                editor.BodyPath = sRichPath;
                                editor.IsView = true;
                                var cViewer = editor.Viewer;
                                cViewer.Dock = DockStyle.Fill;
                                fbv.L_IsEditor = true;
                                fbv.L_EditorViewer = cViewer;
                                fbv.L_Editorx = editor;
                                fbv.Show();
                            }
                        }
                    }
                }

                // Disposed after the windows are shown; the view forms hold copies, strings or
                // their own editor instances.
                dtAttach.Dispose();
                dt.Dispose();
                #endregion
            }
            else
            {
                // A failed note query shows the error in a tip and opens nothing.
                LTipSimple.Show(llBox_Title, "打开笔记失败！" + "\r\n" + msg,LTipMsg.ERROR, LTipLook.Style1);
            }
        }

        #region Text格式
        /// <summary>
        /// 文本插入
        /// </summary>
        /// <param name="str">字符串</param>
        /// <param name="iCursor">光标位置（右偏移量）</param>
        private void pInsertTbody(string str, int iCursor)
        {
            // bIsSelection stays true for the whole edit, so the selection moves below do not
            // trigger the SelectionChanged logic. It is reset at the end.
            bIsSelection = true; //不走SelectionChanged事件

            int iCur= tBox_Body.SelectionStart;
            // The inserted text replaces any selection. The caret is then placed iCursor
            // characters from where the insertion began. Example: inserting "()" with iCursor 1
            // leaves the caret between the brackets.
            tBox_Body.SelectedText = str;
            tBox_Body.SelectionStart = iCur + iCursor;
            tBox_Body.SelectionLength = 0;
            tBox_Body.Focus();

            bIsSelection = false;
        }
        /// <summary>
        /// 返回遍历查询的所有索引
        /// </summary>
        /// <param name="sSearch"></param>
        /// <param name="bCase"></param>
        /// <param name="bWhole"></param>
        /// <returns></returns>
        private List<int> pAllFindNum(string sSearch, bool bCase, bool bWhole)
        {
            bIsSelection = true; //不走SelectionChanged事件

            // The search runs on a separate control holding a copy of the text, so tBox_Body's
            // selection and caret are not moved.
            RichTextBox rtb = new RichTextBox();
            rtb.Text = tBox_Body.Text;
            int k = 0;
            int start = -1;//当前索引
            List<int> ls = new List<int>();

            RichTextBoxFinds s = RichTextBoxFinds.None;
            if (bCase) s |= RichTextBoxFinds.MatchCase;
            if (bWhole) s |= RichTextBoxFinds.WholeWord;

            // Finds the first match, then a reverse search finds the last. The loop collects each
            // match start up to the last one.
            start = rtb.Find(sSearch, 0,s);
            if (start != -1)
            {
                RichTextBoxFinds r = RichTextBoxFinds.Reverse;
                if (bCase) r |= RichTextBoxFinds.MatchCase;
                if (bWhole) r |= RichTextBoxFinds.WholeWord;
                int end = rtb.Find(sSearch, r);
                k = start;//去除重复值
                while (k <= end && k != -1)
                {
                    ls.Add(k);
                    // Each search resumes one character past the previous start, so overlapping
                    // matches count. Example: "aa" in "aaa" gives 0 and 1.
                    k = rtb.Find(sSearch, k + 1, s);
                }
            }
            bIsSelection = false;
            return ls;
        }
        /// <summary>
        /// 查找
        /// </summary>
        /// <param name="sSearchText"></param>
        /// <param name="bCase"></param>
        /// <param name="bWhole"></param>
        /// <returns></returns>
        private void pFind(string sSearchText, bool bCase, bool bWhole)
        {
            bIsSelection = true; //不走SelectionChanged事件

            RichTextBoxFinds searchOptions = RichTextBoxFinds.None;
            if (bCase)
                searchOptions |= RichTextBoxFinds.MatchCase;
            if (bWhole)
                searchOptions |= RichTextBoxFinds.WholeWord;

            // Searching starts one past the last match. A start of -1 (nothing found before)
            // becomes 0, so a failed search makes the next call begin from the top.
            int start = iSearchIndex + 1;
            if (start > tBox_Body.TextLength)
                start = 0;

            // Find selects the match in tBox_Body when found. That selection is what pReplace
            // compares against.
            iSearchIndex = tBox_Body.Find(sSearchText, start, searchOptions);

            if (iSearchIndex == -1)//未找到
            {
                // A failed search leaves no selected text, so a following pReplace finds no match.
                tBox_Body.SelectionLength = 0;
            }

            bIsSelection = false;
        }
        /// <summary>
        /// 替换
        /// </summary>
        /// <param name="sSearchText"></param>
        /// <param name="sReplaceText"></param>
        /// <param name="bCase"></param>
        /// <param name="bWhole"></param>
        private bool pReplace(string sSearchText, string sReplaceText, bool bCase, bool bWhole)
        {
            bIsSelection = true; //不走SelectionChanged事件

            // Replaces only when the current selection is the search text, which is normally the
            // selection left by pFind; case counts only with bCase, as in the search.
            bool bMatch = string.Equals(tBox_Body.SelectedText, sSearchText, bCase ? StringComparison.Ordinal : StringComparison.OrdinalIgnoreCase);
            if (bMatch)
            {
                tBox_Body.SelectedText = sReplaceText;
                // The next search starts just past the new text. Example: replacing "ab" with
                // "xyz" at index 5 moves iSearchIndex to 7, so the next search starts at 8.
                iSearchIndex += sReplaceText.Length - 1;
                //继续查找下一个
                pFind(sSearchText, bCase, bWhole);
            }

            bIsSelection = false;
            return bMatch;
        }
        #endregion
        #region Rich格式
        /// <summary>
        /// 改变当前文本加粗、倾斜、下划线、删除线的状态
        /// </summary>
        /// <param name="style">加粗、倾斜、下划线、删除线</param>
        private void pChangeFontStyle(FontStyle style)
        {
            // Only the four single styles are accepted; any other value, combined flags included,
            // throws.
            if (style != FontStyle.Bold && style != FontStyle.Italic && style != FontStyle.Underline && style != FontStyle.Strikeout)
                throw new InvalidProgramException("字体格式错误");

            RichTextBox addedRichTextBox = new RichTextBox();
            int beforeSelectionStart = tBox_Body.SelectionStart;
            int selectionLength = tBox_Body.SelectionLength;
            int selectionEnd = 0;
            Font font = tBox_Body.SelectionFont;
            // With at most one character selected, only the selection font is toggled. XOR removes
            // the style when present and OR adds it when absent. With nothing selected, this sets
            // the font for text typed next.
            if (selectionLength <= 1 && font != null)
            {
                if ((style == FontStyle.Bold && font.Bold) ||
                    (style == FontStyle.Italic && font.Italic) ||
                    (style == FontStyle.Underline && font.Underline) ||
                    (style == FontStyle.Strikeout && font.Strikeout))
                {
                    tBox_Body.SelectionFont = new Font(font, font.Style ^ style);
                }
                else
                {
                    if ((style == FontStyle.Bold && !font.Bold) ||
                        (style == FontStyle.Italic && !font.Italic) ||
                        (style == FontStyle.Underline && !font.Underline) ||
                        (style == FontStyle.Strikeout && !font.Strikeout))
                    {
                        tBox_Body.SelectionFont = new Font(font, font.Style | style);
                    }
                }
            }
            else
            {
                // A longer selection is copied as RTF into a scratch box and edited one character
                // at a time, so each character keeps its own font and size. selectionEnd is always
                // 0, so indexes are relative to the copy.
                addedRichTextBox.Rtf = tBox_Body.SelectedRtf;
                addedRichTextBox.Select(selectionLength - 1, 1);
                // The last selected character's state chooses the operation for every character.
                // When it has the style, each character's style is flipped with XOR; when it lacks
                // it, the style is added with OR.
                Font lastCharFont = (Font)addedRichTextBox.SelectionFont.Clone();

                for (int i = 0; i < selectionLength; i++)
                {
                    addedRichTextBox.Select(selectionEnd + i, 1);
                    if ((style == FontStyle.Bold && lastCharFont.Bold) ||
                    (style == FontStyle.Italic && lastCharFont.Italic) ||
                    (style == FontStyle.Underline && lastCharFont.Underline) ||
                    (style == FontStyle.Strikeout && lastCharFont.Strikeout))
                    {
                        addedRichTextBox.SelectionFont = new Font(addedRichTextBox.SelectionFont, addedRichTextBox.SelectionFont.Style ^ style);
                    }
                    else
                    {
                        if ((style == FontStyle.Bold && !lastCharFont.Bold) ||
                        (style == FontStyle.Italic && !lastCharFont.Italic) ||
                        (style == FontStyle.Underline && !lastCharFont.Underline) ||
                        (style == FontStyle.Strikeout && !lastCharFont.Strikeout))
                        {
                            addedRichTextBox.SelectionFont = new Font(addedRichTextBox.SelectionFont, addedRichTextBox.SelectionFont.Style | style);
                        }
                    }

                }
                addedRichTextBox.Select(selectionEnd, selectionLength);
                // The edited RTF replaces the selection, and the same range is then reselected.
                tBox_Body.SelectedRtf = addedRichTextBox.SelectedRtf;
                tBox_Body.Select(beforeSelectionStart, selectionLength);
            }
        }
        /// <summary>
        /// 改变当前文本的字体
        /// </summary>
        /// <param name="fontName">字体名称</param>
        private void pChangeFont(string fontName)
        {
            // Only an empty string is rejected by this check.
            if (fontName == string.Empty)
                throw new Exception("字体名称不能为空");
            RichTextBox addedRichTextBox = new RichTextBox();
            int beforeSelectionStart = tBox_Body.SelectionStart;
            int selectionLength = tBox_Body.SelectionLength;
            int selectionEnd = 0;
            Font font = tBox_Body.SelectionFont;
            if (selectionLength <= 1 && font != null)
            {
                // Keeps the size and style of the selection font and replaces only the name.
                tBox_Body.SelectionFont = new Font(fontName, font.Size, font.Style);
            }
            else
            {
                addedRichTextBox.Rtf = tBox_Body.SelectedRtf;
                // Each character is set separately, so mixed sizes and styles in the selection are
                // kept.
                for (int i = 0; i < selectionLength; i++)
                {
                    addedRichTextBox.Select(selectionEnd + i, 1);
                    addedRichTextBox.SelectionFont = new Font(fontName, addedRichTextBox.SelectionFont.Size, addedRichTextBox.SelectionFont.Style);
                }
                addedRichTextBox.Select(selectionEnd, selectionLength);
                tBox_Body.SelectedRtf = addedRichTextBox.SelectedRtf;
                tBox_Body.Select(beforeSelectionStart, selectionLength);
                tBox_Body.Focus();
            }

        }
        /// <summary>
        /// 改变当前文本的字号
        /// </summary>
        /// <param name="fontSize">字号</param>
        private void pChangeFontSize(float fontSize)
        {
            // Zero and negative sizes are rejected before any font is built.
            if (fontSize <= 0.0)
                throw new InvalidProgramException("字号不能小于等于0.0");
            RichTextBox addedRichTextBox = new RichTextBox();
            int beforeSelectionStart = tBox_Body.SelectionStart;
            int selectionLength = tBox_Body.SelectionLength;
            int selectionEnd = 0;
            Font font = tBox_Body.SelectionFont;
            if (selectionLength <= 1 && font != null)
            {
                // Keeps the font name and style and replaces only the size.
                tBox_Body.SelectionFont = new Font(font.Name, fontSize, font.Style);
            }
            else
            {
                addedRichTextBox.Rtf = tBox_Body.SelectedRtf;
                for (int i = 0; i < selectionLength; i++)
                {
                    addedRichTextBox.Select(selectionEnd + i, 1);
                    addedRichTextBox.SelectionFont = new Font(addedRichTextBox.SelectionFont.Name, fontSize, addedRichTextBox.SelectionFont.Style);
                }
                addedRichTextBox.Select(selectionEnd, selectionLength);
                tBox_Body.SelectedRtf = addedRichTextBox.SelectedRtf;
                tBox_Body.Select(beforeSelectionStart, selectionLength);
                tBox_Body.Focus();
            }
        }
        /// <summary>
        /// 改变当前文本的字号（相对增加、减少）
        /// </summary>
        /// <param name="bUpDown">增大、减小</param>
        private void pTuneFontSize(bool bUpDown)
        {
            RichTextBox addedRichTextBox = new RichTextBox();
            int beforeSelectionStart = tBox_Body.SelectionStart;
            int selectionLength = tBox_Body.SelectionLength;
            int selectionEnd = 0;
            Font font = tBox_Body.SelectionFont;
            if (selectionLength <= 1 && font != null)
            {
                if (!bUpDown)
                {
                    // With no selection or a single character, shrinking stops at 1 point,
                    // because a Font needs a positive size.
                    if (font.Size <= 1)
                        return;
                }
                // Example: a 12-point font becomes 13 when increasing and 11 when decreasing.
                tBox_Body.SelectionFont = new Font(font.Name, bUpDown ? font.Size + 1 : font.Size - 1, font.Style);
            }
            else
            {
                addedRichTextBox.Rtf = tBox_Body.SelectedRtf;
                for (int i = 0; i < selectionLength; i++)
                {
                    addedRichTextBox.Select(selectionEnd + i, 1);
                    // Every selected character moves by one point from its own size, so relative
                    // size differences are kept; a character at 1 point is not shrunk.
                    if (!bUpDown && addedRichTextBox.SelectionFont.Size <= 1)
                        continue;
                    addedRichTextBox.SelectionFont = new Font(addedRichTextBox.SelectionFont.Name, bUpDown ? addedRichTextBox.SelectionFont.Size + 1 : addedRichTextBox.SelectionFont.Size - 1, addedRichTextBox.SelectionFont.Style);
                }
                addedRichTextBox.Select(selectionEnd, selectionLength);
                tBox_Body.SelectedRtf = addedRichTextBox.SelectedRtf;
                tBox_Body.Select(beforeSelectionStart, selectionLength);
                tBox_Body.Focus();
            }
        }
        /// <summary>
        /// 富文本自定义设置菜单
        /// </summary>
        private void pRichSetting()
        {
            // The manager dialog is set up for the current eRichSettingType. 字体颜色 uses
            // FONTCOLORLIST, 字体高亮颜色 uses FONTBACKCOLORLIST, and every other value uses
            // FONTTEMPLATE and the template SQL.
            Frm_Mgr fmgr = new Frm_Mgr();
            fmgr.L_sPathDB = sPathConfig;
            fmgr.L_sPathDBP = Res_Sql_Startup.s_sql_p.Substring(2).DecodeBase64_2();
            fmgr.L_sColumns_Load = "NAME";
            fmgr.L_sColumns_Switch = "LID";
            // Template rows edit NAME, FONT, FORECOLOR and BACKCOLOR; the two color lists edit
            // only NAME and COLOR. The column choice tests 字体模板 exactly, unlike the SQL choices
            // below.
            fmgr.L_lsColumns_Add = (eRichSettingType != ERichSettingType.字体模板) ? new List<string>() { "NAME", "COLOR" } : new List<string>() { "NAME", "FONT", "FORECOLOR", "BACKCOLOR" };
            fmgr.L_sColumns_Lid = "LID";
            fmgr.L_lsColumns_Edit = (eRichSettingType != ERichSettingType.字体模板) ? new List<string>() { "NAME", "COLOR" } : new List<string>() { "NAME", "FONT", "FORECOLOR", "BACKCOLOR" };
            fmgr.L_Add += Fmgr_FontColor_L_Add;
            fmgr.L_Edit += Fmgr_FontColor_L_Edit;
            fmgr.L_SelectedChanged += Fmgr_FontColor_L_SelectedChanged;
            fmgr.L_Default += Fmgr_FontColor_L_Default;
            fmgr.L_bDefaultVisible = true;
            fmgr.L_sTitle = eRichSettingType.ToString() + "列表管理";
            fmgr.L_sSql_Load = eRichSettingType == ERichSettingType.字体颜色 ? Res_Sql.s_sql_select_fontcolor : eRichSettingType == ERichSettingType.字体高亮颜色 ? Res_Sql.s_sql_select_fontbackcolor : Res_Sql.s_sql_select_fonttemplate;
            // The [TABLE] placeholder is filled with the same table the other SQL choices use for
            // this type.
            fmgr.L_sSql_Switch = Res_Sql.s_sql_update_config_lid.Replace("[TABLE]", eRichSettingType == ERichSettingType.字体颜色 ? "FONTCOLORLIST" : eRichSettingType == ERichSettingType.字体高亮颜色 ? "FONTBACKCOLORLIST" : "FONTTEMPLATE");
            fmgr.L_sSql_Add = eRichSettingType == ERichSettingType.字体颜色 ? Res_Sql.s_sql_insert_config_fontcolor : eRichSettingType == ERichSettingType.字体高亮颜色 ? Res_Sql.s_sql_insert_config_fontbackcolor : Res_Sql.s_sql_insert_config_fonttemplate;
            fmgr.L_sSql_Edit = eRichSettingType == ERichSettingType.字体颜色 ? Res_Sql.s_sql_update_config_fontcolor : eRichSettingType == ERichSettingType.字体高亮颜色 ? Res_Sql.s_sql_update_config_fontbackcolor : Res_Sql.s_sql_update_config_fonttemplate;
            fmgr.L_sSql_Delete = eRichSettingType == ERichSettingType.字体颜色 ? Res_Sql.s_sql_delete_config_fontcolor : eRichSettingType == ERichSettingType.字体高亮颜色 ? Res_Sql.s_sql_delete_config_fontbackcolor : Res_Sql.s_sql_delete_config_fonttemplate;
            fmgr.L_sNote = "用来管理富文本的" + eRichSettingType.ToString() + "列表。";
            // The color preview control gets the same setting type, so it displays what the
            // manager lists.
            Mgr_Color mgrc = new Mgr_Color();
            mgrc.L_Type = eRichSettingType;
            fmgr.L_cViewer = mgrc;
            // Modal; add, edit, selection and default actions reach the Fmgr_FontColor_ handlers
            // attached above.
            fmgr.ShowDialog();
        }
        #endregion
        #endregion
    }
}
