namespace ELVOTRO
{
    partial class Frm_Psw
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
            this.tBox_Psw = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.tBox_Psw2 = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.tBox_PswNote = new System.Windows.Forms.TextBox();
            this.lbl_Tip = new System.Windows.Forms.Label();
            this.btn_Cancel = new System.Windows.Forms.Button();
            this.btn_OK = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 15);
            this.label1.Name = "label1";
            this.label1.Text = "密码：";
            // 
            // tBox_Psw
            // 
            this.tBox_Psw.Location = new System.Drawing.Point(92, 12);
            this.tBox_Psw.Name = "tBox_Psw";
            this.tBox_Psw.PasswordChar = '*';
            this.tBox_Psw.Size = new System.Drawing.Size(203, 23);
            this.tBox_Psw.TabIndex = 0;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 48);
            this.label2.Name = "label2";
            this.label2.Text = "确认密码：";
            // 
            // tBox_Psw2
            // 
            this.tBox_Psw2.Location = new System.Drawing.Point(92, 45);
            this.tBox_Psw2.Name = "tBox_Psw2";
            this.tBox_Psw2.PasswordChar = '*';
            this.tBox_Psw2.Size = new System.Drawing.Size(203, 23);
            this.tBox_Psw2.TabIndex = 1;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(12, 81);
            this.label3.Name = "label3";
            this.label3.Text = "密码提示：";
            // 
            // tBox_PswNote
            // 
            this.tBox_PswNote.Location = new System.Drawing.Point(92, 78);
            this.tBox_PswNote.Name = "tBox_PswNote";
            this.tBox_PswNote.Size = new System.Drawing.Size(203, 23);
            this.tBox_PswNote.TabIndex = 2;
            // 
            // lbl_Tip
            // 
            this.lbl_Tip.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.lbl_Tip.AutoSize = true;
            this.lbl_Tip.ForeColor = System.Drawing.Color.Firebrick;
            this.lbl_Tip.Location = new System.Drawing.Point(12, 111);
            this.lbl_Tip.Name = "lbl_Tip";
            this.lbl_Tip.Text = "提示：请牢记密码，密码遗失后无法找回！";
            // 
            // btn_Cancel
            // 
            this.btn_Cancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_Cancel.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.btn_Cancel.Location = new System.Drawing.Point(15, 138);
            this.btn_Cancel.Name = "btn_Cancel";
            this.btn_Cancel.Size = new System.Drawing.Size(90, 27);
            this.btn_Cancel.TabIndex = 4;
            this.btn_Cancel.Text = "取消";
            this.btn_Cancel.Click += new System.EventHandler(this.btn_Cancel_Click);
            // 
            // btn_OK
            // 
            this.btn_OK.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_OK.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.btn_OK.Location = new System.Drawing.Point(111, 138);
            this.btn_OK.Name = "btn_OK";
            this.btn_OK.Size = new System.Drawing.Size(184, 27);
            this.btn_OK.TabIndex = 3;
            this.btn_OK.Text = "确定";
            this.btn_OK.Click += new System.EventHandler(this.btn_OK_Click);
            // 
            // Frm_Psw
            // 
            this.AcceptButton = this.btn_OK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(307, 177);
            this.Controls.Add(this.btn_OK);
            this.Controls.Add(this.btn_Cancel);
            this.Controls.Add(this.lbl_Tip);
            this.Controls.Add(this.tBox_PswNote);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.tBox_Psw2);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.tBox_Psw);
            this.Controls.Add(this.label1);
            this.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Frm_Psw";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "设置密码";
            this.TopMost = true;
            this.Load += new System.EventHandler(this.Frm_Psw_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox tBox_Psw;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox tBox_Psw2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox tBox_PswNote;
        private System.Windows.Forms.Label lbl_Tip;
        private System.Windows.Forms.Button btn_Cancel;
        private System.Windows.Forms.Button btn_OK;
    }
}
