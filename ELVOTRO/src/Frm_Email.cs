/*
 * Edits the single row of mail settings in the user database. Load opens the database with sPathDB
 * and sPathDBP, sets both modes to SSL, and in edit mode fills the fields from the first row. Test
 * builds a VELLATRA_EMAIL from the fields, checks IMAP, and checks SMTP only if IMAP passed. OK
 * validates the fields, then deletes the old row and inserts a new one in one ExecSql call. The
 * caller must set the three properties before showing the form, since Load reads them.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using DrareTec;
using VellaRio.NET;
using VellaRio.SQL;

namespace ELVOTRO
{
    /// <summary>
    /// 邮箱设置：绑定或修改远程笔记用的邮箱，保存在用户库的 EMAIL 表（只有一行）
    /// </summary>
    public partial class Frm_Email : Form
    {
        public Frm_Email()
        {
            InitializeComponent();
            this.Icon = Res_LOGO.LOGO;
        }

        /// <summary>
        /// [输入]true 为新绑定，false 为修改已绑定的邮箱
        /// </summary>
        public bool bAddEdit { get; set; }
        /// <summary>
        /// [输入]用户库路径
        /// </summary>
        public string sPathDB { get; set; }
        /// <summary>
        /// [输入]用户库密码
        /// </summary>
        public string sPathDBP { get; set; }

        /// <summary>
        /// Created in Load and reused by the OK handler.
        /// </summary>
        VELLATRA_SQLITE_NEW lsql;

        private void Frm_Email_Load(object sender, EventArgs e)
        {
            lsql = new VELLATRA_SQLITE_NEW("data source=" + sPathDB + ";password=" + sPathDBP + ";");
            this.Text = bAddEdit ? "绑定邮箱" : "修改邮箱";
            // A combo index is used directly as an EncryptionMethod value here and in pGetEmail,
            // so the item order must match that enum.
            cBox_ImapMode.SelectedIndex = cBox_SmtpMode.SelectedIndex = (int)EncryptionMethod.SSL;
            if (!bAddEdit)
            {
                DataTable dt = lsql.GetDataTable(Res_Sql.s_sql_get_email_msg, out string err);
                // After a read error the form stays open with the defaults already set.
                if (!string.IsNullOrEmpty(err)) { MessageBox.Show("读取邮箱信息时出错！\r\n" + err, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error); return; }
                if (dt.Rows.Count == 0) return;
                DataRow dr = dt.Rows[0];
                tBox_User.Text = dr["USER"].DBToString();
                tBox_Show.Text = dr["SHOW"].DBToString();
                tBox_Psw.Text = dr["PSW"].DBToString();
                tBox_Imap.Text = dr["IMAP"].DBToString();
                // Modes are stored as the combo index in text form. Stored ports must fall within
                // 1–65535, the range of the port controls.
                cBox_ImapMode.SelectedIndex = Convert.ToInt32(dr["IMAP_MODE"].DBToString());
                nUD_ImapPort.Value = Convert.ToInt32(dr["IMAP_PORT"].DBToString());
                tBox_Smtp.Text = dr["SMTP"].DBToString();
                cBox_SmtpMode.SelectedIndex = Convert.ToInt32(dr["SMTP_MODE"].DBToString());
                nUD_SmtpPort.Value = Convert.ToInt32(dr["SMTP_PORT"].DBToString());
            }
        }

        /// <summary>
        /// 必填项检查，未通过时提示并返回 false
        /// </summary>
        private bool pCheck()
        {
            // The display name is not required. The password is checked after trimming but saved
            // exactly as typed.
            foreach (TextBox t in new[] { tBox_User, tBox_Psw, tBox_Imap, tBox_Smtp })
            {
                if (string.IsNullOrEmpty(t.Text.Trim())) { LTipSimple.Show(t, "不能为空！", LTipMsg.Error); t.Focus(); return false; }
            }
            return true;
        }

        private VELLATRA_EMAIL pGetEmail()
        {
            return new VELLATRA_EMAIL(tBox_User.Text.Trim(), tBox_Psw.Text,
                tBox_Imap.Text.Trim(), (EncryptionMethod)cBox_ImapMode.SelectedIndex, (int)nUD_ImapPort.Value,
                tBox_Smtp.Text.Trim(), (EncryptionMethod)cBox_SmtpMode.SelectedIndex, (int)nUD_SmtpPort.Value);
        }

        private void btn_Test_Click(object sender, EventArgs e)
        {
            if (!pCheck()) return;
            // Both checks run on the UI thread, so the window does not respond until they return.
            Cursor = Cursors.WaitCursor;
            VELLATRA_EMAIL le = pGetEmail();
            // 收取：登录 IMAP；发送：给自己发一封测试邮件，并在收件箱中找到它（最多等 5 秒）
            string sImap = le.CheckAccount_Imap();
            // An empty string means success, and SMTP is skipped when IMAP fails.
            string sSmtp = string.IsNullOrEmpty(sImap) ? le.CheckSmtp(10) : "未测试（收取失败）";
            Cursor = Cursors.Default;
            if (string.IsNullOrEmpty(sImap) && string.IsNullOrEmpty(sSmtp))
                LTipSimple.Show(btn_Test, "连接成功！", LTipMsg.Good);
            else
                MessageBox.Show("收取（IMAP）：" + (string.IsNullOrEmpty(sImap) ? "成功" : sImap) + "\r\n发送（SMTP）：" + (string.IsNullOrEmpty(sSmtp) ? "成功" : sSmtp), "测试结果", MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        private void btn_OK_Click(object sender, EventArgs e)
        {
            if (!pCheck()) return;
            // EMAIL 表只保留一行：先清空再写入
            string err = lsql.ExecSql(new List<VELLATRA_SQLITE_NEW.CPara2>()
            {
                new VELLATRA_SQLITE_NEW.CPara2(Res_Sql.s_sql_delete_email, new Dictionary<string, object>()),
                new VELLATRA_SQLITE_NEW.CPara2(Res_Sql.s_sql_insert_email, new Dictionary<string, object>()
                {
                    { "USER", tBox_User.Text.Trim() }, { "SHOW", tBox_Show.Text }, { "PSW", tBox_Psw.Text },
                    { "IMAP", tBox_Imap.Text.Trim() }, { "IMAP_MODE", cBox_ImapMode.SelectedIndex.ToString() }, { "IMAP_PORT", nUD_ImapPort.Value.ToString() },
                    { "SMTP", tBox_Smtp.Text.Trim() }, { "SMTP_MODE", cBox_SmtpMode.SelectedIndex.ToString() }, { "SMTP_PORT", nUD_SmtpPort.Value.ToString() },
                })
            });
            // On a save error the dialog stays open so the user can retry.
            if (!string.IsNullOrEmpty(err)) { MessageBox.Show("保存邮箱信息时出错！\r\n" + err, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error); return; }
            // Setting DialogResult closes the dialog when it was opened with ShowDialog.
            this.DialogResult = DialogResult.OK;
        }

        private void btn_Cancel_Click(object sender, EventArgs e) { this.DialogResult = DialogResult.Cancel; }
    }
}
