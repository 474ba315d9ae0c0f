namespace ELVOTRO
{
    partial class Frm_ModeLevelSetting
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
            this.panel1 = new System.Windows.Forms.Panel();
            this.rBtn_Mode_Title = new System.Windows.Forms.RadioButton();
            this.rBtn_Mode_None = new System.Windows.Forms.RadioButton();
            this.label1 = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.rBtn_Level_Left = new System.Windows.Forms.RadioButton();
            this.rBtn_Level_None = new System.Windows.Forms.RadioButton();
            this.label2 = new System.Windows.Forms.Label();
            this.btn_OK = new System.Windows.Forms.Button();
            this.btn_Cancel = new System.Windows.Forms.Button();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.rBtn_Mode_Title);
            this.panel1.Controls.Add(this.rBtn_Mode_None);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Location = new System.Drawing.Point(12, 12);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(184, 35);
            this.panel1.TabIndex = 0;
            // 
            // rBtn_Mode_Title
            // 
            this.rBtn_Mode_Title.AutoSize = true;
            this.rBtn_Mode_Title.Location = new System.Drawing.Point(124, 5);
            this.rBtn_Mode_Title.Name = "rBtn_Mode_Title";
            this.rBtn_Mode_Title.Size = new System.Drawing.Size(50, 21);
            this.rBtn_Mode_Title.TabIndex = 3;
            this.rBtn_Mode_Title.Text = "显示";
            this.rBtn_Mode_Title.UseVisualStyleBackColor = true;
            // 
            // rBtn_Mode_None
            // 
            this.rBtn_Mode_None.AutoSize = true;
            this.rBtn_Mode_None.Checked = true;
            this.rBtn_Mode_None.Location = new System.Drawing.Point(56, 5);
            this.rBtn_Mode_None.Name = "rBtn_Mode_None";
            this.rBtn_Mode_None.Size = new System.Drawing.Size(62, 21);
            this.rBtn_Mode_None.TabIndex = 1;
            this.rBtn_Mode_None.TabStop = true;
            this.rBtn_Mode_None.Text = "不显示";
            this.rBtn_Mode_None.UseVisualStyleBackColor = true;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(7, 7);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(44, 17);
            this.label1.TabIndex = 0;
            this.label1.Text = "类别：";
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.rBtn_Level_Left);
            this.panel2.Controls.Add(this.rBtn_Level_None);
            this.panel2.Controls.Add(this.label2);
            this.panel2.Location = new System.Drawing.Point(12, 53);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(184, 35);
            this.panel2.TabIndex = 1;
            // 
            // rBtn_Level_Left
            // 
            this.rBtn_Level_Left.AutoSize = true;
            this.rBtn_Level_Left.Location = new System.Drawing.Point(124, 5);
            this.rBtn_Level_Left.Name = "rBtn_Level_Left";
            this.rBtn_Level_Left.Size = new System.Drawing.Size(50, 21);
            this.rBtn_Level_Left.TabIndex = 2;
            this.rBtn_Level_Left.Text = "显示";
            this.rBtn_Level_Left.UseVisualStyleBackColor = true;
            // 
            // rBtn_Level_None
            // 
            this.rBtn_Level_None.AutoSize = true;
            this.rBtn_Level_None.Checked = true;
            this.rBtn_Level_None.Location = new System.Drawing.Point(56, 5);
            this.rBtn_Level_None.Name = "rBtn_Level_None";
            this.rBtn_Level_None.Size = new System.Drawing.Size(62, 21);
            this.rBtn_Level_None.TabIndex = 1;
            this.rBtn_Level_None.TabStop = true;
            this.rBtn_Level_None.Text = "不显示";
            this.rBtn_Level_None.UseVisualStyleBackColor = true;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(7, 7);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(44, 17);
            this.label2.TabIndex = 0;
            this.label2.Text = "级别：";
            // 
            // btn_OK
            // 
            this.btn_OK.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_OK.Location = new System.Drawing.Point(93, 94);
            this.btn_OK.Name = "btn_OK";
            this.btn_OK.Size = new System.Drawing.Size(103, 26);
            this.btn_OK.TabIndex = 2;
            this.btn_OK.Text = "确定";
            this.btn_OK.UseVisualStyleBackColor = true;
            this.btn_OK.Click += new System.EventHandler(this.btn_OK_Click);
            // 
            // btn_Cancel
            // 
            this.btn_Cancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_Cancel.Location = new System.Drawing.Point(12, 94);
            this.btn_Cancel.Name = "btn_Cancel";
            this.btn_Cancel.Size = new System.Drawing.Size(75, 26);
            this.btn_Cancel.TabIndex = 3;
            this.btn_Cancel.Text = "取消";
            this.btn_Cancel.UseVisualStyleBackColor = true;
            this.btn_Cancel.Click += new System.EventHandler(this.btn_Cancel_Click);
            // 
            // Frm_ModeLevelSetting
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(206, 130);
            this.Controls.Add(this.btn_Cancel);
            this.Controls.Add(this.btn_OK);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.ForeColor = System.Drawing.Color.Black;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Frm_ModeLevelSetting";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "颜色位置设置";
            this.TopMost = true;
            this.Load += new System.EventHandler(this.Frm_ModeLevelSetting_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.RadioButton rBtn_Mode_Title;
        private System.Windows.Forms.RadioButton rBtn_Mode_None;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.RadioButton rBtn_Level_Left;
        private System.Windows.Forms.RadioButton rBtn_Level_None;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button btn_OK;
        private System.Windows.Forms.Button btn_Cancel;
    }
}
