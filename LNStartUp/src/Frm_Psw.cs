/*
 * Password prompt for a notebook. The caller sets L_sName and the stored hash L_sPsw. OK hashes
 * the input with the same EncryptMD5 as Frm_NewUser and compares the two strings exactly. A match
 * sets L_Return and closes with OK; otherwise the dialog stays open.
 */
using System;
using System.Windows.Forms;
using VellaRio.TEXT;

namespace LNStartUp
{
    /// <summary>
    /// 输入笔记簿密码：与库中保存的密码（PSW 列，密码的 MD5）比对，通过后返回笔记簿数据库的密钥
    /// </summary>
    public partial class Frm_Psw : Form
    {
        public Frm_Psw()
        {
            InitializeComponent();
            this.Icon = Res_Logo.LOGO;
        }

        /// <summary>
        /// 库中保存的密码（PSW 列）
        /// </summary>
        public string L_sPsw { get; set; }
        /// <summary>
        /// 笔记簿名称
        /// </summary>
        public string L_sName { get; set; }
        /// <summary>
        /// 笔记簿数据库的密钥：输入的密码加上其 MD5 的前 4 位
        /// </summary>
        public string L_Return { get; private set; }

        private void Frm_Psw_Load(object sender, EventArgs e)
        {
            lbl_Name.Text = "笔记簿：" + L_sName;
        }

        private void btn_OK_Click(object sender, EventArgs e)
        {
            string sMd5 = VELLATRA_PSW.EncryptMD5(tBox_Psw.Text);
            if (sMd5 == L_sPsw)
            {
                // For example, the entered text pw whose hash starts with x1y2 yields pwx1y2.
                L_Return = tBox_Psw.Text + sMd5.Substring(0, 4);
                this.DialogResult = DialogResult.OK;
            }
            else
            {
                // 密码错误：留在本窗口重新输入
                lbl_Msg.Text = "密码错误！";
                // Selecting before focusing lets the next keystrokes replace the wrong entry.
                tBox_Psw.SelectAll();
                tBox_Psw.Focus();
            }
        }
    }
}
