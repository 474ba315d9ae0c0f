namespace ELVOTRO
{
    partial class Frm_LinkedMgr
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
            this.label2 = new System.Windows.Forms.Label();
            this.tBox_Short = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.tBox_Path = new System.Windows.Forms.TextBox();
            this.btn_Path = new System.Windows.Forms.Button();
            this.label4 = new System.Windows.Forms.Label();
            this.tBox_Note = new System.Windows.Forms.TextBox();
            this.btn_Cancel = new System.Windows.Forms.Button();
            this.btn_OK = new System.Windows.Forms.Button();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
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
            this.tBox_Name.Size = new System.Drawing.Size(294, 23);
            this.tBox_Name.TabIndex = 0;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 45);
            this.label2.Name = "label2";
            this.label2.Text = "简码：";
            // 
            // tBox_Short
            // 
            this.tBox_Short.Location = new System.Drawing.Point(61, 42);
            this.tBox_Short.Name = "tBox_Short";
            this.tBox_Short.Size = new System.Drawing.Size(294, 23);
            this.tBox_Short.TabIndex = 1;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(12, 75);
            this.label3.Name = "label3";
            this.label3.Text = "路径：";
            // 
            // tBox_Path
            // 
            this.tBox_Path.Location = new System.Drawing.Point(61, 72);
            this.tBox_Path.Name = "tBox_Path";
            this.tBox_Path.Size = new System.Drawing.Size(240, 23);
            this.tBox_Path.TabIndex = 2;
            // 
            // btn_Path
            // 
            this.btn_Path.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_Path.Location = new System.Drawing.Point(305, 71);
            this.btn_Path.Name = "btn_Path";
            this.btn_Path.Size = new System.Drawing.Size(50, 25);
            this.btn_Path.TabIndex = 3;
            this.btn_Path.Text = "浏览";
            this.btn_Path.Click += new System.EventHandler(this.btn_Path_Click);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(12, 105);
            this.label4.Name = "label4";
            this.label4.Text = "备注：";
            // 
            // tBox_Note
            // 
            this.tBox_Note.Location = new System.Drawing.Point(61, 102);
            this.tBox_Note.Name = "tBox_Note";
            this.tBox_Note.Size = new System.Drawing.Size(294, 23);
            this.tBox_Note.TabIndex = 4;
            // 
            // btn_Cancel
            // 
            this.btn_Cancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_Cancel.Location = new System.Drawing.Point(15, 137);
            this.btn_Cancel.Name = "btn_Cancel";
            this.btn_Cancel.Size = new System.Drawing.Size(90, 27);
            this.btn_Cancel.TabIndex = 6;
            this.btn_Cancel.Text = "取消";
            this.btn_Cancel.Click += new System.EventHandler(this.btn_Cancel_Click);
            // 
            // btn_OK
            // 
            this.btn_OK.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_OK.Location = new System.Drawing.Point(111, 137);
            this.btn_OK.Name = "btn_OK";
            this.btn_OK.Size = new System.Drawing.Size(244, 27);
            this.btn_OK.TabIndex = 5;
            this.btn_OK.Text = "确定";
            this.btn_OK.Click += new System.EventHandler(this.btn_OK_Click);
            // 
            // Frm_LinkedMgr
            // 
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(367, 176);
            this.Controls.Add(this.btn_OK);
            this.Controls.Add(this.btn_Cancel);
            this.Controls.Add(this.tBox_Note);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.btn_Path);
            this.Controls.Add(this.tBox_Path);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.tBox_Short);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.tBox_Name);
            this.Controls.Add(this.label1);
            this.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.ForeColor = System.Drawing.Color.Black;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Frm_LinkedMgr";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.TopMost = true;
            this.Load += new System.EventHandler(this.Frm_LinkedMgr_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox tBox_Name;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox tBox_Short;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox tBox_Path;
        private System.Windows.Forms.Button btn_Path;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox tBox_Note;
        private System.Windows.Forms.Button btn_Cancel;
        private System.Windows.Forms.Button btn_OK;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
    }
}
