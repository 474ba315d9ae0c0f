namespace ELVOTRO
{
    partial class Frm_ColorMgr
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

        #region Windows 窗体设计器生成的代码

        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.tBox_Name = new System.Windows.Forms.TextBox();
            this.btn_ForeColor = new System.Windows.Forms.Button();
            this.btn_BackColor = new System.Windows.Forms.Button();
            this.btn_Font = new System.Windows.Forms.Button();
            this.lbl_Preview = new System.Windows.Forms.Label();
            this.btn_Cancel = new System.Windows.Forms.Button();
            this.btn_OK = new System.Windows.Forms.Button();
            this.colorDialog1 = new System.Windows.Forms.ColorDialog();
            this.fontDialog1 = new System.Windows.Forms.FontDialog();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 15);
            this.label1.Name = "label1";
            this.label1.Text = "名称：";
            // 
            // tBox_Name
            // 
            this.tBox_Name.Location = new System.Drawing.Point(61, 12);
            this.tBox_Name.Name = "tBox_Name";
            this.tBox_Name.Size = new System.Drawing.Size(234, 23);
            this.tBox_Name.TabIndex = 0;
            // 
            // btn_ForeColor
            // 
            this.btn_ForeColor.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_ForeColor.Location = new System.Drawing.Point(12, 45);
            this.btn_ForeColor.Name = "btn_ForeColor";
            this.btn_ForeColor.Size = new System.Drawing.Size(90, 27);
            this.btn_ForeColor.TabIndex = 1;
            this.btn_ForeColor.Text = "字体颜色";
            this.btn_ForeColor.Click += new System.EventHandler(this.btn_ForeColor_Click);
            // 
            // btn_BackColor
            // 
            this.btn_BackColor.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_BackColor.Location = new System.Drawing.Point(108, 45);
            this.btn_BackColor.Name = "btn_BackColor";
            this.btn_BackColor.Size = new System.Drawing.Size(90, 27);
            this.btn_BackColor.TabIndex = 2;
            this.btn_BackColor.Text = "背景颜色";
            this.btn_BackColor.Click += new System.EventHandler(this.btn_BackColor_Click);
            // 
            // btn_Font
            // 
            this.btn_Font.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_Font.Location = new System.Drawing.Point(204, 45);
            this.btn_Font.Name = "btn_Font";
            this.btn_Font.Size = new System.Drawing.Size(91, 27);
            this.btn_Font.TabIndex = 3;
            this.btn_Font.Text = "字体";
            this.btn_Font.Click += new System.EventHandler(this.btn_Font_Click);
            // 
            // lbl_Preview
            // 
            this.lbl_Preview.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbl_Preview.Location = new System.Drawing.Point(12, 80);
            this.lbl_Preview.Name = "lbl_Preview";
            this.lbl_Preview.Size = new System.Drawing.Size(283, 60);
            this.lbl_Preview.Text = "示例文字 AaBbCc 123";
            this.lbl_Preview.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btn_Cancel
            // 
            this.btn_Cancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_Cancel.Location = new System.Drawing.Point(12, 150);
            this.btn_Cancel.Name = "btn_Cancel";
            this.btn_Cancel.Size = new System.Drawing.Size(90, 27);
            this.btn_Cancel.TabIndex = 5;
            this.btn_Cancel.Text = "取消";
            this.btn_Cancel.Click += new System.EventHandler(this.btn_Cancel_Click);
            // 
            // btn_OK
            // 
            this.btn_OK.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_OK.Location = new System.Drawing.Point(108, 150);
            this.btn_OK.Name = "btn_OK";
            this.btn_OK.Size = new System.Drawing.Size(187, 27);
            this.btn_OK.TabIndex = 4;
            this.btn_OK.Text = "确定";
            this.btn_OK.Click += new System.EventHandler(this.btn_OK_Click);
            // 
            // Frm_ColorMgr
            // 
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(307, 189);
            this.Controls.Add(this.btn_OK);
            this.Controls.Add(this.btn_Cancel);
            this.Controls.Add(this.lbl_Preview);
            this.Controls.Add(this.btn_Font);
            this.Controls.Add(this.btn_BackColor);
            this.Controls.Add(this.btn_ForeColor);
            this.Controls.Add(this.tBox_Name);
            this.Controls.Add(this.label1);
            this.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.ForeColor = System.Drawing.Color.Black;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Frm_ColorMgr";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.TopMost = true;
            this.Load += new System.EventHandler(this.Frm_ColorMgr_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox tBox_Name;
        private System.Windows.Forms.Button btn_ForeColor;
        private System.Windows.Forms.Button btn_BackColor;
        private System.Windows.Forms.Button btn_Font;
        private System.Windows.Forms.Label lbl_Preview;
        private System.Windows.Forms.Button btn_Cancel;
        private System.Windows.Forms.Button btn_OK;
        private System.Windows.Forms.ColorDialog colorDialog1;
        private System.Windows.Forms.FontDialog fontDialog1;
    }
}
