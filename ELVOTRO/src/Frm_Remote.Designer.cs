using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Net;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using DrareTec;
using FENDEDOR;
using VellaRio.SQL;
using VellaRio.FILE;

namespace ELVOTRO
{
    public class Frm_Remote : Form
    {
        /// <summary>
        /// 是否已有新数据
        /// </summary>
        public bool Checked { get; set; } = false;

        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
         
        public Frm_Remote()
        {
            InitializeComponent();
            Icon = Res_LOGO.LOGO;
        }

        public VellaRio.NET.VELLATRA_EMAIL leEmail { get; set; }
        public List<string> lsGuid { get; set; }
        public string sPathDB { get; set; }
        public string sPathDBP { get; set; }

        /// <summary>
        /// 显示远程笔记列表
        /// </summary>
        void pShow()
        {
            lBox_List.Items.Clear();
            lBox_List.BeginUpdate(); 
            for (int i = 0; i < leEmail.LE_MailList.lsTitle.Count; i++)
            {
                lBox_List.Items.Add(leEmail.LE_MailList.lsTitle[i]);
            }
            lBox_List.EndUpdate(); 
        }

        /// <summary>
        /// 清空远程笔记列表
        /// </summary>
        void pClearListBox()
        {
            if (lBox_List.InvokeRequired)
                lBox_List.Invoke(
                    new Action(pClearListBox));
  
            else
            {
                lBox_List.Items.Clear();
            }
        }

        /// <summary>
        /// 加载
        /// </summary>
        private void Frm_Remote_Load(object sender, EventArgs e)
        {
            try
            {
                lsqN = new VELLATRA_SQLITE_NEW("data source=" + sPathDB + ";password=" + sPathDBP + ";");
                pShow();

                lpm_GetEmailMsg = new VELLATRA_Progress();
                lpm_GetEmailMsg.L_Title = "获取邮件正文";
                lpm_GetEmailMsg.L_CancelBtnVisiable = false;
                lpm_GetEmailMsg.L_ProgressStyle = ProgressStyle.MarqueeLoop;
                lpm_GetEmailMsg.TopMost = true;
                lpm_GetEmailMsg.L_TextDefault = "正在获取邮件正文……";
                lpm_GetEmailMsg.L_Do += Lpm_GetEmailMsg_L_Do;
            }
            catch (Exception xe)
            {
                MessageBox.Show(xe.ToString(), "错误");
            }
        }

        private void Lpm_GetEmailMsg_L_Do(VELLATRA_Progress sender, L_DoEventArgs e)
        {
            long lUID = (long)e.Argument;
            sender.L_Argument =
               leEmail.GetMailMsg_Uid(lUID);
        }

