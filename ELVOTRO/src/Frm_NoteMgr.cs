/*
 * Lists the non-encrypted notes from the user's SQLite database in a checkable list, then applies
 * a batch category change, level change or deletion to the checked notes. The caller sets the four
 * input properties before showing the form. Load opens the connection and fills the category and
 * level combo boxes, then pLoad fills the list and stores each note's GUID in its item Tag. Every
 * batch action reads those GUIDs through pGetChecked, writes to the database, then calls pLoad so
 * the list is rebuilt from what was actually stored.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Windows.Forms;
using DrareTec;
using VellaRio.SQL;

namespace ELVOTRO
{
    /// <summary>
    /// 批量管理：勾选多条笔记，批量修改类别、级别或删除。加密笔记不在列表中。
    /// </summary>
    public partial class Frm_NoteMgr : Form
    {
        public Frm_NoteMgr()
        {
            InitializeComponent();
            this.Icon = Res_LOGO.LOGO;
        }

        /// <summary>
        /// [输入]用户库路径（附件文件夹为同目录下 ATTACH\库文件名）
        /// </summary>
        public string L_sPathDB { get; set; }
        /// <summary>
        /// [输入]用户库密码
        /// </summary>
        public string L_sPathDBP { get; set; }
        /// <summary>
        /// [输入]类别 GUIDMINE → 名称
        /// </summary>
        public Dictionary<string, string> L_dicModeGuidName { get; set; }
        /// <summary>
        /// [输入]类别表（GUIDMINE, NAME）
        /// </summary>
        public DataTable L_dtMode { get; set; }

        /// <summary>
        /// Shared connection for every query on this form; it is only set in Load, so no other
        /// method can run before Load.
        /// </summary>
        VELLATRA_SQLITE_NEW lsql;

        private void Frm_NoteMgr_Load(object sender, EventArgs e)
        {
            // The connection is built here rather than in the constructor because the path and
            // password properties are assigned after construction and before the form is shown.
            lsql = new VELLATRA_SQLITE_NEW("data source=" + L_sPathDB + ";password=" + L_sPathDBP + ";");
            // Combo items are added in L_dtMode row order, so a combo index is also a row index
            // into L_dtMode; btn_Mode_Click relies on this.
            foreach (DataRow dr in L_dtMode.Rows) cBox_Mode.Items.Add(dr["NAME"].DBToString());
            DataTable dtLevel = lsql.GetDataTable(Res_Sql.s_sql_select_level, out string err);
            // If the level query fails, the level combo is left empty and no message is shown.
            if (string.IsNullOrEmpty(err))
                foreach (DataRow dr in dtLevel.Rows) cBox_Level.Items.Add(dr["NAME"].DBToString());
            pLoad();
        }

        /// <summary>
        /// 读取未加密的笔记到列表
        /// </summary>
        private void pLoad()
        {
            lv_Notes.Items.Clear();
            DataTable dt = lsql.GetDataTable(Res_Sql.s_sql_select_main_default_all, out string err);
            if (!string.IsNullOrEmpty(err)) { MessageBox.Show("读取笔记时出错！\r\n" + err, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error); return; }
            foreach (DataRow dr in dt.Rows)
            {
                // Rows with TYPE "1" are skipped, so they can never be checked or changed here.
                if (dr["TYPE"].DBToString() == "1") continue;
                string sMode = dr["MODE"].DBToString();
                // Columns are title, category name, level and edit value; a MODE with no entry in
                // the dictionary is shown as the raw stored value.
                ListViewItem item = new ListViewItem(new[] { dr["TITLE"].DBToString(), L_dicModeGuidName.ContainsKey(sMode) ? L_dicModeGuidName[sMode] : sMode, dr["LEVEL"].DBToString(), dr["EDIT"].DBToString() });
                item.Tag = dr["GUID"].DBToString();
                lv_Notes.Items.Add(item);
            }
            pShowCount();
        }

        private void pShowCount()
        {
            // For example, 3 checked items out of 10 gives "已选：3 / 10".
            lbl_Count.Text = "已选：" + lv_Notes.CheckedItems.Count + " / " + lv_Notes.Items.Count;
        }

        /// <summary>
        /// 勾选的笔记 GUID；一条也没有时提示并返回空表
        /// </summary>
        private List<string> pGetChecked()
        {
            List<string> ls = new List<string>();
            foreach (ListViewItem item in lv_Notes.CheckedItems) ls.Add((string)item.Tag);
            if (ls.Count == 0) LTipSimple.Show(lv_Notes, "未勾选笔记！", LTipMsg.Warning);
            return ls;
        }

        /// <summary>
        /// 逐条执行带参数的修改（同一连接上参数会累加，所以每条单独执行），出错即停
        /// </summary>
        private void pUpdate(string sSql, string sColumn, object oValue)
        {
            List<string> ls = pGetChecked();
            if (ls.Count == 0) return;
            string err = "";
            foreach (string sGuid in ls)
            {
                // Each call passes two named parameters: the column name given by the caller with
                // the new value, and GUID with the note's key.
                err = lsql.ExecSql(new VELLATRA_SQLITE_NEW.CPara2(sSql, new Dictionary<string, object>() { { sColumn, oValue }, { "GUID", sGuid } }));
                if (!string.IsNullOrEmpty(err)) break;
            }
            // If a note fails, the notes before it keep the new value and the rest are untouched;
            // reloading shows that mixed state.
            pLoad();
            if (string.IsNullOrEmpty(err)) LTipSimple.Show(lv_Notes, "修改完成！", LTipMsg.Good);
            else MessageBox.Show("修改笔记时出错！\r\n" + err, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        private void btn_Mode_Click(object sender, EventArgs e)
        {
            if (cBox_Mode.SelectedIndex < 0) { LTipSimple.Show(cBox_Mode, "未选择类别！", LTipMsg.Warning); return; }
            // The selected index picks the matching L_dtMode row, so the stored value is the
            // category's GUIDMINE and not its display name.
            pUpdate(Res_Sql.s_sql_update_main_mode_where_guid, "MODE", L_dtMode.Rows[cBox_Mode.SelectedIndex]["GUIDMINE"].DBToString());
        }

        private void btn_Level_Click(object sender, EventArgs e)
        {
            if (cBox_Level.SelectedIndex < 0) { LTipSimple.Show(cBox_Level, "未选择级别！", LTipMsg.Warning); return; }
            // The level is stored as the displayed name text.
            pUpdate(Res_Sql.s_sql_update_main_level_where_guid, "LEVEL", cBox_Level.Text);
        }

        private void btn_Del_Click(object sender, EventArgs e)
        {
            List<string> ls = pGetChecked();
            if (ls.Count == 0) return;
            if (MessageBox.Show("确定删除所选的 " + ls.Count + " 条笔记吗？\r\n删除后不可恢复！", "警告", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) != DialogResult.Yes) return;
            // Attachment rows are read before deleting, because the delete statements below remove
            // the rows that say which files belong to which note.
            DataTable dtAttach = lsql.GetDataTable(Res_Sql.s_sql_select_lattach, out string err);
            if (!string.IsNullOrEmpty(err)) { MessageBox.Show("读取附件信息时出错！\r\n" + err, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error); return; }
            List<string> lsSql = new List<string>();
            foreach (string sGuid in ls)
            {
                // Single quotes are doubled because the GUID is placed straight into the SQL text.
                string g = sGuid.Replace("'", "''");
                lsSql.Add(Res_Sql.s_sql_delete_main_guid.Replace("[GUID]", g));
                lsSql.Add(Res_Sql.s_sql_delete_edit_mainguid.Replace("[MAINGUID]", g));
                lsSql.Add(Res_Sql.s_sql_delete_lattach_mainguid.Replace("[MAINGUID]", g));
            }
            err = lsql.ExecSql(lsSql);
            // On failure it returns before any file is touched and without reloading the list.
            if (!string.IsNullOrEmpty(err)) { MessageBox.Show("删除笔记时出错！\r\n" + err, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error); return; }
            // 文件夹附件（LTYPE 为 "1"）的文件一并删除
            string sFolder = Path.GetDirectoryName(L_sPathDB) + "\\ATTACH\\" + Path.GetFileNameWithoutExtension(L_sPathDB);
            foreach (DataRow dr in dtAttach.Rows)
            {
                // The attachment file name is the attachment GUID itself, with no extension.
                string sFile = sFolder + "\\" + dr["GUID"].DBToString();
                // A file is removed only when it is a folder attachment, belongs to one of the
                // deleted notes and exists on disk.
                if (dr["LTYPE"].DBToString() == "1" && ls.Contains(dr["MAINGUID"].DBToString()) && File.Exists(sFile)) File.Delete(sFile);
            }
            pLoad();
            LTipSimple.Show(lv_Notes, "删除完成！", LTipMsg.Good);
        }

        private void btn_All_Click(object sender, EventArgs e)
        {
            // Setting Checked raises ItemChecked for each item, so the count label updates without
            // an explicit call.
            foreach (ListViewItem item in lv_Notes.Items) item.Checked = true;
        }

        private void btn_Invert_Click(object sender, EventArgs e)
        {
            foreach (ListViewItem item in lv_Notes.Items) item.Checked = !item.Checked;
        }

        /// <summary>
        /// Keeps the "checked / total" label in step with every check change, including those made
        /// by the All and Invert buttons.
        /// </summary>
        private void lv_Notes_ItemChecked(object sender, ItemCheckedEventArgs e) { pShowCount(); }
    }
}
