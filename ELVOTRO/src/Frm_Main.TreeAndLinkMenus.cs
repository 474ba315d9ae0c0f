using System;
using System.Linq;
using System.Windows.Forms;
using LNInterface;
using VellaRio.SQL;

namespace ELVOTRO
{
    public partial class Frm_Main
    {
        /// <summary>
        /// Edits the name, note and colour of the selected category, then reloads categories and
        /// the tree. Nothing changes when the dialog is not confirmed.
        /// </summary>
        private void cmTreeMode_Edit_Click(object sender, EventArgs e)
        {
            System.Collections.Generic.List<string> tAllNames = new System.Collections.Generic.List<string>();
            //获得已存在的所有同级类别名称
            TreeNode tTreeNode = treeView_Mode.SelectedNode.Parent;
            if (tTreeNode.Nodes.Count > 0)
            {
                foreach (TreeNode tNode in tTreeNode.Nodes)
                {
                    // The node's own name is left out, so the dialog sees only its siblings' names
                    // and keeping the current name is not counted against it.
                    if(tNode.Name != treeView_Mode.SelectedNode.Name)
                    {
                        tAllNames.Add(dicModeGuidName[tNode.Name]);
                    }
                }
            }
            Frm_ModeLevelAdd tFrm = new Frm_ModeLevelAdd();
            tFrm.L_bIsMode = true;
            tFrm.L_lsAllNames = tAllNames;
            tFrm.L_sName = dicModeGuidName[sModeMineGuid];
            tFrm.L_sNote = treeView_Mode.SelectedNode.ToolTipText;
            tFrm.L_sColor = cc.ConvertToInvariantString(treeView_Mode.SelectedNode.ForeColor);
            if (tFrm.ShowDialog() == DialogResult.OK)
            {
                VellaRio.SQL.VELLATRA_SQLITE_NEW.CPara2 tPara = new VellaRio.SQL.VELLATRA_SQLITE_NEW.CPara2(
                    Res_Sql.s_sql_update_mode, new System.Collections.Generic.Dictionary<string, object>()
                    {
                        { "NAME",tFrm.L_sName },
                        { "COLOR",tFrm.L_sColor },
                        { "NOTE",tFrm.L_sNote },
                        { "GUIDMINE",sModeMineGuid }
                    });
                // ExecSql returns an empty string on success, otherwise the error text, which
                // decides the branch below.
                string tMsg = lsql_Main.ExecSql(tPara);
                if (string.IsNullOrEmpty(tMsg))
                {
                    DrareTec.LTipSimple.Show(treeView_Mode, "修改成功！");
                    tMsg = pLoadMode(); //读取类别
                    if (!string.IsNullOrEmpty(tMsg))
                    {
                        MessageBox.Show("加载类别时出错！\r\n" + tMsg, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    else
                    {
                        pLoadModeLevel(false);
                        pLoadModeTree();
                        // Rebuilding the tree replaces the node objects, so the edited category is
                        // looked up again by guid. If it is not found, the selection is left as
                        // the rebuild set it.
                        TreeNode tFind = pFindNode(sModeMineGuid);
                        if (tFind != null)
                            treeView_Mode.SelectedNode = tFind;
                    }
                }
                else
                {
                    MessageBox.Show("修改类别时出错！\r\n" + tMsg, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        private void cmTreeMode_Del_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show(
                "确定删除类别“" + dicModeGuidName[sModeMineGuid] +
                "”吗？\r\n注：\r\n删除类别并不会删除对应的笔记。\r\n删除后可在“所有笔记”下查看类别为“" + dicModeGuidName[sModeMineGuid] + "”的笔记。",
                "警告"
                , MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
            {
                // The parent is taken before the tree is rebuilt, because the selected node is the
                // one being deleted.
                TreeNode tSelect = treeView_Mode.SelectedNode.Parent;

                // Both statements go to the database in one ExecSql call. Notes that point at this
                // category's guid are first given its name as their category, and only then is the
                // category row deleted. Reversing the order would drop the guid before the notes
                // were moved off it.
                System.Collections.Generic.List<VellaRio.SQL.VELLATRA_SQLITE_NEW.CPara2> tPara
                    = new System.Collections.Generic.List<VellaRio.SQL.VELLATRA_SQLITE_NEW.CPara2>()
                {
                    new VellaRio.SQL.VELLATRA_SQLITE_NEW.CPara2(
                    Res_Sql.s_sql_update_main_mode_where_mode, new System.Collections.Generic.Dictionary<string, object>()
                    {
                        { "MODENEW",dicModeGuidName[sModeMineGuid] },
                        { "MODEOLD",sModeMineGuid }
                    }),
                    new VellaRio.SQL.VELLATRA_SQLITE_NEW.CPara2(
                    Res_Sql.s_sql_delete_mode, new System.Collections.Generic.Dictionary<string, object>()
                    {
                        { "GUIDMINE",sModeMineGuid }
                    })
                };
                string tMsg = lsql_Main.ExecSql(tPara);
                if (string.IsNullOrEmpty(tMsg))
                {
                    DrareTec.LTipSimple.Show(treeView_Mode, "删除成功！");
                    tMsg = pLoadMode(); //读取类别
                    if (!string.IsNullOrEmpty(tMsg))
                    {
                        MessageBox.Show("加载类别时出错！\r\n" + tMsg, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    else
                    {
                        pLoadModeLevel(false);
                        pLoadModeTree();//重新加载树
                        treeView_Mode.SelectedNode = tSelect;
                    }
                }
                else
                {
                    MessageBox.Show("删除类别时出错！\r\n" + tMsg, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        /// <summary>
        /// Reorders the direct children of the selected category. The order the dialog returns in
        /// L_Guids becomes the stored AUTO order.
        /// </summary>
        private void cmTreeMode_Sort_Click(object sender, EventArgs e)
        {
            TreeNode tReselect = treeView_Mode.SelectedNode;
            System.Collections.Generic.Dictionary<string, string> tDicNameGuid = new System.Collections.Generic.Dictionary<string, string>();
            TreeNode tCheckMy = treeView_Mode.SelectedNode;
            if (tCheckMy.Nodes.Count > 0)
            {
                foreach (TreeNode item in tCheckMy.Nodes)
                {
                    // Keyed by display name, so two children with the same name would make Add
                    // throw on the duplicate key.
                    tDicNameGuid.Add(dicModeGuidName[item.Name], item.Name);
                }
            }

            Frm_ModeSort tFrm = new Frm_ModeSort();
            tFrm.L_dicNameGuid = tDicNameGuid;
            if (tFrm.ShowDialog() == DialogResult.OK)
            {
                System.Collections.Generic.List<VellaRio.SQL.VELLATRA_SQLITE_NEW.CPara2> tPara = new System.Collections.Generic.List<VellaRio.SQL.VELLATRA_SQLITE_NEW.CPara2>();
                int tIndex = 0;
                foreach (string item in tFrm.L_Guids)
                {
                    tPara.Add(new VellaRio.SQL.VELLATRA_SQLITE_NEW.CPara2(
                        Res_Sql.s_sql_update_mode_auto, new System.Collections.Generic.Dictionary<string, object>()
                        {
                            { "AUTO",DateTime.Now.Ticks + tIndex++},
                            { "GUIDMINE",item }
                        }));
                }
                string tMsg = lsql_Main.ExecSql(tPara);

                if (string.IsNullOrEmpty(tMsg))
                {
                    DrareTec.LTipSimple.Show(treeView_Mode, "调整成功！");
                    tMsg = pLoadMode(); //读取类别
                    if (!string.IsNullOrEmpty(tMsg))
                    {
                        MessageBox.Show("加载类别时出错！\r\n" + tMsg, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    else
                    {
                        pLoadModeTree();
                        treeView_Mode.SelectedNode = tReselect;
                    }
                }
                else
                {
                    MessageBox.Show("调整类别时出错！\r\n" + tMsg, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        /// <summary>
        /// The move dialog receives the whole category table and the current and parent guids. The
        /// chosen target guid becomes the new parent.
        /// </summary>
        private void cmTreeMode_Move_Click(object sender, EventArgs e)
        {
            Frm_ModeMove tFrm = new Frm_ModeMove();
            tFrm.L_DtMode = dtMode;
            tFrm.L_MoveGuid = sModeMineGuid;
            tFrm.L_MoveParentGuid = sModeParentGuid;
            if (tFrm.ShowDialog() == DialogResult.OK)
            {
                string tSelectGuid = tFrm.L_SelectGuid;
                VellaRio.SQL.VELLATRA_SQLITE_NEW.CPara2 tPara = new VellaRio.SQL.VELLATRA_SQLITE_NEW.CPara2(
                    Res_Sql.s_sql_update_mode_parent, new System.Collections.Generic.Dictionary<string, object>()
                    {
                        { "GUIDPARENT",tSelectGuid},
                        { "GUIDMINE",sModeMineGuid }
                    });
                string tMsg = lsql_Main.ExecSql(tPara);
                if (string.IsNullOrEmpty(tMsg))
                {
                    DrareTec.LTipSimple.Show(treeView_Mode, "移动成功！");
                    tMsg = pLoadMode(); //读取类别
                    if (!string.IsNullOrEmpty(tMsg))
                    {
                        MessageBox.Show("加载类别时出错！\r\n" + tMsg, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    else
                    {
                        pLoadModeTree();
                        // Same reselection by guid after the move, since the rebuilt tree holds
                        // new nodes.
                        TreeNode tFind = pFindNode(sModeMineGuid);
                        if (tFind != null)
                            treeView_Mode.SelectedNode = tFind;
                    }
                }
                else
                {
                    MessageBox.Show("移动类别时出错！\r\n" + tMsg, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        private void cmTreeMode_Msg_Click(object sender, EventArgs e)
        {
        }

        private void 查看板ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            pViewNote(sEditTitleSelectGuid);
        }

        #region 内链跳转
        private void cMenu_LT_View_Click(object sender, EventArgs e)
        {
            // Drops the four-character head ("ILTL", "ILAF" or "ILAI") that
            // cMenu_Body_OpenIL_Click left at the start of sInnerLink, leaving only the id.
            string tDestGuid = sInnerLink.Substring(4);
            //检测是否存在此笔记
            object tObj = lsql_Main.GetValue(Res_Sql.s_sql_select_main_count_where_guid.Replace("[GUID]", tDestGuid.Replace("'", "''")), out string tMsg);
            if (string.IsNullOrEmpty(tMsg))
            {
                if (tObj.ToString() == "0")
                {
                    DrareTec.LTipSimple.Show(panel_Body, "未找到笔记！", DrareTec.LTipMsg.Warning);
                }
                else
                {
                    pViewNote(tDestGuid);
                }
            }
            else
            {
                DrareTec.LTipSimple.Show(panel_Body, tMsg, DrareTec.LTipMsg.Warning);
            }
        }

        private void cMenu_LT_Edit_Click(object sender, EventArgs e)
        {
            string tDestGuid = sInnerLink.Substring(4);
            //检测是否存在此笔记
            object tObj = lsql_Main.GetValue(Res_Sql.s_sql_select_main_count_where_guid.Replace("[GUID]", tDestGuid.Replace("'", "''")), out string tMsg);
            if (string.IsNullOrEmpty(tMsg))
            {
                if (tObj.ToString() == "0")
                {
                    DrareTec.LTipSimple.Show(panel_Body, "未找到笔记！", DrareTec.LTipMsg.Warning);
                }
                else
                {
                    // The regular edit handler runs only after the linked note has loaded without
                    // error. It receives the same sender and arguments.
                    llBox_Title.L_ClickedGuid = "";
                    sGUID_Now = tDestGuid;
                    tMsg = pShowDetaiWhereGuid(sGUID_Now);
                    if (!string.IsNullOrEmpty(tMsg))
                    {
                        DrareTec.LTipSimple.Show(panel_Body, tMsg, DrareTec.LTipMsg.Warning);
                    }
                    else
                    {
                        //加载成功
                        cMenu_T_Edit_Click(sender, e);
                    }
                }
            }
            else
            {
                DrareTec.LTipSimple.Show(panel_Body, tMsg, DrareTec.LTipMsg.Warning);
            }
        }

        private void cMenu_LA_Note_Click(object sender, EventArgs e)
        {
            string tDestGuid = sInnerLink.Substring(4);
            System.Data.DataTable tDt = lsql_Main.GetDataTable(Res_Sql.s_sql_select_lattach_where_guid.Replace("[GUID]", tDestGuid.Replace("'", "''")), out string tMsg);
            if (!string.IsNullOrEmpty(tMsg))
            {
                DrareTec.LTipSimple.Show(panel_Body, "打开附件时出错：\r\n" + tMsg, DrareTec.LTipMsg.Warning);
                return;
            }

            if (tDt != null && tDt.Rows.Count > 0)
            {
                string tNote = L_Func.DBToString(tDt.Rows[0]["NOTE"]);
                MessageBox.Show(VellaRio.TEXT.VELLATRA_REFLECTION.RString(tNote), "附件备注");
            }
            else
            {
                DrareTec.LTipSimple.Show(panel_Body, "未找到附件！", DrareTec.LTipMsg.Warning);
            }
        }

        private void cMenu_LA_Open_Click(object sender, EventArgs e)
        {
            string tDestGuid = sInnerLink.Substring(4);
            pViewAndSaveAttach(false, tDestGuid);
        }

        private void cMenu_LA_Save_Click(object sender, EventArgs e)
        {
            string tDestGuid = sInnerLink.Substring(4);
            pViewAndSaveAttach(true, tDestGuid);
        }

        private void cMenu_LT_Summary_Click(object sender, EventArgs e)
        {
            string tDestGuid = sInnerLink.Substring(4);
            //获取笔记摘要和类型
            System.Data.DataTable tDt = lsql_Main.GetDataTable(Res_Sql.s_sql_select_main_where_guid.Replace("[GUID]", tDestGuid.Replace("'", "''")), out string tMsg);
            if (string.IsNullOrEmpty(tMsg))
            {
                if (tDt != null && tDt.Rows.Count > 0)
                {
                    string tType = L_Func.DBToString(tDt.Rows[0]["TYPE"]);
                    // Notes of TYPE "1" need the password check first. Closing the dialog with
                    // anything but OK returns without showing the summary.
                    if (tType == "1")
                    {
                        Frm_PswCheck tFrm = new Frm_PswCheck();
                        tFrm.L_PswIsMd5 = true;
                        tFrm.L_Md5Suffix = "LesX2";
                        tFrm.L_Psw = sBodyPsw;
                        if (tFrm.ShowDialog() != DialogResult.OK)
                            return;
                    }
                    // A null summary is shown as an empty message.
                    MessageBox.Show(L_Func.DBToString(tDt.Rows[0]["SUMMARY"]) ?? "", "摘要－" + L_Func.DBToString(tDt.Rows[0]["TITLE"]));
                }
                else
                {
                    DrareTec.LTipSimple.Show(panel_Body, "未找到笔记！", DrareTec.LTipMsg.Warning);
                }
            }
            else
            {
                DrareTec.LTipSimple.Show(panel_Body, tMsg, DrareTec.LTipMsg.Warning);
            }
        }
        #endregion

        #region 右键菜单回调
        private void cMenu_A_CopyInnerLink_Click(object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty(llBox_Attach.L_ClickedGuid))
            {
                // The head depends on which attachment menu is checked. It must stay one of the
                // heads that cMenu_Body_OpenIL_Click accepts.
                string tHead = 普通附件ToolStripMenuItem.Checked ? "ILAF" : "ILAI";
                Clipboard.SetText("{" + tHead + llBox_Attach.L_ClickedGuid + "}");
                DrareTec.LTipSimple.Show(llBox_Attach, "内链复制成功！", DrareTec.LTipMsg.Sure);
            }
        }

        private void cMenu_TES_CopyInnerLink_Click(object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty(llBox_Title.L_ClickedGuid))
            {
                // "ILTL" marks a note link. Together with the braces and a 32-character id it must
                // make the 38-character form the body parser expects.
                Clipboard.SetText("{ILTL" + sEditTitleSelectGuid + "}");
                DrareTec.LTipSimple.Show(llBox_Title, "内链复制成功！", DrareTec.LTipMsg.Sure);
            }
        }

        private void cMenu_A_CopyName_Click(object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty(llBox_Attach.L_ClickedGuid))
            {
                Clipboard.SetText(llBox_Attach.L_Selected.Title);
                DrareTec.LTipSimple.Show(llBox_Attach, "名称复制成功！", DrareTec.LTipMsg.Sure);
            }
        }

        private void cMenu_TES_CopyTitle_Click(object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty(llBox_Title.L_ClickedGuid))
            {
                Clipboard.SetText(llBox_Title.L_Selected.Title);
                DrareTec.LTipSimple.Show(llBox_Title, "标题复制成功！", DrareTec.LTipMsg.Sure);
            }
        }

        private void cMenu_Body_OpenIL_Click(object sender, EventArgs e)
        {
            string tStr = tBox_Body.SelectedText.Trim();
            if (!string.IsNullOrEmpty(tStr))
            {
                // An inner link is "{", a four-character head, a 32-character id and "}", so 1 + 4
                // + 32 + 1 = 38 characters. Any other length is rejected before indexing tStr[37].
                if (tStr.Length == 38)
                {
                    if (tStr[0] == '{' && tStr[37] == '}')
                    {
                        string tHead = tStr.Substring(1, 4);
                        if (tHead == "ILTL" || tHead == "ILAF" || tHead == "ILAI")
                        {
                            // Keeps the head plus the id (36 characters) without the braces. The
                            // link handlers later call Substring(4) to strip the head again.
                            sInnerLink = tStr.Substring(1, 36);
                            if (tHead == "ILTL")
                            {
                                // While saving is enabled the body is being edited, so editing a
                                // linked note is disabled and only the other link actions stay
                                // available.
                                if (toolBtn_Save.Enabled)
                                {
                                    cMenu_LT_Edit.Enabled = false;
                                }
                                else
                                {
                                    cMenu_LT_Edit.Enabled = true;
                                }
                                cMenu_Link_Title.Show(Control.MousePosition);
                            }
                            else
                            {
                                // Attachment links are refused altogether in edit mode.
                                if (toolBtn_Save.Enabled)
                                {
                                    DrareTec.LTipSimple.Show(panel_Body, "编辑状态下不允许查看附件“内链”！", DrareTec.LTipMsg.Warning);
                                }
                                else
                                {
                                    cMenu_Link_Attach.Show(Control.MousePosition);
                                }
                            }
                        }
                        else
                        {
                            DrareTec.LTipSimple.Show(panel_Body, "所选内容不是“内链”！", DrareTec.LTipMsg.Warning);
                        }
                    }
                    else
                    {
                        DrareTec.LTipSimple.Show(panel_Body, "所选内容不是“内链”！", DrareTec.LTipMsg.Warning);
                    }
                }
                else
                {
                    DrareTec.LTipSimple.Show(panel_Body, "所选内容不是“内链”！", DrareTec.LTipMsg.Warning);
                }
            }
            else
            {
                DrareTec.LTipSimple.Show(panel_Body, "所选内容不是“内链”！", DrareTec.LTipMsg.Warning);
            }
        }

        private void tBox_Body_KeyDown(object sender, KeyEventArgs e)
        {
            // Ctrl+V follows the editor mode. Index 0 pastes plain text only. Index 1 prefers RTF
            // and otherwise pastes the clipboard's default format. Any other index falls through
            // to the control's own paste.
            if (e.Control && e.KeyCode == Keys.V)
            {
                //按编辑模式控制粘贴格式
                if (tBox_Body.Visible)
                {
                    if (tcbox_Editor.SelectedIndex == 0)
                    {
                        // Handled is set so the control does not paste a second time after the
                        // explicit Paste call.
                        e.Handled = true;
                        tBox_Body.Paste(DataFormats.GetFormat(DataFormats.Text));
                    }
                    else if (tcbox_Editor.SelectedIndex == 1)
                    {
                        e.Handled = true;
                        IDataObject tObject = Clipboard.GetDataObject();
                        string[] tFormats = tObject.GetFormats();
                        // "Rich Text Format" is the clipboard format name that DataFormats.Rtf
                        // stands for.
                        if (tFormats.Contains("Rich Text Format"))
                        {
                            tBox_Body.Paste(DataFormats.GetFormat("Rich Text Format"));
                        }
                        else
                        {
                            tBox_Body.Paste();
                        }
                    }
                }
                else
                {
                    // When the body box is hidden, Ctrl+V is swallowed and nothing is pasted.
                    e.Handled = true;
                }
            }
        }
        #endregion

    }
}
