namespace LNStartUp
{
    partial class Frm_NewUser
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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

        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.tBox_Name = new System.Windows.Forms.TextBox();
            this.tBox_Note = new System.Windows.Forms.TextBox();
            this.panel_Color = new System.Windows.Forms.Panel();
            this.tBox_Psw = new System.Windows.Forms.TextBox();
            this.tBox_Psw2 = new System.Windows.Forms.TextBox();
            this.lbl_Msg = new System.Windows.Forms.Label();
            this.btn_OK = new System.Windows.Forms.Button();
            this.btn_Cancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 15);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(90, 21);
            this.label1.Text = "名称：";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 50);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(90, 21);
            this.label2.Text = "说明：";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(12, 85);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(90, 21);
            this.label3.Text = "颜色：";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(12, 120);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(90, 21);
            this.label4.Text = "密码：";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(12, 155);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(90, 21);
            this.label5.Text = "确认密码：";
            // 
            // tBox_Name
            // 
            this.tBox_Name.Location = new System.Drawing.Point(100, 12);
            this.tBox_Name.Name = "tBox_Name";
            this.tBox_Name.Size = new System.Drawing.Size(250, 29);
            this.tBox_Name.TabIndex = 0;
            // 
            // tBox_Note
            // 
            this.tBox_Note.Location = new System.Drawing.Point(100, 47);
            this.tBox_Note.Name = "tBox_Note";
            this.tBox_Note.Size = new System.Drawing.Size(250, 29);
            this.tBox_Note.TabIndex = 1;
            // 
            // panel_Color
            // 
            this.panel_Color.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(93)))), ((int)(((byte)(38)))), ((int)(((byte)(158)))));
            this.panel_Color.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel_Color.Cursor = System.Windows.Forms.Cursors.Hand;
            this.panel_Color.Location = new System.Drawing.Point(100, 82);
            this.panel_Color.Name = "panel_Color";
            this.panel_Color.Size = new System.Drawing.Size(60, 27);
            this.panel_Color.TabIndex = 2;
            this.panel_Color.Click += new System.EventHandler(this.panel_Color_Click);
            // 
            // tBox_Psw
            // 
            this.tBox_Psw.Location = new System.Drawing.Point(100, 117);
            this.tBox_Psw.Name = "tBox_Psw";
            this.tBox_Psw.Size = new System.Drawing.Size(250, 29);
            this.tBox_Psw.TabIndex = 3;
            this.tBox_Psw.UseSystemPasswordChar = true;
            // 
            // tBox_Psw2
            // 
            this.tBox_Psw2.Location = new System.Drawing.Point(100, 152);
            this.tBox_Psw2.Name = "tBox_Psw2";
            this.tBox_Psw2.Size = new System.Drawing.Size(250, 29);
            this.tBox_Psw2.TabIndex = 4;
            this.tBox_Psw2.UseSystemPasswordChar = true;
            // 
            // lbl_Msg
            // 
            this.lbl_Msg.ForeColor = System.Drawing.Color.Red;
            this.lbl_Msg.Location = new System.Drawing.Point(12, 192);
            this.lbl_Msg.Name = "lbl_Msg";
            this.lbl_Msg.Size = new System.Drawing.Size(172, 30);
            // 
            // btn_OK
            // 
            this.btn_OK.Location = new System.Drawing.Point(190, 188);
            this.btn_OK.Name = "btn_OK";
            this.btn_OK.Size = new System.Drawing.Size(77, 34);
            this.btn_OK.TabIndex = 5;
            this.btn_OK.Text = "确定";
            this.btn_OK.UseVisualStyleBackColor = true;
            this.btn_OK.Click += new System.EventHandler(this.btn_OK_Click);
            // 
            // btn_Cancel
            // 
            this.btn_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btn_Cancel.Location = new System.Drawing.Point(273, 188);
            this.btn_Cancel.Name = "btn_Cancel";
            this.btn_Cancel.Size = new System.Drawing.Size(77, 34);
            this.btn_Cancel.TabIndex = 6;
            this.btn_Cancel.Text = "取消";
            this.btn_Cancel.UseVisualStyleBackColor = true;
            // 
            // Frm_NewUser
            // 
            this.AcceptButton = this.btn_OK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(10F, 21F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btn_Cancel;
            this.ClientSize = new System.Drawing.Size(362, 234);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.tBox_Name);
            this.Controls.Add(this.tBox_Note);
            this.Controls.Add(this.panel_Color);
            this.Controls.Add(this.tBox_Psw);
            this.Controls.Add(this.tBox_Psw2);
            this.Controls.Add(this.lbl_Msg);
            this.Controls.Add(this.btn_OK);
            this.Controls.Add(this.btn_Cancel);
            this.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Margin = new System.Windows.Forms.Padding(5);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Frm_NewUser";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "新建笔记簿";
            this.TopMost = true;
            this.Load += new System.EventHandler(this.Frm_NewUser_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox tBox_Name;
        private System.Windows.Forms.TextBox tBox_Note;
        private System.Windows.Forms.Panel panel_Color;
        private System.Windows.Forms.TextBox tBox_Psw;
        private System.Windows.Forms.TextBox tBox_Psw2;
        private System.Windows.Forms.Label lbl_Msg;
        private System.Windows.Forms.Button btn_OK;
        private System.Windows.Forms.Button btn_Cancel;
    }
}
