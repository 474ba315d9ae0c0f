/*
 * Shows the stored edit history of one note. Load opens a SQLite connection from the caller-set
 * path and password, creates a temp folder for this window, and lists the EDIT value of each
 * history row for sGUID. Selecting an entry copies that row into read-only boxes and renders its
 * body by RICHTYPE: as plain text, as RTF loaded from a temp file, or in a plug-in editor's viewer
 * fed a temp file. iEditorIndex records which renderer is showing, and both export and the next
 * selection read it. The public properties must be set before the form loads.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition.Hosting;
using System.Data;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;
using VellaRio.SQL;
using LNInterface;
using DrareTec;
using VellaRio.FILE;

namespace ELVOTRO
{
    public partial class Frm_EditHistory : Form
    {
        #region 全局变量
        /// <summary>
        /// Created in Load; every query and delete goes through it, so no handler may run before
        /// Load.
        /// </summary>
        VELLATRA_SQLITE_NEW lsqZ;
        /// <summary>
        /// Row i matches list entry i because pLoad adds them in the same order; every handler maps
        /// SelectedIndex to a row through this.
        /// </summary>
        DataTable dtEdit = new DataTable();
        /// <summary>
        /// Holds the same EDIT strings as the list entries, rebuilt on each pLoad.
        /// </summary>
        List<string> lsTitle = new List<string>();
        /// <summary>
        /// Set in Load to root\TEMP\ plus a 32-hex-digit GUID, so each window writes its temp
        /// bodies to a separate folder.
        /// </summary>
        string sPathTempG = "";
        /// <summary>
        /// 0 means plain text is shown, 1 means RTF, and 2 or more means the plug-in at position
        /// iEditorIndex-2 in L_lsEditorsModulelName.
        /// </summary>
        int iEditorIndex = 0;
        #endregion

        #region 构造
        public Frm_EditHistory()
        {
            InitializeComponent();

            Icon = Res_LOGO.LOGO;
        }
        #endregion

        #region 参数
        /// <summary>
        /// 数据库路径
        /// </summary>
        public string sPathDB { get; set; }
        /// <summary>
        /// 笔记GUID
        /// </summary>
        public string sGUID { get; set; }
        /// <summary>
        /// 数据库加密码（已加密）
        /// </summary>
        public string sPathDBP { get; set; } 
        /// <summary>
        /// 程序根目录
        /// </summary>
        public string sPathRoot { get; set; }
        /// <summary>
        /// 编辑器库
        /// </summary>
        public IEnumerable<Lazy<IEditor, IModuleAttribute>> L_Editors { get; set; }
        /// <summary>
        /// 编辑器库名称集
        /// </summary>
        public List<string> L_lsEditorsModulelName { get; set; }
        #endregion

        #region 函数
        /// <summary>
        /// Returns "" on success or an error message; on success it rebuilds both the list and
        /// lsTitle from the fetched rows.
        /// </summary>
        string pLoad()
        {
            string sRet;
            // The resource query's [MAINGUID] placeholder is replaced textually with the note
            // GUID.
            dtEdit = lsqZ.GetDataTable(Res_Sql.s_sql_select_edit_where_mainguid.Replace("[MAINGUID]", sGUID), out sRet);
            // Returning here leaves the list and lsTitle with their previous contents.
            if (!string.IsNullOrEmpty(sRet)) return "读取修改历史记录时出错：\r\n" + sRet;
            lsTitle = new List<string>();
            this.listBox1.Items.Clear();
            // Repainting is suspended while the rows are added and resumed by EndUpdate.
            this.listBox1.BeginUpdate();
            foreach (DataRow r in dtEdit.Rows)
            {
                lsTitle.Add(L_Func.DBToString(r["EDIT"]));
                this.listBox1.Items.Add(L_Func.DBToString(r["EDIT"]));
            }
            this.listBox1.EndUpdate();
            return "";
        }
        /// <summary>
        /// Only empties the five display boxes; it changes neither the body panel's child controls
        /// nor iEditorIndex.
        /// </summary>
        void pClear()
        {
            this.tBox_Mode.Clear();
            this.tBox_Level.Clear();
            this.tBox_Label.Clear();
            this.tBox_Title.Clear();
            this.tBox_Body.Clear();
        }
        #endregion

        #region 主界面
        private void Frm_EditHistory_Load(object sender, EventArgs e)
        {
            // The connection string is built from the database path and the password property.
            lsqZ = new VELLATRA_SQLITE_NEW("data source=" + sPathDB + ";password=" + sPathDBP + ";");
            sPathTempG = sPathRoot + "\\TEMP\\" + Guid.NewGuid().ToString("N");
            if (!Directory.Exists(sPathTempG)) Directory.CreateDirectory(sPathTempG);
            // A load failure shows the message and closes the window before anything can be
            // selected.
            string sRet = pLoad();
            if (!string.IsNullOrEmpty(sRet))
            {
                MessageBox.Show(sRet, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                Close();
            }
        }
        private void Frm_EditHistory_FormClosing(object sender, FormClosingEventArgs e)
        {

        }
        private void tBtn_Delete_Click(object sender, EventArgs e)
        {
            if (this.listBox1.SelectedIndex > -1)
            {
                if (MessageBox.Show("确定删除选中的历史记录吗？\r\n删除后将不可恢复！", "警告", MessageBoxButtons.OKCancel, MessageBoxIcon.Warning) == DialogResult.OK)
                {
                    // The GUID is read from the dtEdit row at the selected index, which relies on
                    // the list and table sharing one order.
                    string sRet = lsqZ.ExecSql(Res_Sql.s_sql_delete_edit_where_guid.Replace("[GUID]", L_Func.DBToString(dtEdit.Rows[this.listBox1.SelectedIndex]["GUID"])));
                    if (!string.IsNullOrEmpty(sRet)) 
                    { 
                        MessageBox.Show("删除时出错：\r\n" + sRet, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error); 
                        return; 
                    }
                    // Reloading rebuilds the list without the deleted row, and pClear then empties
                    // the boxes that still show it.
                    pLoad();
                    pClear();
                }
            }
            else
            { 
                LTipSimple.Show(listBox1, "未选中记录！", LTipMsg.Warn); 
                return; 
            }
        }
        /// <summary>
        /// Exports the selected version to a user-chosen folder. For example, folder D:\Out, title
        /// Notes and GUID abc give D:\Out\Notes_abc plus an extension.
        /// </summary>
        private void tBtn_Output_Click(object sender, EventArgs e)
        {
            if (this.listBox1.SelectedIndex > -1)
            {
                if (folderBrowserDialog1.ShowDialog() != System.Windows.Forms.DialogResult.OK) return;
                string sPathExport = folderBrowserDialog1.SelectedPath + "\\" + VELLATRA_FILE.ReplaceIllegalFileName(this.tBox_Title.Text, "") + "_" + L_Func.DBToString(dtEdit.Rows[this.listBox1.SelectedIndex]["GUID"]);
                // Putting the caret at 0 and assigning SelectedText inserts the header before the
                // body, so text and RTF exports start with the category, level, label and title
                // lines.
                tBox_Body.SelectionStart = 0;
                tBox_Body.SelectionLength = 0;
                string sAddText = "类别：" + this.tBox_Mode.Text
                                    + "\r\n级别：" + this.tBox_Level.Text
                                    + "\r\n标签：" + this.tBox_Label.Text
                                    + "\r\n标题：" + this.tBox_Title.Text + "\r\n正文：\r\n";
                this.tBox_Body.SelectedText = sAddText;
                string sR = L_Func.DBToString(dtEdit.Rows[this.listBox1.SelectedIndex]["RICHTYPE"]);
                // Only RICHTYPE "0" is written as UTF-8 text. A version shown in a plug-in editor
                // is written as its stored file. Every other value goes to the RTF branch.
                if (sR == "0") //纯文本
                {
                    // Encoding.UTF8 makes StreamWriter write a byte-order mark before the text.
                    StreamWriter sw = new StreamWriter(sPathExport + ".txt", false, Encoding.UTF8);
                    sw.Write(tBox_Body.Text);
                    sw.Close();
                }
                else if (iEditorIndex > 1) //第三方
                { VELLATRA_FILE.BytesToFile(dtEdit.Rows[this.listBox1.SelectedIndex]["RICHBODY"] as byte[], sPathExport + L_Func.DBToString(dtEdit.Rows[this.listBox1.SelectedIndex]["SUFFIX"])); }
                else //富文本
                { tBox_Body.SaveFile(sPathExport + ".rtf"); } 
         
                // The inserted header has changed the shown body, so the boxes are emptied; the
                // entry must be selected again to view it.
                this.pClear();
                LTipSimple.Show(listBox1, "导出成功！", LTipMsg.Success);
            }
            else
            {
                LTipSimple.Show(listBox1, "未选中记录！", LTipMsg.Warn);
                return;
            }
        }
        /// <summary>
        /// Deletes every history row with this note's MAINGUID, then reloads the list, which comes
        /// back empty.
        /// </summary>
        private void tBtn_Clear_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("确定清空历史版本吗？\r\n清空后将不可恢复！", "警告", MessageBoxButtons.OKCancel, MessageBoxIcon.Warning) == DialogResult.OK)
            {
                string sRet = lsqZ.ExecSql(Res_Sql.s_sql_delete_edit_mainguid.Replace("[MAINGUID]", sGUID));
                if (!string.IsNullOrEmpty(sRet)) { MessageBox.Show("清空历史版本时出错：\r\n" + sRet, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error); return; }
                pLoad();
                pClear();
            }
        }
        /// <summary>
        /// Renders the selected version. The previous renderer is cleaned up first, then the body
        /// is drawn according to its RICHTYPE.
        /// </summary>
        private void listBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.listBox1.SelectedIndex > -1)
            {
                int ii = this.listBox1.SelectedIndex;
                // The diff handlers read these boxes, so they are reset before the new row is
                // shown.
                this.pClear();

                //**深度清理上一次选中笔记时的残留
                if (iEditorIndex != 0 && iEditorIndex != 1)
                {
                    // iEditorIndex still describes the previous selection here. For example, 3
                    // maps back to L_lsEditorsModulelName[1], and every editor with that module
                    // name gets Clear.
                    foreach (Lazy<IEditor, IModuleAttribute> itpg in L_Editors)
                    {
                        if (itpg.Metadata.ModuleName != L_lsEditorsModulelName[iEditorIndex - 2]) continue;
                        itpg.Value.Clear();
                    }
                }

                //读取表行进行界面赋值
                this.tBox_Mode.Text = L_Func.DBToString(dtEdit.Rows[ii]["MODE"]);
                this.tBox_Level.Text = L_Func.DBToString(dtEdit.Rows[ii]["LEVEL"]);
                this.tBox_Label.Text = L_Func.DBToString(dtEdit.Rows[ii]["LABEL"]);
                this.tBox_Title.Text = L_Func.DBToString(dtEdit.Rows[ii]["TITLE"]);
                // "0" is plain text, "1" is RTF, and any other value is treated as a plug-in
                // module name.
                string sR = L_Func.DBToString(dtEdit.Rows[ii]["RICHTYPE"]);

                this.tBox_Body.Clear();
                if (sR == "0") //纯文本
                {
                    panel_Body.BorderStyle = BorderStyle.FixedSingle;
                    // A plug-in viewer may have replaced the text box in the panel, so the text
                    // box is put back if it is missing.
                    if (!panel_Body.Controls.Contains(tBox_Body))
                    { panel_Body.Controls.Clear(); tBox_Body.Dock = DockStyle.Fill; tBox_Body.Visible = true; panel_Body.Controls.Add(tBox_Body); }
                    this.tBox_Body.Text = L_Func.DBToString(dtEdit.Rows[ii]["BODY"]);
                    iEditorIndex = 0;
                }
                else if (sR == "1") //富文本
                {
                    panel_Body.BorderStyle = BorderStyle.FixedSingle;
                    if (!panel_Body.Controls.Contains(tBox_Body))
                    { panel_Body.Controls.Clear(); tBox_Body.Dock = DockStyle.Fill; tBox_Body.Visible = true; panel_Body.Controls.Add(tBox_Body); }
                    // The folder is recreated if it has disappeared since Load.
                    if (!Directory.Exists(sPathTempG)) Directory.CreateDirectory(sPathTempG);
                    string sPathTemp = sPathTempG + "\\" + L_Func.DBToString(dtEdit.Rows[ii]["GUID"]) + ".rtf";
                    // The file is named by row GUID and deleted first, so the bytes written next
                    // are the only content loaded.
                    if (File.Exists(sPathTemp)) File.Delete(sPathTemp);
                    VELLATRA_FILE.BytesToFile(dtEdit.Rows[ii]["RICHBODY"] as byte[], sPathTemp);
                    this.tBox_Body.LoadFile(sPathTemp);
                    iEditorIndex = 1;
                }
                else //第三方
                {
                    // The text box is removed so the plug-in viewer can fill the panel alone.
                    this.panel_Body.Controls.Clear();
                    this.panel_Body.BorderStyle = BorderStyle.None;
                    string sEM = L_Func.DBToString(dtEdit.Rows[ii]["EDITORMSG"]);
                    // The EDITORMSG fields at positions 0, 1 and 2 are shown as name, version and
                    // author; the warning needs at least three parts.
                    string[] slEM = sEM.Split('|');
                    // With no matching module the version falls back to BODY as plain text, and
                    // iEditorIndex becomes 0.
                    if (!L_lsEditorsModulelName.Contains(sR))
                    {
                        MessageBox.Show("找不到本笔记对应的编辑器：\r\n－－－－－－－－－－－\r\n名称："
                            + slEM[0] + "\r\n版本：" + slEM[1] + "\r\n作者：" + slEM[2] + "\r\n－－－－－－－－－－－\r\n"
                            + "笔记将以纯文本模式显示！", "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        panel_Body.BorderStyle = BorderStyle.FixedSingle;
                        if (!panel_Body.Controls.Contains(tBox_Body))
                        { panel_Body.Controls.Clear(); tBox_Body.Dock = DockStyle.Fill; tBox_Body.Visible = true; panel_Body.Controls.Add(tBox_Body); }
                        this.tBox_Body.Text = L_Func.DBToString(dtEdit.Rows[ii]["BODY"]);
                        iEditorIndex = 0;
                    }
                    else
                    {
                        // For example, names ["A","B"] with sR "B" give iF 1 and iEditorIndex 3.
                        int iF = L_lsEditorsModulelName.IndexOf(sR);
                        iEditorIndex = iF + 2;
                        foreach (Lazy<IEditor, IModuleAttribute> itpg in L_Editors)
                        {
                            if (itpg.Metadata.ModuleName != sR) continue;
                            if (!Directory.Exists(sPathTempG)) Directory.CreateDirectory(sPathTempG);
                            // The file name is the row GUID plus the SUFFIX column, for example x
                            // plus .md gives x.md.
                            string sPathTemp = sPathTempG + "\\" + L_Func.DBToString(dtEdit.Rows[ii]["GUID"]) + L_Func.DBToString(dtEdit.Rows[ii]["SUFFIX"]);
                            if (File.Exists(sPathTemp)) File.Delete(sPathTemp);
                            VELLATRA_FILE.BytesToFile(dtEdit.Rows[ii]["RICHBODY"] as byte[], sPathTemp);

                            // The editor gets the body file path and the view flag, then its
                            // Viewer control is docked into the panel.
                            itpg.Value.BodyPath = sPathTemp;
                            itpg.Value.IsView = true;
                            Control cUC = itpg.Value.Viewer;
                            cUC.Dock = DockStyle.Fill;
                            this.panel_Body.Controls.Add(cUC);
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Opens the comparison window modelessly. Each of its buttons takes whatever entry is
        /// selected at the time of the click, so one version can go to each side.
        /// </summary>
        private void tBtn_Diff_Click(object sender, EventArgs e)
        {
            Frm_Diff fdiff = new Frm_Diff();
            fdiff.Text = "文本对比（历史记录）";
            fdiff.L_PathRoot = this.sPathRoot;
            fdiff.L_Btn1 += new Frm_Diff.L_Btn1EventHandler(Fdiff_L_Btn1);
            fdiff.L_Btn2 += new Frm_Diff.L_Btn2EventHandler(Fdiff_L_Btn2);
            fdiff.Show();
        }
        /// <summary>
        /// Fills the second side. For a plug-in version the text box was cleared and not refilled,
        /// so the empty-body warning shows instead.
        /// </summary>
        void Fdiff_L_Btn2(object sender, EventArgs e)
        {
            if (this.listBox1.SelectedIndex > -1)
            {
                if (!string.IsNullOrEmpty(this.tBox_Body.Text))
                {
                    ((Frm_Diff)sender).L_Title2 = this.listBox1.SelectedItem.ToString();
                    ((Frm_Diff)sender).L_Body2 = this.tBox_Body.Text;
                }
                else { LTipSimple.Show(listBox1, "正文为空！", LTipMsg.Warn); return; }
            }
            else { LTipSimple.Show(listBox1, "未选中项！", LTipMsg.Warn); return; }
        }
        /// <summary>
        /// Same checks as Fdiff_L_Btn2, but fills the first side of the comparison.
        /// </summary>
        void Fdiff_L_Btn1(object sender, EventArgs e)
        {
            if (this.listBox1.SelectedIndex > -1)
            {
                if (!string.IsNullOrEmpty(this.tBox_Body.Text))
                {
                    ((Frm_Diff)sender).L_Title1 = this.listBox1.SelectedItem.ToString();
                    ((Frm_Diff)sender).L_Body1 = this.tBox_Body.Text;
                }
                else { LTipSimple.Show(listBox1, "正文为空！", LTipMsg.Warn); return; }
            }
            else { LTipSimple.Show(listBox1, "未选中项！", LTipMsg.Warn); return; }
        }
        #endregion
    }
}