        /// <summary>
        /// 清空远程笔记
        /// </summary>
        private void btn_Clear_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("确认清空远程笔记？", "警告", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) ==
                    System.Windows.Forms.DialogResult.Yes)
            {
                tBox_Body.ReadOnly = true;
                tBox_Title.ReadOnly = true;
                btn_Add.Enabled = false;
                btn_Append.Enabled = false;
                btn_Cover.Enabled = false;
                tBox_Title.Text = "";
                tBox_Body.Text = "";

                VELLATRA_Progress lpmDel = new VELLATRA_Progress();
                lpmDel.L_Title = "清空远程笔记";
                lpmDel.L_CancelBtnVisiable = false;
                lpmDel.L_ProgressStyle = ProgressStyle.WithoutCancel;
                lpmDel.TopMost = true;
                lpmDel.L_Do += Lpm_Del_L_Do;
                lpmDel.ShowDialog();

                LTipSimple.Show(lBox_List, "清空完毕！");
            }
        }

        private void Lpm_Del_L_Do(VELLATRA_Progress sender, L_DoEventArgs e)
        {
            float n = 100.0f / leEmail.LE_MailList.lsUID.Count;
            for (int i = 0; i < leEmail.LE_MailList.lsUID.Count; i++)
            {
                sender.L_pSetProgress(
                    Convert.ToInt32((i + 1) * n),
                    "正在删除：" + leEmail.LE_MailList.lsTitle[i]);

                leEmail.DeleteMail_Uid(leEmail.LE_MailList.lsUID[i]);
            }

            pClearListBox();
        }

        /// <summary>
        /// 选中笔记
        /// </summary>
        private void lBox_List_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (lBox_List.SelectedIndex > -1)
            {
                int n = lBox_List.SelectedIndex;
                string sMailTitle = leEmail.LE_MailList.lsTitle[n];
                // 标签 "[ELVOTRO][NEW]"、"[ELVOTRO][EDIT" 都是 14 个字符
                string sTag = sMailTitle.Length >= 14 ? sMailTitle.Substring(0, 14) : sMailTitle;

                //新增
                if (sTag == "[ELVOTRO][NEW]")
                {
                    tBox_Body.ReadOnly = true;
                    tBox_Title.ReadOnly = true;
                    btn_Add.Enabled = true;
                    btn_Append.Enabled = false;
                    btn_Cover.Enabled = false;

                    tBox_Title.Text = sMailTitle.Substring(14);
                    lpm_GetEmailMsg.L_Argument = leEmail.LE_MailList.lsUID[n];
                    lpm_GetEmailMsg.ShowDialog();
 
                    string sError = (string)lpm_GetEmailMsg.L_Argument;
                    if (string.IsNullOrEmpty(sError))
                    {
                        if (string.IsNullOrEmpty(leEmail.LE_MailMsg.BodyText))
                        {
                            tBox_Body.Text = pHtmlToText(leEmail.LE_MailMsg.BodyHtmlText);
                        }
                        else
                        {
                            tBox_Body.Text = leEmail.LE_MailMsg.BodyText;
                        }
                        tBox_Title.Focus();
                        tBox_Title.SelectionStart = tBox_Title.SelectionLength;
                    }
                    else
                    {
                        tBox_Body.ReadOnly = true;
                        tBox_Title.ReadOnly = true;
                        btn_Add.Enabled = false;
                        btn_Append.Enabled = false;
                        btn_Cover.Enabled = false;
                        tBox_Title.Text = "";
                        tBox_Body.Text = "";
                        LTipSimple.Show(lBox_List, "读取邮件内容失败！\r\n" + sError, LTipMsg.Error);
                    }
                }
                //修改
                else if (sTag == "[ELVOTRO][EDIT")
                {
                    tBox_Body.ReadOnly = true;
                    tBox_Title.ReadOnly = true;
                    btn_Add.Enabled = false;
                    btn_Append.Enabled = true;
                    btn_Cover.Enabled = true;
                    tBox_Title.Text = sMailTitle.Substring(15).Replace("[", "").Replace("]", "");
                    lpm_GetEmailMsg.L_Argument = leEmail.LE_MailList.lsUID[n];
                    lpm_GetEmailMsg.ShowDialog();
                    string sError = (string)lpm_GetEmailMsg.L_Argument;
                    if (string.IsNullOrEmpty(sError))
                    {
                        tBox_Body.Text = string.IsNullOrEmpty(leEmail.LE_MailMsg.BodyText) ? pHtmlToText(leEmail.LE_MailMsg.BodyHtmlText) : leEmail.LE_MailMsg.BodyText;
                        tBox_Title.Focus();
                        tBox_Title.SelectionStart = tBox_Title.SelectionLength;
                    }
                    else
                    {
                        tBox_Body.ReadOnly = true;
                        tBox_Title.ReadOnly = true;
                        btn_Add.Enabled = false;
                        btn_Append.Enabled = false;
                        btn_Cover.Enabled = false;
                        tBox_Title.Text = "";
                        tBox_Body.Text = "";
                        LTipSimple.Show(lBox_List, "读取邮件内容失败！\r\n" + sError, LTipMsg.Error);
                    }
                }
                else
                {
                    tBox_Body.ReadOnly = true;
                    tBox_Title.ReadOnly = true;
                    btn_Add.Enabled = false;
                    btn_Append.Enabled = false;
                    btn_Cover.Enabled = false;
                    LTipSimple.Show(lBox_List, "标题格式有误\r\n无法加载！", LTipMsg.Error);
                }
            }
        }

        /// <summary>
        /// 将HTML正文转换为纯文本
        /// </summary>
        private static string pHtmlToText(string sHtml)
        {
            if (string.IsNullOrEmpty(sHtml))
                return "";
            string s = Regex.Replace(sHtml, @"<(script|style|head|title)\b[^>]*>.*?</\1\s*>", "", RegexOptions.IgnoreCase | RegexOptions.Singleline);
            s = Regex.Replace(s, @"<!--.*?-->", "", RegexOptions.Singleline);
            s = Regex.Replace(s, @"\s+", " ");
            s = Regex.Replace(s, @"<br\s*/?>", "\r\n", RegexOptions.IgnoreCase);
            s = Regex.Replace(s, @"</(p|div|li|tr|h[1-6])\s*>", "\r\n", RegexOptions.IgnoreCase);
            s = Regex.Replace(s, @"<[^>]*>", "");
            return WebUtility.HtmlDecode(s).Trim();
        }

        /// <summary>
        /// 删除远程笔记
        /// </summary>
        private void btn_Del_Click(object sender, EventArgs e)
        {
            if (lBox_List.SelectedIndex > -1)
            {
                if (MessageBox.Show("确认删除远程笔记？", "警告", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) ==
                    System.Windows.Forms.DialogResult.Yes)
                {
                    int n = lBox_List.SelectedIndex;
                    string sError = leEmail.DeleteMail_Uid(leEmail.LE_MailList.lsUID[n]);
                    if (string.IsNullOrEmpty(sError))
                    {
                        leEmail.LE_MailList.lsTitle.RemoveAt(n);
                        leEmail.LE_MailList.lsUID.RemoveAt(n);
                        lBox_List.Items.RemoveAt(n);

                        tBox_Body.ReadOnly = true;
                        tBox_Title.ReadOnly = true;
                        btn_Add.Enabled = false;
                        btn_Append.Enabled = false;
                        btn_Cover.Enabled = false;
                        tBox_Title.Text = "";
                        tBox_Body.Text = "";

                        LTipSimple.Show(lBox_List, "删除成功！", LTipMsg.Success);
                    }
                    else
                    {
                        LTipSimple.Show(lBox_List, "删除失败！\r\n" + sError, LTipMsg.Error);
                    }
                }
            }
            else
            {
                LTipSimple.Show(lBox_List, "未选中笔记！", LTipMsg.Error);
            }
        }

        /// <summary>
        /// 保存为新笔记
        /// </summary>
        private void btn_Add_Click(object sender, EventArgs e)
        {

            string sMainGuid = Guid.NewGuid().ToString("N");
            string sNow = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            string sEdit = sNow;

            string sTitle = string.IsNullOrEmpty(tBox_Title.Text) ? "无标题" : tBox_Title.Text;
            string sRichType = "0";
            string sBody = tBox_Body.Text;

            byte[] bRichBody = null;
            string sSuffix = ".txt";
            string sSize = "0";
            string sMode = "无";
            string sLevel = "一般";
            string sLabel = "#远程笔记";
            string sType = "0";
            string sPsw = "";
            string sPswNote = "";
            string sEditorMsg = "";
            string sAttachHas = "";
 
            List<VELLATRA_SQLITE_NEW.CPara2> li = new List<VELLATRA_SQLITE_NEW.CPara2>();
            li.Add(new VELLATRA_SQLITE_NEW.CPara2(Res_Sql.s_sql_insert_main, new Dictionary<string, object>() {
                { "GUID",sMainGuid},
                { "LCREATE",sNow},
                { "EDIT",sEdit},
                { "TITLE",sTitle},
                { "RICHTYPE",sRichType},
                { "BODY",sBody},
                { "RICHBODY",bRichBody},
                { "SUFFIX",sSuffix},
                { "SIZE",sSize},
                { "MODE",sMode},
                { "LEVEL",sLevel},
                { "LABEL",sLabel},
                { "TYPE",sType},
                { "PSW",sPsw},
                { "PSWNOTE",sPswNote},
                { "EDITORMSG",sEditorMsg},
                { "ATTACHHAS",sAttachHas},
                { "SUMMARY",""},
            }));
            li.Add(new VELLATRA_SQLITE_NEW.CPara2(Res_Sql.s_sql_insert_edit, new Dictionary<string, object>() {
                { "GUID",Guid.NewGuid().ToString("N")},
                { "MAINGUID",sMainGuid},
                { "LCREATE",sNow},
                { "EDIT",sEdit},
                { "TITLE",sTitle},
                { "RICHTYPE",sRichType},
                { "BODY",sBody},
                { "RICHBODY",bRichBody},
                { "SUFFIX",sSuffix},
                { "SIZE",sSize},
                { "MODE",sMode},
                { "LEVEL",sLevel},
                { "LABEL",sLabel},
                { "TYPE",sType},
                { "PSW",sPsw},
                { "PSWNOTE",sPswNote},
                { "EDITORMSG",sEditorMsg},
                { "ATTACHHAS",sAttachHas},
                { "SUMMARY",""},
            }));
            string s = lsqN.ExecSql(li);

            if (!string.IsNullOrEmpty(s))
            {
                LTipSimple.Show(btn_Add, "保存笔记时出现错误！\r\n" + s, LTipMsg.Error);
            }
            else
            {
                LTipSimple.Show(btn_Add, "保存成功！");
                tBox_Body.ReadOnly = true;
                tBox_Title.ReadOnly = true;
                btn_Add.Enabled = false;
                btn_Append.Enabled = false;
                btn_Cover.Enabled = false;
                tBox_Title.Text = "";
                tBox_Body.Text = "";

                int n = lBox_List.SelectedIndex;
                s = leEmail.DeleteMail_Uid(leEmail.LE_MailList.lsUID[n]);
                if (string.IsNullOrEmpty(s))
                {                  
                    leEmail.LE_MailList.lsTitle.RemoveAt(n);
                    leEmail.LE_MailList.lsUID.RemoveAt(n);
                    lBox_List.Items.RemoveAt(n);
                }
                else
                {
                    LTipSimple.Show(lBox_List, "删除已保存过的远程笔记失败！\r\n" + s, LTipMsg.Error);
                }
            }
        }

        /// <summary>
        /// 覆盖原笔记
        /// </summary> 
        private void btn_Cover_Click(object sender, EventArgs e)
        {
            string sGuid = tBox_Title.Text;
            if (lsGuid.Contains(sGuid))
            {
                string sError;
                var dt = lsqN.GetDataTable(Res_Sql.s_sql_select_main_where_guid.Replace("[GUID]", sGuid), out sError);
                if (!string.IsNullOrEmpty(sError))
                {
                    LTipSimple.Show(btn_Add, "读取原笔记内容时出错！\r\n" + sError, LTipMsg.Error);
                }
                else
                {
                    string sBody = tBox_Body.Text;

                    VELLATRA_Progress lpm = new VELLATRA_Progress();
                    lpm.L_Title = "保存笔记";
                    lpm.L_CancelBtnVisiable = false;
                    lpm.L_ProgressStyle = ProgressStyle.MarqueeLoop;
                    lpm.L_Argument = new List<object>()
                    {
                        sGuid,sBody,dt
                    };
                    lpm.L_TextDefault = "正在保存……";
                    lpm.L_Do += Lpm_save_L_Do;
                    lpm.ShowDialog();

                    sError = (string)lpm.L_Argument;
                    if (!string.IsNullOrEmpty(sError))
                    {
                        LTipSimple.Show(btn_Add, "保存笔记时出现错误！\r\n" + sError, LTipMsg.Error);
                    }
                    else
                    {
                        LTipSimple.Show(btn_Add, "覆盖成功！");
                        tBox_Body.ReadOnly = true;
                        tBox_Title.ReadOnly = true;
                        btn_Add.Enabled = false;
                        btn_Append.Enabled = false;
                        btn_Cover.Enabled = false;
                        tBox_Title.Text = "";
                        tBox_Body.Text = "";

                        int n = lBox_List.SelectedIndex;
                        sError = leEmail.DeleteMail_Uid(leEmail.LE_MailList.lsUID[n]);
                        if (string.IsNullOrEmpty(sError))
                        {
                            leEmail.LE_MailList.lsTitle.RemoveAt(n);
                            leEmail.LE_MailList.lsUID.RemoveAt(n);
                            lBox_List.Items.RemoveAt(n);
                        }
                        else
                        {
                            LTipSimple.Show(lBox_List, "删除已覆盖过的远程笔记失败！\r\n" + sError, LTipMsg.Error);
                        }
                    }
                }
            }
            else
            {
                LTipSimple.Show(lBox_List, "未找到原笔记！\r\n可能原因：\r\n1，原笔记可能已被删除；\r\n2，修改码不对。", LTipMsg.Error);
            }
        }

        private void Lpm_save_L_Do(VELLATRA_Progress sender, L_DoEventArgs e)
        {
            List<object> li = (List<object>)e.Argument;
            string sGuid = (string)li[0];
            string sBody = (string)li[1];
            DataTable dt = (DataTable)li[2];

            string sEdit = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");

            List<VELLATRA_SQLITE_NEW.CPara2> lis = new List<VELLATRA_SQLITE_NEW.CPara2>();
            lis.Add(new VELLATRA_SQLITE_NEW.CPara2(Res_Sql.s_sql_update_main_edit_body, new Dictionary<string, object>() {
                            { "EDIT",sEdit},
                            { "BODY",sBody},
                            { "GUID",sGuid}
                        }));
            lis.Add(new VELLATRA_SQLITE_NEW.CPara2(Res_Sql.s_sql_insert_edit, new Dictionary<string, object>() {
                            { "GUID",Guid.NewGuid().ToString("N")},
                            { "MAINGUID",sGuid},
                            { "LCREATE",dt.Rows[0]["LCREATE"]},
                            { "EDIT",sEdit},
                            { "TITLE",dt.Rows[0]["TITLE"]},
                            { "RICHTYPE",dt.Rows[0]["RICHTYPE"]},
                            { "BODY",sBody},
                            { "RICHBODY",dt.Rows[0]["RICHBODY"]},
                            { "SUFFIX",dt.Rows[0]["SUFFIX"]},
                            { "SIZE",dt.Rows[0]["SIZE"]},
                            { "MODE",dt.Rows[0]["MODE"]},
                            { "LEVEL",dt.Rows[0]["LEVEL"]},
                            { "LABEL",dt.Rows[0]["LABEL"]},
                            { "TYPE",dt.Rows[0]["TYPE"]},
                            { "PSW",dt.Rows[0]["PSW"]},
                            { "PSWNOTE",dt.Rows[0]["PSWNOTE"]},
                            { "EDITORMSG",dt.Rows[0]["EDITORMSG"]},
                            { "ATTACHHAS",dt.Rows[0]["ATTACHHAS"]},
                            { "SUMMARY",dt.Rows[0]["SUMMARY"]},
                        }));
            sender.L_Argument = lsqN.ExecSql(lis);
        }

        /// <summary>
        /// 追加到原笔记
        /// </summary>
        private void btn_Append_Click(object sender, EventArgs e)
        {
            string sGuid = tBox_Title.Text;
            if (lsGuid.Contains(sGuid))
            {
                string sError;
                var dt = lsqN.GetDataTable(Res_Sql.s_sql_select_main_where_guid.Replace("[GUID]", sGuid), out sError);
                if (!string.IsNullOrEmpty(sError))
                {
                    LTipSimple.Show(btn_Add, "读取原笔记内容时出错！\r\n" + sError, LTipMsg.Error);
                }
                else
                {
                    string sBody = L_Func.DBToString(dt.Rows[0]["BODY"]);
                    sBody = sBody + "\r\n\r\n－－－－－远程笔记追加－－－－－\r\n\r\n" + tBox_Body.Text;

                    VELLATRA_Progress lpm = new VELLATRA_Progress();
                    lpm.L_Title = "保存笔记";
                    lpm.L_CancelBtnVisiable = false;
                    lpm.L_ProgressStyle = ProgressStyle.MarqueeLoop;
                    lpm.L_Argument = new List<object>()
                    {
                        sGuid,sBody,dt
                    };
                    lpm.L_TextDefault = "正在保存……";
                    lpm.L_Do += Lpm_save_L_Do;
                    lpm.ShowDialog();

                    sError = (string)lpm.L_Argument;
                    if (!string.IsNullOrEmpty(sError))
                    {
                        LTipSimple.Show(btn_Add, "保存笔记时出现错误！\r\n" + sError, LTipMsg.Error);
                    }
                    else
                    {
                        LTipSimple.Show(btn_Add, "追加成功！");
                        tBox_Body.ReadOnly = true;
                        tBox_Title.ReadOnly = true;
                        btn_Add.Enabled = false;
                        btn_Append.Enabled = false;
                        btn_Cover.Enabled = false;
                        tBox_Title.Text = "";
                        tBox_Body.Text = "";

                        int n = lBox_List.SelectedIndex;
                        sError = leEmail.DeleteMail_Uid(leEmail.LE_MailList.lsUID[n]);
                        if (string.IsNullOrEmpty(sError))
                        {
                            leEmail.LE_MailList.lsTitle.RemoveAt(n);
                            leEmail.LE_MailList.lsUID.RemoveAt(n);
                            lBox_List.Items.RemoveAt(n);
                        }
                        else
                        {
                            LTipSimple.Show(lBox_List, "删除已追加过的远程笔记失败！\r\n" + sError, LTipMsg.Error);
                        }
                    }

                }
            }
            else
            {
                LTipSimple.Show(lBox_List, "未找到原笔记！\r\n可能原因：\r\n1，原笔记可能已被删除；\r\n2，修改码不对。", LTipMsg.Error);
            }
        }

        /// <summary>
        /// 复制到剪切板
        /// </summary>
        private void tBtn_CopyToClip_Click(object sender, EventArgs e)
        {
            string sTemp = "标题：" + tBox_Title.Text + "\r\n正文：\r\n" + tBox_Body.Text;
            Clipboard.SetText(sTemp);
        }

        /// <summary>
        /// 启用编辑
        /// </summary>
        private void tBtn_EnableEdit_Click(object sender, EventArgs e)
        {
            tBox_Body.ReadOnly = false;
            tBox_Title.ReadOnly = false;
        }
        

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Frm_Remote));
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.lBox_List = new System.Windows.Forms.ListBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btn_Del = new System.Windows.Forms.Button();
            this.btn_Clear = new System.Windows.Forms.Button();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.tBtn_CopyToClip = new System.Windows.Forms.ToolStripButton();
            this.tBtn_EnableEdit = new System.Windows.Forms.ToolStripButton();
            this.tBox_Body = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.tBox_Title = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.btn_Append = new System.Windows.Forms.Button();
            this.btn_Cover = new System.Windows.Forms.Button();
            this.btn_Add = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.lBox_List);
            this.groupBox1.Controls.Add(this.panel1);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Left;
            this.groupBox1.Location = new System.Drawing.Point(0, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(238, 495);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "远程笔记列表";
            // 
            // lBox_List
            // 
            this.lBox_List.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lBox_List.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.lBox_List.FormattingEnabled = true;
            this.lBox_List.HorizontalScrollbar = true;
            this.lBox_List.ItemHeight = 21;
            this.lBox_List.Location = new System.Drawing.Point(3, 63);
            this.lBox_List.Name = "lBox_List";
            this.lBox_List.Size = new System.Drawing.Size(232, 429);
            this.lBox_List.TabIndex = 1;
            this.lBox_List.SelectedIndexChanged += new System.EventHandler(this.lBox_List_SelectedIndexChanged);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btn_Del);
            this.panel1.Controls.Add(this.btn_Clear);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(3, 19);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(232, 44);
            this.panel1.TabIndex = 0;
            // 
            // btn_Del
            // 
            this.btn_Del.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_Del.Location = new System.Drawing.Point(5, 6);
            this.btn_Del.Name = "btn_Del";
            this.btn_Del.Size = new System.Drawing.Size(109, 30);
            this.btn_Del.TabIndex = 5;
            this.btn_Del.Text = "删除选中笔记";
            this.btn_Del.UseVisualStyleBackColor = true;
            this.btn_Del.Click += new System.EventHandler(this.btn_Del_Click);
            // 
            // btn_Clear
            // 
            this.btn_Clear.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_Clear.Location = new System.Drawing.Point(120, 6);
            this.btn_Clear.Name = "btn_Clear";
            this.btn_Clear.Size = new System.Drawing.Size(109, 30);
            this.btn_Clear.TabIndex = 4;
            this.btn_Clear.Text = "清空远程笔记";
            this.btn_Clear.UseVisualStyleBackColor = true;
            this.btn_Clear.Click += new System.EventHandler(this.btn_Clear_Click);
            // 
            // groupBox3
            // 
            this.groupBox3.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox3.Controls.Add(this.toolStrip1);
            this.groupBox3.Controls.Add(this.tBox_Body);
            this.groupBox3.Controls.Add(this.label2);
            this.groupBox3.Controls.Add(this.tBox_Title);
            this.groupBox3.Controls.Add(this.label1);
            this.groupBox3.Location = new System.Drawing.Point(244, 69);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(562, 418);
            this.groupBox3.TabIndex = 2;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "笔记内容";
            // 
            // toolStrip1
            // 
            this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tBtn_CopyToClip,
            this.tBtn_EnableEdit});
            this.toolStrip1.Location = new System.Drawing.Point(3, 19);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(556, 25);
            this.toolStrip1.TabIndex = 4;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // tBtn_CopyToClip
            // 
            this.tBtn_CopyToClip.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tBtn_CopyToClip.Image = ((System.Drawing.Image)(resources.GetObject("tBtn_CopyToClip.Image")));
            this.tBtn_CopyToClip.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tBtn_CopyToClip.Name = "tBtn_CopyToClip";
            this.tBtn_CopyToClip.Size = new System.Drawing.Size(84, 22);
            this.tBtn_CopyToClip.Text = "复制到剪切板";
            this.tBtn_CopyToClip.Click += new System.EventHandler(this.tBtn_CopyToClip_Click);
            // 
            // tBtn_EnableEdit
            // 
            this.tBtn_EnableEdit.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tBtn_EnableEdit.Image = ((System.Drawing.Image)(resources.GetObject("tBtn_EnableEdit.Image")));
            this.tBtn_EnableEdit.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tBtn_EnableEdit.Name = "tBtn_EnableEdit";
            this.tBtn_EnableEdit.Size = new System.Drawing.Size(60, 22);
            this.tBtn_EnableEdit.Text = "启用编辑";
            this.tBtn_EnableEdit.Click += new System.EventHandler(this.tBtn_EnableEdit_Click);
            // 
            // tBox_Body
            // 
            this.tBox_Body.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tBox_Body.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.tBox_Body.Location = new System.Drawing.Point(16, 108);
            this.tBox_Body.Multiline = true;
            this.tBox_Body.Name = "tBox_Body";
            this.tBox_Body.ReadOnly = true;
            this.tBox_Body.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.tBox_Body.Size = new System.Drawing.Size(540, 297);
            this.tBox_Body.TabIndex = 3;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(13, 88);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(44, 17);
            this.label2.TabIndex = 2;
            this.label2.Text = "正文：";
            // 
            // tBox_Title
            // 
            this.tBox_Title.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tBox_Title.Location = new System.Drawing.Point(65, 53);
            this.tBox_Title.Name = "tBox_Title";
            this.tBox_Title.ReadOnly = true;
            this.tBox_Title.Size = new System.Drawing.Size(491, 23);
            this.tBox_Title.TabIndex = 1;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(15, 59);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(44, 17);
            this.label1.TabIndex = 0;
            this.label1.Text = "标题：";
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.btn_Append);
            this.groupBox4.Controls.Add(this.btn_Cover);
            this.groupBox4.Controls.Add(this.btn_Add);
            this.groupBox4.Location = new System.Drawing.Point(244, 3);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(562, 60);
            this.groupBox4.TabIndex = 2;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "操作";
            // 
            // btn_Append
            // 
            this.btn_Append.Enabled = false;
            this.btn_Append.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_Append.Location = new System.Drawing.Point(249, 22);
            this.btn_Append.Name = "btn_Append";
            this.btn_Append.Size = new System.Drawing.Size(109, 30);
            this.btn_Append.TabIndex = 2;
            this.btn_Append.Text = "追加到原笔记";
            this.btn_Append.UseVisualStyleBackColor = true;
            this.btn_Append.Click += new System.EventHandler(this.btn_Append_Click);
            // 
            // btn_Cover
            // 
            this.btn_Cover.Enabled = false;
            this.btn_Cover.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_Cover.Location = new System.Drawing.Point(156, 22);
            this.btn_Cover.Name = "btn_Cover";
            this.btn_Cover.Size = new System.Drawing.Size(87, 30);
            this.btn_Cover.TabIndex = 1;
            this.btn_Cover.Text = "覆盖原笔记";
            this.btn_Cover.UseVisualStyleBackColor = true;
            this.btn_Cover.Click += new System.EventHandler(this.btn_Cover_Click);
            // 
            // btn_Add
            // 
            this.btn_Add.Enabled = false;
            this.btn_Add.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_Add.Location = new System.Drawing.Point(6, 22);
            this.btn_Add.Name = "btn_Add";
            this.btn_Add.Size = new System.Drawing.Size(127, 30);
            this.btn_Add.TabIndex = 0;
            this.btn_Add.Text = "保存为新笔记";
            this.btn_Add.UseVisualStyleBackColor = true;
            this.btn_Add.Click += new System.EventHandler(this.btn_Add_Click);
            // 
            // Frm_Remote
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(814, 495);
            this.Controls.Add(this.groupBox4);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox1);
            this.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "Frm_Remote";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "远程笔记";
            this.TopMost = true;
            this.Load += new System.EventHandler(this.Frm_Remote_Load);
            this.groupBox1.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private VellaRio.SQL.VELLATRA_SQLITE_NEW lsqN;
        private GroupBox groupBox1;
        private ListBox lBox_List;
        private Panel panel1;
        private Button btn_Del;
        private Button btn_Clear;
        private GroupBox groupBox3;
        private TextBox tBox_Body;
        private Label label2;
        private TextBox tBox_Title;
        private Label label1;
        private GroupBox groupBox4;
        private Button btn_Add;
        private ToolStrip toolStrip1;
        private ToolStripButton tBtn_CopyToClip;
        private ToolStripButton tBtn_EnableEdit;
        private Button btn_Append;
        private Button btn_Cover;
        private VELLATRA_Progress lpm_GetEmailMsg;
    }
}
