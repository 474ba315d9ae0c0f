namespace ELVOTRO
{
    partial class Frm_Email
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.tBox_User = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.tBox_Show = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.tBox_Psw = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.tBox_Imap = new System.Windows.Forms.TextBox();
            this.cBox_ImapMode = new System.Windows.Forms.ComboBox();
            this.nUD_ImapPort = new System.Windows.Forms.NumericUpDown();
            this.label5 = new System.Windows.Forms.Label();
            this.tBox_Smtp = new System.Windows.Forms.TextBox();
            this.cBox_SmtpMode = new System.Windows.Forms.ComboBox();
            this.nUD_SmtpPort = new System.Windows.Forms.NumericUpDown();
            this.btn_Test = new System.Windows.Forms.Button();
            this.btn_Cancel = new System.Windows.Forms.Button();
            this.btn_OK = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.nUD_ImapPort)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nUD_SmtpPort)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 15);
            this.label1.Name = "label1";
            this.label1.Text = "邮箱账号：";
            // 
            // tBox_User
            // 
            this.tBox_User.Location = new System.Drawing.Point(95, 12);
            this.tBox_User.Name = "tBox_User";
            this.tBox_User.Size = new System.Drawing.Size(300, 23);
            this.tBox_User.TabIndex = 0;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 48);
            this.label2.Name = "label2";
            this.label2.Text = "显示名称：";
            // 
            // tBox_Show
            // 
            this.tBox_Show.Location = new System.Drawing.Point(95, 45);
            this.tBox_Show.Name = "tBox_Show";
            this.tBox_Show.Size = new System.Drawing.Size(300, 23);
            this.tBox_Show.TabIndex = 1;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(12, 81);
            this.label3.Name = "label3";
            this.label3.Text = "邮箱密码：";
            // 
            // tBox_Psw
            // 
            this.tBox_Psw.Location = new System.Drawing.Point(95, 78);
            this.tBox_Psw.Name = "tBox_Psw";
            this.tBox_Psw.PasswordChar = '*';
            this.tBox_Psw.Size = new System.Drawing.Size(300, 23);
            this.tBox_Psw.TabIndex = 2;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(12, 114);
            this.label4.Name = "label4";
            this.label4.Text = "IMAP：";
            // 
            // tBox_Imap
            // 
            this.tBox_Imap.Location = new System.Drawing.Point(95, 111);
            this.tBox_Imap.Name = "tBox_Imap";
            this.tBox_Imap.Size = new System.Drawing.Size(150, 23);
            this.tBox_Imap.TabIndex = 3;
            // 
            // cBox_ImapMode
            // 
            this.cBox_ImapMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cBox_ImapMode.Items.AddRange(new object[] { "无", "SSL", "TLS" });
            this.cBox_ImapMode.Location = new System.Drawing.Point(251, 110);
            this.cBox_ImapMode.Name = "cBox_ImapMode";
            this.cBox_ImapMode.Size = new System.Drawing.Size(70, 25);
            this.cBox_ImapMode.TabIndex = 4;
            // 
            // nUD_ImapPort
            // 
            this.nUD_ImapPort.Location = new System.Drawing.Point(327, 111);
            this.nUD_ImapPort.Maximum = new decimal(new int[] { 65535, 0, 0, 0 });
            this.nUD_ImapPort.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.nUD_ImapPort.Name = "nUD_ImapPort";
            this.nUD_ImapPort.Size = new System.Drawing.Size(68, 23);
            this.nUD_ImapPort.TabIndex = 5;
            this.nUD_ImapPort.Value = new decimal(new int[] { 993, 0, 0, 0 });
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(12, 147);
            this.label5.Name = "label5";
            this.label5.Text = "SMTP：";
            // 
            // tBox_Smtp
            // 
            this.tBox_Smtp.Location = new System.Drawing.Point(95, 144);
            this.tBox_Smtp.Name = "tBox_Smtp";
            this.tBox_Smtp.Size = new System.Drawing.Size(150, 23);
            this.tBox_Smtp.TabIndex = 6;
            // 
            // cBox_SmtpMode
            // 
            this.cBox_SmtpMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cBox_SmtpMode.Items.AddRange(new object[] { "无", "SSL", "TLS" });
            this.cBox_SmtpMode.Location = new System.Drawing.Point(251, 143);
            this.cBox_SmtpMode.Name = "cBox_SmtpMode";
            this.cBox_SmtpMode.Size = new System.Drawing.Size(70, 25);
            this.cBox_SmtpMode.TabIndex = 7;
            // 
            // nUD_SmtpPort
            // 
            this.nUD_SmtpPort.Location = new System.Drawing.Point(327, 144);
            this.nUD_SmtpPort.Maximum = new decimal(new int[] { 65535, 0, 0, 0 });
            this.nUD_SmtpPort.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.nUD_SmtpPort.Name = "nUD_SmtpPort";
            this.nUD_SmtpPort.Size = new System.Drawing.Size(68, 23);
            this.nUD_SmtpPort.TabIndex = 8;
            this.nUD_SmtpPort.Value = new decimal(new int[] { 465, 0, 0, 0 });
            // 
            // btn_Test
            // 
            this.btn_Test.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_Test.Location = new System.Drawing.Point(15, 185);
            this.btn_Test.Name = "btn_Test";
            this.btn_Test.Size = new System.Drawing.Size(90, 27);
            this.btn_Test.TabIndex = 11;
            this.btn_Test.Text = "测试连接";
            this.btn_Test.Click += new System.EventHandler(this.btn_Test_Click);
            // 
            // btn_Cancel
            // 
            this.btn_Cancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_Cancel.Location = new System.Drawing.Point(111, 185);
            this.btn_Cancel.Name = "btn_Cancel";
            this.btn_Cancel.Size = new System.Drawing.Size(90, 27);
            this.btn_Cancel.TabIndex = 10;
            this.btn_Cancel.Text = "取消";
            this.btn_Cancel.Click += new System.EventHandler(this.btn_Cancel_Click);
            // 
            // btn_OK
            // 
            this.btn_OK.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_OK.Location = new System.Drawing.Point(207, 185);
            this.btn_OK.Name = "btn_OK";
            this.btn_OK.Size = new System.Drawing.Size(188, 27);
            this.btn_OK.TabIndex = 9;
            this.btn_OK.Text = "确定";
            this.btn_OK.Click += new System.EventHandler(this.btn_OK_Click);
            // 
            // Frm_Email
            // 
            this.AcceptButton = this.btn_OK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(407, 224);
            this.Controls.Add(this.btn_OK);
            this.Controls.Add(this.btn_Cancel);
            this.Controls.Add(this.btn_Test);
            this.Controls.Add(this.nUD_SmtpPort);
            this.Controls.Add(this.cBox_SmtpMode);
            this.Controls.Add(this.tBox_Smtp);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.nUD_ImapPort);
            this.Controls.Add(this.cBox_ImapMode);
            this.Controls.Add(this.tBox_Imap);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.tBox_Psw);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.tBox_Show);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.tBox_User);
            this.Controls.Add(this.label1);
            this.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Frm_Email";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "邮箱设置";
            this.TopMost = true;
            this.Load += new System.EventHandler(this.Frm_Email_Load);
            ((System.ComponentModel.ISupportInitialize)(this.nUD_ImapPort)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nUD_SmtpPort)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox tBox_User;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox tBox_Show;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox tBox_Psw;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox tBox_Imap;
        private System.Windows.Forms.ComboBox cBox_ImapMode;
        private System.Windows.Forms.NumericUpDown nUD_ImapPort;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox tBox_Smtp;
        private System.Windows.Forms.ComboBox cBox_SmtpMode;
        private System.Windows.Forms.NumericUpDown nUD_SmtpPort;
        private System.Windows.Forms.Button btn_Test;
        private System.Windows.Forms.Button btn_Cancel;
        private System.Windows.Forms.Button btn_OK;
    }
}
