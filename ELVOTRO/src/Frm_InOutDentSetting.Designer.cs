namespace ELVOTRO
{
    partial class Frm_InOutDentSetting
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
            this.nud_Indent = new System.Windows.Forms.NumericUpDown();
            this.label2 = new System.Windows.Forms.Label();
            this.nud_Outdent = new System.Windows.Forms.NumericUpDown();
            this.btn_Cancel = new System.Windows.Forms.Button();
            this.btn_OK = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.nud_Indent)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nud_Outdent)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 15);
            this.label1.Name = "label1";
            this.label1.Text = "增加缩进（像素）：";
            // 
            // nud_Indent
            // 
            this.nud_Indent.Location = new System.Drawing.Point(140, 12);
            this.nud_Indent.Maximum = new decimal(new int[] { 500, 0, 0, 0 });
            this.nud_Indent.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.nud_Indent.Name = "nud_Indent";
            this.nud_Indent.Size = new System.Drawing.Size(100, 23);
            this.nud_Indent.TabIndex = 0;
            this.nud_Indent.Value = new decimal(new int[] { 10, 0, 0, 0 });
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 46);
            this.label2.Name = "label2";
            this.label2.Text = "减少缩进（像素）：";
            // 
            // nud_Outdent
            // 
            this.nud_Outdent.Location = new System.Drawing.Point(140, 43);
            this.nud_Outdent.Maximum = new decimal(new int[] { 500, 0, 0, 0 });
            this.nud_Outdent.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.nud_Outdent.Name = "nud_Outdent";
            this.nud_Outdent.Size = new System.Drawing.Size(100, 23);
            this.nud_Outdent.TabIndex = 1;
            this.nud_Outdent.Value = new decimal(new int[] { 10, 0, 0, 0 });
            // 
            // btn_Cancel
            // 
            this.btn_Cancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_Cancel.Location = new System.Drawing.Point(12, 80);
            this.btn_Cancel.Name = "btn_Cancel";
            this.btn_Cancel.Size = new System.Drawing.Size(80, 27);
            this.btn_Cancel.TabIndex = 3;
            this.btn_Cancel.Text = "取消";
            this.btn_Cancel.Click += new System.EventHandler(this.btn_Cancel_Click);
            // 
            // btn_OK
            // 
            this.btn_OK.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_OK.Location = new System.Drawing.Point(98, 80);
            this.btn_OK.Name = "btn_OK";
            this.btn_OK.Size = new System.Drawing.Size(142, 27);
            this.btn_OK.TabIndex = 2;
            this.btn_OK.Text = "确定";
            this.btn_OK.Click += new System.EventHandler(this.btn_OK_Click);
            // 
            // Frm_InOutDentSetting
            // 
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(252, 119);
            this.Controls.Add(this.btn_OK);
            this.Controls.Add(this.btn_Cancel);
            this.Controls.Add(this.nud_Outdent);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.nud_Indent);
            this.Controls.Add(this.label1);
            this.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.ForeColor = System.Drawing.Color.Black;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Frm_InOutDentSetting";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "缩进值设置";
            this.TopMost = true;
            this.Load += new System.EventHandler(this.Frm_InOutDentSetting_Load);
            ((System.ComponentModel.ISupportInitialize)(this.nud_Indent)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nud_Outdent)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.NumericUpDown nud_Indent;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.NumericUpDown nud_Outdent;
        private System.Windows.Forms.Button btn_Cancel;
        private System.Windows.Forms.Button btn_OK;
    }
}
