namespace ELVOTRO
{
    partial class Frm_Linked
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
            this.tBox_Code = new System.Windows.Forms.TextBox();
            this.lBox_Links = new System.Windows.Forms.ListBox();
            this.SuspendLayout();
            // 
            // tBox_Code
            // 
            this.tBox_Code.Location = new System.Drawing.Point(12, 12);
            this.tBox_Code.Name = "tBox_Code";
            this.tBox_Code.Size = new System.Drawing.Size(296, 23);
            this.tBox_Code.TabIndex = 0;
            this.tBox_Code.TextChanged += new System.EventHandler(this.tBox_Code_TextChanged);
            this.tBox_Code.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tBox_Code_KeyDown);
            // 
            // lBox_Links
            // 
            this.lBox_Links.ItemHeight = 17;
            this.lBox_Links.Location = new System.Drawing.Point(12, 41);
            this.lBox_Links.Name = "lBox_Links";
            this.lBox_Links.Size = new System.Drawing.Size(296, 191);
            this.lBox_Links.TabIndex = 1;
            this.lBox_Links.DoubleClick += new System.EventHandler(this.lBox_Links_DoubleClick);
            // 
            // Frm_Linked
            // 
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(320, 244);
            this.Controls.Add(this.lBox_Links);
            this.Controls.Add(this.tBox_Code);
            this.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.ForeColor = System.Drawing.Color.Black;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Frm_Linked";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "快捷启动（输入简码，回车打开）";
            this.TopMost = true;
            this.Load += new System.EventHandler(this.Frm_Linked_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.TextBox tBox_Code;
        private System.Windows.Forms.ListBox lBox_Links;
    }
}
