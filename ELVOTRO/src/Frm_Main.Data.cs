/*
 * Creates and checks the notebook and editor databases, loads notes, categories, levels, labels,
 * configuration tables and style values into the form's fields, and builds the lists, tree and
 * dropdowns from them. Most loaders return "" on success or an error message for the caller to
 * show, and replace their fields only after a successful query. Style, system fonts and editor
 * plugins load on background threads, which pass UI work to the UI thread through Invoke or
 * pUiInvoke. Plugins are composed with MEF from DLLs registered in the editor database. The editor
 * dropdown keeps standard and rich-text notes as its first two items, with loaded plugins after
 * them. Template management and insertion and the note password flag are also handled here.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.ComponentModel.Composition.Hosting;
using System.Data;
using System.Drawing;
using System.Drawing.Text;
using System.IO;
using System.Linq;
using System.Windows.Forms;

using DrareTec;
using FENDEDOR;
using LNInterface;
using VellaRio.SQL;
using VellaRio.TEXT;

namespace ELVOTRO
{
    public partial class Frm_Main : Form
    {
        #region 建库 与 版本
        /// <summary>
        /// 新建笔记簿数据库（表见 Res_Sql.s_sql_create_*），含 LSECTION 的 Filter、TopMost 两行和“所有笔记”根类别
        /// </summary>
        private string pCreateDB()
        {
            // The create statements and default inserts get empty parameter sets; only the version
            // row is parameterized, with sVersion. Everything runs in one ExecSql call, and a
            // non-empty result is an error message.
            List<VELLATRA_SQLITE_NEW.CPara2> lcp = new List<string>
            {
                Res_Sql.s_sql_create_main, Res_Sql.s_sql_create_edit, Res_Sql.s_sql_create_lattach,
                Res_Sql.s_sql_create_mode, Res_Sql.s_sql_create_level, Res_Sql.s_sql_create_lsection,
                Res_Sql.s_sql_create_email, Res_Sql.s_sql_create_version,
                Res_Sql.s_sql_insert_lsection_default, Res_Sql.s_sql_insert_mode_root,
            }.Select(s => new VELLATRA_SQLITE_NEW.CPara2(s, new Dictionary<string, object>())).ToList();
            lcp.Add(new VELLATRA_SQLITE_NEW.CPara2(Res_Sql.s_sql_insert_version, new Dictionary<string, object> { { "VERSION", sVersion } }));
            // A returned message and a thrown exception produce the same message prefix.
            try
            {
                string s = lsql_Main.ExecSql(lcp);
                return string.IsNullOrEmpty(s) ? "" : "创建笔记簿时出错！\r\n错误信息：\r\n" + s;
            }
            catch (Exception ex)
            {
                return "创建笔记簿时出错！\r\n错误信息：\r\n" + ex.Message;
            }
        }

        /// <summary>
        /// 新建编辑器数据库 LNEditor.dll（与 LNEditorManager 共用的表）
        /// </summary>
        private string pCreateDB_Editor()
        {
            try
            {
                // The editor database gets four tables and no default rows.
                string s = lsql_Editor.ExecSql(new List<string>
                {
                    Res_Sql.s_sql_editor_create_main, Res_Sql.s_sql_editor_create_author,
                    Res_Sql.s_sql_editor_create_msg, Res_Sql.s_sql_editor_create_extend,
                });
                return string.IsNullOrEmpty(s) ? "" : "创建编辑器数据库时出错！\r\n错误信息：\r\n" + s;
            }
            catch (Exception ex)
            {
                return "创建编辑器数据库时出错！\r\n错误信息：\r\n" + ex.Message;
            }
        }

        /// <summary>
        /// 读取笔记簿的版本，低于本程序版本（无 5.5 的各列）的笔记簿不能打开
        /// </summary>
        private string pVersionCheck()
        {
            // A null or non-string stored version is treated as "" before comparing.
            object o = lsql_Main.GetValue(Res_VELLATRA.s_Sql_Check_GetVersion, out string sErr);
            if (!string.IsNullOrEmpty(sErr))
                return "读取笔记簿版本时出错！\r\n错误信息：\r\n" + sErr;
            string sV = o as string;
            if (pCompareVersion(sV ?? "", sVersion))
                return "笔记簿版本（" + sV + "）低于 " + sVersion + "，无法打开！";
            return "";
        }
        #endregion

        #region 读取数据
        private string pLoadDB()
        {
            // The query text comes from sReturn. dtMain is replaced only on success, so a failed
            // reload keeps the previous list.
            DataTable dt = lsql_Main.GetDataTable(sReturn, out string sErr);
            if (!string.IsNullOrEmpty(sErr))
                return "加载笔记时出错！\r\n错误信息：\r\n" + sErr;
            dtMain = dt;
            return "";
        }

        /// <summary>
        /// 类别：dtMode、GUID→名称 dicModeGuidName、GUID→颜色 dicMode、名称列表 lsMode（不含根类别）
        /// </summary>
        private string pLoadMode()
        {
            DataTable dt = lsql_Main.GetDataTable(Res_Sql.s_sql_select_mode, out string sErr);
            if (!string.IsNullOrEmpty(sErr))
                return "加载类别时出错！\r\n错误信息：\r\n" + sErr;
            dtMode = dt;
            dicModeGuidName = new Dictionary<string, string>();
            dicMode = new Dictionary<string, string>();
            lsMode = new List<string>();
            foreach (DataRow dr in dtMode.Rows)
            {
                // Maps are keyed by GUIDMINE, so a duplicate GUID overwrites. Categories whose
                // parent is ROOT are left out of lsMode, and lsMode can hold the same name twice.
                string sGuid = dr["GUIDMINE"].DBToString();
                dicModeGuidName[sGuid] = dr["NAME"].DBToString();
                dicMode[sGuid] = dr["COLOR"].DBToString();
                if (dr["GUIDPARENT"].DBToString() != "ROOT")
                    lsMode.Add(dr["NAME"].DBToString());
            }
            return "";
        }

        /// <summary>
        /// 级别：dtLevel、名称→颜色 dicLevel、名称列表 lsLevel
        /// </summary>
        private string pLoadLevel()
        {
            DataTable dt = lsql_Main.GetDataTable(Res_Sql.s_sql_select_level, out string sErr);
            if (!string.IsNullOrEmpty(sErr))
                return "加载级别时出错！\r\n错误信息：\r\n" + sErr;
            dtLevel = dt;
            dicLevel = new Dictionary<string, string>();
            lsLevel = new List<string>();
            foreach (DataRow dr in dtLevel.Rows)
            {
                // The NOTE column supplies the level's color. A repeated name overwrites its color
                // in dicLevel but appears twice in lsLevel.
                dicLevel[dr["NAME"].DBToString()] = dr["NOTE"].DBToString();
                lsLevel.Add(dr["NAME"].DBToString());
            }
            return "";
        }

        /// <summary>
        /// 级别下拉框；bClearText 为 false 时保留当前文字
        /// </summary>
        private void pLoadModeLevel(bool bClearText)
        {
            // The text is saved and restored so refilling the items does not lose the current
            // level unless bClearText asks for that.
            string sText = cBox_Level.Text;
            cBox_Level.Items.Clear();
            cBox_Level.Items.AddRange(lsLevel.ToArray());
            cBox_Level.Text = bClearText ? "" : sText;
        }

        private void pLoadLabel()
        {
            DataTable dt = lsql_Main.GetDataTable(Res_Sql.s_sql_select_label, out string sErr);
            // Errors are ignored here, and lsLabel keeps its previous value.
            if (string.IsNullOrEmpty(sErr))
                lsLabel = dt.Rows.Cast<DataRow>().Select(dr => dr["LABEL"].DBToString()).ToList();
        }

        private string pCheckEmailBind()
        {
            DataTable dt = lsql_Main.GetDataTable(Res_Sql.s_sql_get_email_msg, out string sErr);
            if (!string.IsNullOrEmpty(sErr))
                return "读取邮箱信息时出错！\r\n错误信息：\r\n" + sErr;
            // Any row counts as a bound mailbox, and the first row's USER is shown.
            bEmailIsBind = dt.Rows.Count > 0;
            当前绑定ToolStripMenuItem.Text = "当前绑定：" + (bEmailIsBind ? dt.Rows[0]["USER"].DBToString() : "无");
            return "";
        }

        private string pLoadConfig_FontColor()
        {
            String sResult = "";
            // The table is assigned before the error check, so dtFontColor holds whatever
            // GetDataTable returned even when an error is reported.
            this.dtFontColor = this.lsql_Config.GetDataTable(Res_Sql.s_sql_select_fontcolor, out sResult);
            if (!String.IsNullOrEmpty(sResult)) {
                return "加载字体颜色时出错！\r\n错误信息：\r\n" + sResult;
            } else return String.Empty;
        }

        private string pLoadConfig_FontBackColor()
        {
            String sResult = "";
            this.dtFontBackColor = this.lsql_Config.GetDataTable(Res_Sql.s_sql_select_fontbackcolor, out sResult);
            if (!String.IsNullOrEmpty(sResult)) {
                return "加载高亮颜色时出错！\r\n错误信息：\r\n" + sResult;
            } else return String.Empty;
        }

        private string pLoadConfig_Link()
        {
            String sResult = "";
            this.dtLink = this.lsql_Config.GetDataTable(Res_Sql.s_sql_select_link, out sResult);
            if (!String.IsNullOrEmpty(sResult)) {
                return "加载启动器时出错！\r\n错误信息：\r\n" + sResult;
            } else return String.Empty;
        }

        /// <summary>
        /// 样式：缩进值 InOutDent（“缩进|反缩进”）、类别与级别颜色位置、自动保存间隔、列表每页项数。
        /// 在启动画面的后台线程上运行，列表的每页项数交给界面线程设置
        /// </summary>
        private void pLoadStyle()
        {
            // Unknown keys are ignored. For example, InOutDent "4|2" sets indent 4 and outdent 2;
            // anything but exactly two integers keeps both old values.
            foreach (DataRow dr in dtStyle.Rows)
            {
                string sValue = dr["LVALUE"].DBToString();
                switch (dr["LKEY"].DBToString())
                {
                    case "InOutDent":
                        string[] ss = sValue.Split('|');
                        if (ss.Length == 2 && int.TryParse(ss[0], out int i0) && int.TryParse(ss[1], out int i1))
                        {
                            iIndent = i0;
                            iOutdent = i1;
                        }
                        break;
                    // TryParse writes 0 when parsing fails. For the locations, 0 turns the color
                    // off in pShowTitle; for the interval, 0 means auto-save has no frequency yet.
                    case "ModeLocation": int.TryParse(sValue, out iModeLocation); break;
                    case "LevelLocation": int.TryParse(sValue, out iLevelLocation); break;
                    case "AutoSaveInterval": int.TryParse(sValue, out iAutoSaveInterval); break;
                    // Page sizes are taken only when positive; otherwise the current values stay.
                    case "PageSizeTitle": if (int.TryParse(sValue, out int iT) && iT > 0) iPageSize_Title = iT; break;
                    case "PageSizeAttach": if (int.TryParse(sValue, out int iA) && iA > 0) iPageSize_Attach = iA; break;
                }
            }
            // Invoke blocks this background thread until the UI thread has applied the page sizes
            // to both lists.
            Invoke(new Action(() =>
            {
                llBox_Title.L_PageSize = iPageSize_Title;
                llBox_Attach.L_PageSize = iPageSize_Attach;
            }));
        }

        /// <summary>
        /// 模板下拉框；bReload 为 true 时先从配置库重新读取模板
        /// </summary>
        private string pLoadTemplate(bool bReload)
        {
            // If the reload fails, the error is returned and the dropdown keeps its old items.
            if (bReload)
            {
                string s = pLoadConfig_Template();
                if (!string.IsNullOrEmpty(s))
                    return s;
            }
            tCbox_Template.Items.Clear();
            // Dropdown indices line up with dtTemplate row indices, and tBtn_Insert_Click relies
            // on this.
            foreach (DataRow dr in dtTemplate.Rows)
                tCbox_Template.Items.Add(dr["NAME"].DBToString());
            return "";
        }
        #endregion

        #region 界面
        /// <summary>
        /// 笔记列表：选中类别（及其子类别）下的笔记，标出置顶的；类别颜色作标题色、级别颜色作左侧色（按颜色位置设置）
        /// </summary>
        private void pShowTitle()
        {
            // lsGuids stays null when nothing or a top-level node is selected, which shows all
            // notes. Otherwise it collects the selected node's Name and all its descendants.
            List<string> lsGuids = null;
            TreeNode tnSelect = treeView_Mode.SelectedNode;
            if (tnSelect != null && tnSelect.Parent != null)
            {
                lsGuids = new List<string>();
                Action<TreeNode> fAdd = null;
                // fAdd is declared null first so the lambda can call itself for each child node.
                fAdd = tn => { lsGuids.Add(tn.Name); foreach (TreeNode c in tn.Nodes) fAdd(c); };
                fAdd(tnSelect);
            }
            List<L_ListBoxItem> lsItems = new List<L_ListBoxItem>();
            foreach (DataRow dr in dtMain.Rows)
            {
                string sGuid = dr["GUID"].DBToString();
                string sMode = dr["MODE"].DBToString();
                string sLevel = dr["LEVEL"].DBToString();
                // Notes whose MODE is outside the selected subtree are skipped.
                if (lsGuids != null && !lsGuids.Contains(sMode))
                    continue;
                // An unknown category GUID is shown in the tooltip as the raw GUID.
                string sTip = "  标题：" + dr["TITLE"].DBToString()
                    + "\r\n  类别：" + (dicModeGuidName.ContainsKey(sMode) ? dicModeGuidName[sMode] : sMode)
                    + "\r\n  级别：" + sLevel
                    + "\r\n  标签：" + dr["LABEL"].DBToString()
                    + "\r\n  修改：" + dr["EDIT"].DBToString()
                    + (dr["TYPE"].DBToString() == "1" ? "\r\n  已加密" : "");
                // A color is passed only when its location setting is nonzero and a color exists
                // for the key; otherwise "" is passed.
                lsItems.Add(new L_ListBoxItem(sGuid, dr["TITLE"].DBToString(), dr["EDIT"].DBToString(),
                    iLevelLocation != 0 && dicLevel.ContainsKey(sLevel) ? dicLevel[sLevel] : "",
                    iModeLocation != 0 && dicMode.ContainsKey(sMode) ? dicMode[sMode] : "",
                    sTip, lsTopMost.Contains(sGuid)));
            }
            llBox_Title.L_AllItems = lsItems;
        }

        /// <summary>
        /// 类别树（根节点的父节点为 ROOT），重建后仍选中原来的类别
        /// </summary>
        private void pLoadModeTree()
        {
            // The current category GUID is saved before the tree is cleared. If it is no longer
            // found, the first top node is selected; an empty tree selects nothing.
            string sSelect = sModeMineGuid;
            treeView_Mode.BeginUpdate();
            treeView_Mode.Nodes.Clear();
            // Building starts from categories whose parent is "ROOT".
            pCreateTree(treeView_Mode, dtMode, "ROOT", null);
            treeView_Mode.ExpandAll();
            treeView_Mode.EndUpdate();
            TreeNode tn = pFindNode(sSelect);
            if (tn == null && treeView_Mode.Nodes.Count > 0)
                tn = treeView_Mode.Nodes[0];
            treeView_Mode.SelectedNode = tn;
        }

        /// <summary>
        /// 清空正文区（标题、正文、附件、标签、摘要、级别、加密状态），正文框放回正文区
        /// </summary>
        private void pClear()
        {
            // Resets to the standard editor. If a plugin replaced the body box in panel_Body, the
            // panel is emptied and tBox_Body is docked back.
            iEditorIndex = 0;
            tcbox_Editor.SelectedIndex = 0;
            panel_RichBar.Visible = false;
            if (!panel_Body.Controls.Contains(tBox_Body))
            {
                panel_Body.Controls.Clear();
                tBox_Body.Dock = DockStyle.Fill;
                tBox_Body.Visible = true;
                panel_Body.Controls.Add(tBox_Body);
            }
            panel_Body.BorderStyle = BorderStyle.FixedSingle;
            // ReadOnly follows the edit flag, so clearing during editing leaves the fields
            // editable.
            tBox_Title.ReadOnly = tBox_Body.ReadOnly = !toolBtn_Save.Enabled;
            tBox_Title.Text = "";
            tBox_Body.Clear();
            tlbl_State_Msg.Text = "";
            tlbl_State_Msg2.Text = "";
            llBox_Attach.L_AllItems = new List<L_ListBoxItem>();
            lsCAE.Clear();
            dtAttach = new DataTable();
            sNoteLabel = sNoteSummary = sBodyPsw = sPswTip = "";
            // A cleared or new note defaults to the currently selected category.
            sNoteModeGuid = sModeMineGuid;
            ttbox_Mode.Text = "无";
            cBox_Level.Text = "";
            加密笔记ToolStripMenuItem.Checked = false;
            bSwitchFolderAttach = false;
            bPswSucceed = false;
        }

        /// <summary>
        /// 进入编辑状态（toolBtn_Save.Enabled 即编辑标志）
        /// </summary>
        private void pEnabled()
        {
            pSetEditMode(true);
        }

        /// <summary>
        /// 回到查看状态
        /// </summary>
        private void pReturn()
        {
            pSetEditMode(false);
            // pReturn also stops the auto-save timer and clears its label; pEnabled does not start
            // the timer.
            timer2.Stop();
            tLbl_AutoSave.Text = "";
        }

        private void pSetEditMode(bool bEdit)
        {
            // toolBtn_Save.Enabled is the edit flag the rest of the form reads. Add and refresh
            // are its inverse, so only one set of buttons is active.
            toolBtn_Save.Enabled = toolBtn_Clear.Enabled = bEdit;
            toolBtn_Add.Enabled = toolBtn_Refresh.Enabled = !bEdit;
            tBox_Title.ReadOnly = tBox_Body.ReadOnly = !bEdit;
            tcbox_Editor.Enabled = cBox_Level.Enabled = ttbox_Mode.Enabled = tbtn_Label.Enabled = tbtn_Summary.Enabled = bEdit;
            if (!bEdit)
                panel_RichBar.Visible = false;
        }

        private void pLoadRich_FontTemplate()
        {
            // Skipped until the font templates have been loaded.
            if (dtFontTemplate == null) return;
            bIsSelection = true;
            lsFT_Font.Clear();
            lsFT_ForeColor.Clear();
            lsFT_BackColor.Clear();
            cbBox_TextStyle.Items.Clear();
            // The minimum is the box's own font height plus 2, and each name is measured in its
            // own template font. If the box font gives 19 and one template measures 24, ItemHeight
            // becomes 24.
            int iHeight = cbBox_TextStyle.Font.Height + 2;
            foreach (DataRow dr in dtFontTemplate.Rows)
            {
                // Values are parsed with the invariant-culture converters fc and cc. The three
                // lists and the dropdown are filled in the same order, so index i means the same
                // template in each; a malformed value throws.
                lsFT_Font.Add((Font)fc.ConvertFromInvariantString(dr["FONT"].DBToString()));
                lsFT_ForeColor.Add((Color)cc.ConvertFromInvariantString(dr["FORECOLOR"].DBToString()));
                lsFT_BackColor.Add((Color)cc.ConvertFromInvariantString(dr["BACKCOLOR"].DBToString()));
                cbBox_TextStyle.Items.Add(dr["NAME"].DBToString());
                iHeight = Math.Max(iHeight, TextRenderer.MeasureText(dr["NAME"].DBToString(), lsFT_Font[lsFT_Font.Count - 1]).Height);
            }
            // 下拉列表按 ItemHeight × 项数定高：取最高一项的高度，各模板才都显示得出
            cbBox_TextStyle.ItemHeight = iHeight;
            bIsSelection = false;
        }

        private void pLoadRich_FontFC()
        {
            pLoadColorList(dtFontColor, lsFCL_Color, cbBox_TextColor);
        }

        private void pLoadRich_FontBC()
        {
            pLoadColorList(dtFontBackColor, lsFBCL_Color, cbBox_TextBackcolor);
        }

        private void pLoadColorList(DataTable dt, List<Color> lsColor, ComboBox cbBox)
        {
            // Shared by foreground and highlight colors. Each color's list index matches its
            // dropdown index.
            if (dt == null) return;
            bIsSelection = true;
            lsColor.Clear();
            cbBox.Items.Clear();
            foreach (DataRow dr in dt.Rows)
            {
                lsColor.Add((Color)cc.ConvertFromInvariantString(dr["COLOR"].DBToString()));
                cbBox.Items.Add(dr["NAME"].DBToString());
            }
            bIsSelection = false;
        }

        private string pShowDetaiWhereGuid(string sGuid)
        {
            // Single quotes are doubled before the GUID is put into the SQL text, and null becomes
            // "". On error, the raw message is returned without a prefix; an empty result stores
            // dtGuid but shows nothing.
            DataTable dt = lsql_Main.GetDataTable(Res_Sql.s_sql_select_main_where_guid.Replace("[GUID]", (sGuid ?? "").Replace("'", "''")), out string sErr);
            if (!string.IsNullOrEmpty(sErr))
                return sErr;
            dtGuid = dt;
            if (dtGuid.Rows.Count > 0)
                pShowDetail(dtGuid, 0);
            return "";
        }
        #endregion

        #region 系统字体
        private void pLoadSysFont()
        {
            // The collection is disposed once the family names are copied out.
            using (InstalledFontCollection ifc = new InstalledFontCollection())
                lsSYS_Font_Name = ifc.Families.Select(f => f.Name).ToList();
        }

        private void pLoadSysFontListToCbBox()
        {
            bIsSelection = true;
            cbBox_Font.BeginUpdate();
            cbBox_Font.Items.Clear();
            cbBox_Font.Items.AddRange(lsSYS_Font_Name.ToArray());
            cbBox_Font.EndUpdate();
            bIsSelection = false;
        }

        /// <summary>
        /// 后台线程：读取系统字体，再交给界面线程填入字体下拉框
        /// </summary>
        private void pBkLoadSysFont()
        {
            pLoadSysFont();
            // Font enumeration runs off the UI thread; only filling the dropdown is marshaled.
            pUiInvoke(pLoadSysFontListToCbBox);
        }

        /// <summary>
        /// 在界面线程上执行；窗体已关闭时放弃
        /// </summary>
        private void pUiInvoke(Action a)
        {
            try
            {
                // BeginInvoke does not wait. The call is skipped for a disposed form or one with
                // no handle, and an InvalidOperationException from a handle lost between the check
                // and the call is swallowed.
                if (!IsDisposed && IsHandleCreated)
                    BeginInvoke(a);
            }
            catch (InvalidOperationException) { }
        }
        #endregion

        #region 编辑器插件
        /// <summary>
        /// 后台线程：用 MEF 组合 LNEditor.dll 中登记的插件（root\Editor\FOLDER\DLLNAME），完成后再刷新编辑器列表
        /// </summary>
        private void pBkLoadEditor()
        {
            // Each registered DLL is added only if it exists. One that fails to load is skipped so
            // the rest still load, and a query error leaves the catalog empty.
            AggregateCatalog catalog = new AggregateCatalog();
            DataTable dt = lsql_Editor.GetDataTable(Res_Sql.s_sql_editor_select_main, out string sErr);
            if (string.IsNullOrEmpty(sErr))
            {
                foreach (DataRow dr in dt.Rows)
                {
                    string sDll = Path.Combine(sPathRoot, "Editor", dr["FOLDER"].DBToString(), dr["DLLNAME"].DBToString());
                    try
                    {
                        if (File.Exists(sDll))
                            catalog.Catalogs.Add(new AssemblyCatalog(sDll));
                    }
                    catch (Exception) { }
                }
            }
            try
            {
                // Composition fills the form's imports, including Editors. If it fails, Editors
                // becomes an empty list so later code sees no plugins.
                new CompositionContainer(catalog).ComposeParts(this);
            }
            catch (Exception)
            {
                Editors = new List<Lazy<IEditor, IModuleAttribute>>();
            }
            // The flag is set on the UI thread just before the editor list is refreshed.
            pUiInvoke(() => { bTCBoxSecondUpdated = true; pLoadAllEditors(); });
        }

        /// <summary>
        /// 编辑器：全部已安装的（lsAllEditor*，dicEditorsFolderName），已加载的（dtEditors，lsEditors*），
        /// 编辑类型下拉框为 标准笔记、富文本笔记，再是各已加载的插件
        /// </summary>
        private void pLoadAllEditors()
        {
            DataTable dt = lsql_Editor.GetDataTable(Res_Sql.s_sql_editor_select_main, out string sErr);
            if (!string.IsNullOrEmpty(sErr))
                return;
            // Loaded plugins are matched to rows by Metadata.ModuleName against NAME. A registered
            // editor whose DLL did not load appears in the all-editor lists but not in the
            // dropdown.
            List<string> lsLoaded = Editors == null ? new List<string>() : Editors.Select(it => it.Metadata.ModuleName).ToList();
            lsAllEditorModuleName = new List<string>();
            lsAllEditorShowName = new List<string>();
            lsEditorsModulelName = new List<string>();
            lsEditorsShowName = new List<string>();
            dicEditorsFolderName = new Dictionary<string, string>();
            // Clone copies only the schema; ImportRow then adds the rows of loaded plugins.
            DataTable dtLoaded = dt.Clone();
            foreach (DataRow dr in dt.Rows)
            {
                string sName = dr["NAME"].DBToString();
                lsAllEditorModuleName.Add(sName);
                lsAllEditorShowName.Add(dr["SHOWNAME"].DBToString());
                dicEditorsFolderName[sName] = dr["FOLDER"].DBToString();
                if (lsLoaded.Contains(sName))
                {
                    lsEditorsModulelName.Add(sName);
                    lsEditorsShowName.Add(dr["SHOWNAME"].DBToString());
                    dtLoaded.ImportRow(dr);
                }
            }
            dtEditors = dtLoaded;
            // The rebuild is skipped when the items after the first two already match, which
            // leaves the selection and events untouched.
            if (tcbox_Editor.Items.Count == lsEditorsShowName.Count + 2
                && tcbox_Editor.Items.Cast<object>().Skip(2).Select(o => o.ToString()).SequenceEqual(lsEditorsShowName))
                return;
            // The handler is detached while the items are replaced, so refilling and restoring the
            // selection do not switch editors. The old index is kept if still valid; otherwise the
            // standard editor is selected.
            tcbox_Editor.SelectedIndexChanged -= tcbox_Editor_SelectedIndexChanged;
            int iIndex = tcbox_Editor.SelectedIndex;
            while (tcbox_Editor.Items.Count > 2)
                tcbox_Editor.Items.RemoveAt(2);
            tcbox_Editor.Items.AddRange(lsEditorsShowName.ToArray());
            tcbox_Editor.SelectedIndex = iIndex < tcbox_Editor.Items.Count ? iIndex : 0;
            tcbox_Editor.SelectedIndexChanged += tcbox_Editor_SelectedIndexChanged;
        }

        /// <summary>
        /// 交给插件的上下文
        /// </summary>
        private void pCreateLNContext(string sModuleName)
        {
            // EditorRootPath uses the module's folder, or just the Editor folder when the module
            // is unknown, with "/" appended. The plugin gets the auto-save timer and status labels
            // directly, and the body panel size as a Point.
            lNContext = new LNContext
            {
                LNRootPath = sPathRoot,
                EditorRootPath = Path.Combine(sPathRoot, "Editor", dicEditorsFolderName.ContainsKey(sModuleName) ? dicEditorsFolderName[sModuleName] : "") + "/",
                AutoSaveEnabled = 开启ToolStripMenuItem.Checked,
                AutoSaveTimer = timer2,
                AutoSaveStateText = tLbl_AutoSave,
                LNEditor = new Point(panel_Body.Width, panel_Body.Height),
                StateMsg = tlbl_State_Msg,
                StateMsg2 = tlbl_State_Msg2,
                LNExtend = new Dictionary<string, object>(),
            };
        }
        #endregion
        #region 模板 与 加密
        /// <summary>
        /// 模板管理：配置库 TEMPLATE 表（名称、内容），在 Frm_Mgr 中增删改和调整顺序，新增、修改用 Frm_Template
        /// </summary>
        private void 设置模板ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Frm_Mgr is driven entirely by SQL texts and column names. Templates are reloaded
            // after it closes, whether or not anything changed.
            Frm_Mgr frm = new Frm_Mgr();
            frm.L_sPathDB = sPathConfig;
            frm.L_sPathDBP = L_Func.DecodeBase64_2(Res_Sql_Startup.s_sql_p.Substring(2));
            frm.L_sTitle = "模板管理";
            frm.L_sSql_Load = Res_Sql.s_sql_select_template;
            frm.L_sColumns_Load = "NAME";
            frm.L_sSql_Switch = Res_Sql.s_sql_update_config_lid.Replace("[TABLE]", "TEMPLATE");
            frm.L_sColumns_Switch = "LID";
            frm.L_sSql_Add = Res_Sql.s_sql_insert_config_template;
            frm.L_lsColumns_Add = new List<string>() { "NAME", "BODY" };
            frm.L_sColumns_Lid = "LID";
            frm.L_sSql_Edit = Res_Sql.s_sql_update_config_template;
            frm.L_lsColumns_Edit = new List<string>() { "NAME", "BODY" };
            frm.L_sSql_Delete = Res_Sql.s_sql_delete_config_template;
            frm.L_sNote = "管理正文模板：编辑笔记时在工具栏选择模板，点击“插入模板”插入到正文的光标处。";
            frm.L_bDefaultVisible = false;
            frm.L_cViewer = new TextBox() { Multiline = true, ReadOnly = true, ScrollBars = ScrollBars.Vertical };
            frm.L_Add += (f, ea) => pEditTemplate(f, ea, true);
            frm.L_Edit += (f, ea) => pEditTemplate(f, ea, false);
            // The viewer shows the selected template's body, and is cleared when ShowClear is
            // false.
            frm.L_SelectedChanged += (f, ea) => ea.Viewer.Text = ea.ShowClear ? (string)ea.Context["BODY"] : "";
            frm.ShowDialog();
            string sMsg = pLoadTemplate(true);
            if (!string.IsNullOrEmpty(sMsg))
                MessageBox.Show(sMsg, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        private void pEditTemplate(Frm_Mgr sender, L_EventArgs e, bool bAdd)
        {
            Frm_Template frm = new Frm_Template();
            // The repetition list is passed for the duplicate-name check. When editing, GUID is
            // added so L_pSave updates the matching row.
            frm.L_lsNames = (List<string>)e.Context["repetition"];
            if (!bAdd)
            {
                frm.L_sName = (string)e.Context["NAME"];
                frm.L_sBody = (string)e.Context["BODY"];
            }
            if (frm.ShowDialog() == DialogResult.OK)
            {
                Dictionary<string, object> dic = new Dictionary<string, object>() { { "NAME", frm.L_sName }, { "BODY", frm.L_sBody } };
                if (!bAdd)
                    dic.Add("GUID", (string)e.Context["GUID"]);
                sender.L_pSave(bAdd, dic);
            }
        }

        /// <summary>
        /// 插入模板：选中的模板展开后插入正文光标处，光标停在 [CURSOR] 处（无则在插入的文字之后）
        /// </summary>
        private void tBtn_Insert_Click(object sender, EventArgs e)
        {
            // Insert works only in edit mode with a default editor, and the tip names whichever
            // condition failed.
            if (!toolBtn_Save.Enabled || tcbox_Editor.SelectedIndex > 1)
            {
                LTipSimple.Show(panel_Body, toolBtn_Save.Enabled ? "不支持非默认编辑器！" : "当前处于查看模式    \r\n功能不可用", LTipMsg.Msg, LTipLook.Common);
                return;
            }
            if (tCbox_Template.SelectedIndex < 0)
                return;
            // The selected index reads the same row in dtTemplate because pLoadTemplate fills the
            // dropdown in row order.
            string sBody = dtTemplate.Rows[tCbox_Template.SelectedIndex]["BODY"].DBToString();
            // Only the first [CURSOR] counts. The caret offset applies RString and the LF
            // conversion to the text before the marker, just as for the whole body: a prefix
            // "Hi\r\n" gives offset 3.
            int iCursor = sBody.IndexOf("[CURSOR]");
            // 正文框里换行只占一个字符
            string sText = sBody.RString().Replace("\r\n", "\n");
            pInsertTbody(sText, iCursor < 0 ? sText.Length : sBody.Substring(0, iCursor).RString().Replace("\r\n", "\n").Length);
        }

        /// <summary>
        /// 加密笔记：未加密时设置密码和密码提示（MD5(密码 + "LesX2") 与提示随笔记保存），已加密时取消加密
        /// </summary>
        private void 加密笔记ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (加密笔记ToolStripMenuItem.Checked)
            {
                // Unchecking clears the stored hash and tip in memory at once.
                加密笔记ToolStripMenuItem.Checked = false;
                sBodyPsw = sPswTip = "";
                return;
            }
            Frm_Psw frm = new Frm_Psw();
            frm.L_ShowTip = true;
            frm.L_NoteVisible = true;
            if (frm.ShowDialog() == DialogResult.OK)
            {
                // Only the salted MD5 hash is kept, never the password itself. Cancelling the
                // dialog leaves the note unencrypted.
                sBodyPsw = VELLATRA_PSW.EncryptMD5(frm.L_Psw + "LesX2");
                sPswTip = frm.L_PswNote;
                加密笔记ToolStripMenuItem.Checked = true;
            }
        }
        #endregion
    }
}
