/*
 * Works in one of two modes set by iMode. Mode 2 only checks the typed password against the MD5 in
 * sPswOld and returns the plain password through PswNew. Mode 0 checks that both entries match and
 * asks for a save path. pMakeShare then builds the share file from a copy of the prepared
 * database, with category names, attachments, a new key and share.ini, and zips it all. PswNew is
 * set and the dialog closes with OK only when that build returns no error.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Windows.Forms;
using DrareTec;
using VellaRio.INI;
using VellaRio.SQL;
using VellaRio.TEXT;
using VellaRio.ZIP;

namespace ELVOTRO
{
    /// <summary>
    /// 分享：iMode 0 把调用方准备好的临时库（只剩所选笔记）连同其文件夹附件打成 .share 分享文件；
    /// iMode 2 导入前校验分享密码，由 PswNew 返回。
    /// 分享文件（zip）内：share.ini（[MAIN] NAME 分享者、PSW 分享密码的 MD5）、share.db（密码为分享密码 + 后缀）、share\（文件夹附件，文件名为附件 GUID）。
    /// 压缩包密码与库密码后缀须与 Frm_Main 导入处的写法一致。
    /// </summary>
    public partial class Frm_Share : Form
    {
        public Frm_Share()
        {
            InitializeComponent();
            this.Icon = Res_LOGO.LOGO;
        }

        /// <summary>
        /// [输入]0 生成分享文件，2 导入分享文件
        /// </summary>
        public int iMode { get; set; }
        /// <summary>
        /// [输入]分享者名称
        /// </summary>
        public string sName { get; set; }
        /// <summary>
        /// [输入]生成时：临时库路径
        /// </summary>
        public string sPathDB { get; set; }
        /// <summary>
        /// [输入]生成时：临时库的现有密码；导入时：share.ini 中的分享密码 MD5
        /// </summary>
        public string sPswOld { get; set; }
        /// <summary>
        /// [输入]生成时：附件文件夹名（ATTACH 下）
        /// </summary>
        public string sAttachFolderName { get; set; }
        /// <summary>
        /// [输入]生成时：程序根目录
        /// </summary>
        public string sPathRoot { get; set; }
        /// <summary>
        /// [输入]生成时：类别 GUIDMINE → 名称（分享出去的笔记类别改存名称）
        /// </summary>
        public Dictionary<string, string> L_dicModeGuidName { get; set; }
        /// <summary>
        /// [输出]分享密码
        /// </summary>
        public string PswNew { get; set; }

        /// <summary>
        /// Mode 2 locks the sharer name and hides the confirmation row. Any iMode other than 0 gets
        /// the import title and button text.
        /// </summary>
        private void Frm_Share_Load(object sender, EventArgs e)
        {
            tBox_Name.Text = sName;
            tBox_Name.ReadOnly = iMode == 2;
            label3.Visible = tBox_Psw2.Visible = iMode == 0;
            this.Text = iMode == 0 ? "生成分享文件" : "导入分享文件";
            btn_OK.Text = iMode == 0 ? "生成" : "导入";
        }

        private void btn_OK_Click(object sender, EventArgs e)
        {
            if (iMode == 2)
            {
                // A wrong password clears the box and refocuses it, so the user can retry without
                // closing.
                if (VELLATRA_PSW.EncryptMD5(tBox_Psw.Text) != sPswOld) { LTipSimple.Show(tBox_Psw, "分享密码错误！", LTipMsg.Error); tBox_Psw.Text = ""; tBox_Psw.Focus(); return; }
                PswNew = tBox_Psw.Text;
                this.DialogResult = DialogResult.OK;
                return;
            }
            if (tBox_Psw.Text != tBox_Psw2.Text) { LTipSimple.Show(tBox_Psw2, "两次输入的密码不一致！", LTipMsg.Error); tBox_Psw2.Focus(); return; }
            string sSharePath;
            // The default name is "分享_" plus 14 digits of local time down to the second.
            // Cancelling the dialog returns with nothing changed.
            using (SaveFileDialog sfd = new SaveFileDialog { Filter = "VELLATRA NOTE 分享文件(*.share)|*.share", FileName = "分享_" + DateTime.Now.ToString("yyyyMMddHHmmss") + ".share" })
            {
                if (sfd.ShowDialog() != DialogResult.OK) return;
                sSharePath = sfd.FileName;
            }
            Cursor = Cursors.WaitCursor;
            // Runs synchronously on the UI thread under the wait cursor. A non-empty result keeps
            // the form open for another try.
            string err = pMakeShare(tBox_Name.Text, tBox_Psw.Text, sSharePath);
            Cursor = Cursors.Default;
            if (!string.IsNullOrEmpty(err)) { MessageBox.Show("生成分享文件时出错：\r\n" + err, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error); return; }
            PswNew = tBox_Psw.Text;
            MessageBox.Show("分享文件已生成：\r\n" + sSharePath, "分享", MessageBoxButtons.OK, MessageBoxIcon.Information);
            this.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// 生成分享文件，返回错误信息（空为成功）
        /// </summary>
        private string pMakeShare(string sShareName, string sPsw, string sSharePath)
        {
            // Each call gets its own folder named by a 32-hex-digit GUID, so the copies into it
            // never meet existing files. The finally block removes it on every exit.
            string sWork = sPathRoot + "\\TEMP\\SHARE\\" + Guid.NewGuid().ToString("N");
            try
            {
                // 在临时库的副本上整理，临时库本身不动（失败后可重试）
                Directory.CreateDirectory(sWork + "\\share");
                File.Copy(sPathDB, sWork + "\\share.db");
                // The copy still has the temporary database's key, so it is opened with sPswOld.
                VELLATRA_SQLITE_NEW lsql = new VELLATRA_SQLITE_NEW("data source=" + sWork + "\\share.db;password=" + sPswOld + ";");
                // 类别 GUID 在导入方的笔记簿里没有意义，改存类别名称（与删除类别时的做法相同）
                foreach (KeyValuePair<string, string> kv in L_dicModeGuidName)
                {
                    // Notes whose category equals the GUID key are rewritten to the name value.
                    // The first failing update stops the build and returns its message.
                    string e1 = lsql.ExecSql(new VELLATRA_SQLITE_NEW.CPara2(Res_Sql.s_sql_update_main_mode_where_mode, new Dictionary<string, object>() { { "MODENEW", kv.Value }, { "MODEOLD", kv.Key } }));
                    if (!string.IsNullOrEmpty(e1)) return e1;
                }
                DataTable dtAttach = lsql.GetDataTable(Res_Sql.s_sql_select_lattach, out string err);
                if (!string.IsNullOrEmpty(err)) return err;
                foreach (DataRow dr in dtAttach.Rows)
                {
                    // Only rows with LTYPE "1" whose file exists are copied, and they keep the
                    // GUID as the file name inside share\.
                    string sFile = sPathRoot + "\\ATTACH\\" + sAttachFolderName + "\\" + dr["GUID"].DBToString();
                    // 丢失的附件文件不复制，导入时会列出
                    if (dr["LTYPE"].DBToString() == "1" && File.Exists(sFile)) File.Copy(sFile, sWork + "\\share\\" + dr["GUID"].DBToString());
                }
                // 整理库文件，使已删除的笔记不留在空闲页中；再换成分享密码
                err = lsql.ExecSql(Res_Sql.s_sql_vacuum);
                if (!string.IsNullOrEmpty(err)) return err;
                // The new key is the share password plus a fixed suffix. The importing side must
                // append the same suffix to open share.db.
                err = lsql.SetPassword(sPsw + "<PSW_SUFFIX>");
                if (!string.IsNullOrEmpty(err)) return err;
                VELLATRA_INI.Write("MAIN", "NAME", sShareName, sWork + "\\share.ini");
                // Only the MD5 of the password is stored; mode 2 compares against it later.
                VELLATRA_INI.Write("MAIN", "PSW", VELLATRA_PSW.EncryptMD5(sPsw), sWork + "\\share.ini");
                // The flag is true only for the share folder. The zip's result string becomes this
                // method's result.
                return VELLATRA_ZIP.Zip(new Dictionary<string, bool>() { { sWork + "\\share.ini", false }, { sWork + "\\share.db", false }, { sWork + "\\share", true } }, sSharePath, "<SHARE_ZIP_PASSWORD>");
            }
            catch (Exception ex)
            {
                // Any exception, such as a missing source database, is returned as text instead of
                // being thrown.
                return ex.Message;
            }
            finally
            {
                // This also runs after every early return in the try, so partial output never
                // remains.
                if (Directory.Exists(sWork)) Directory.Delete(sWork, true);
            }
        }

        private void btn_Cancel_Click(object sender, EventArgs e) { this.DialogResult = DialogResult.Cancel; }
    }
}
