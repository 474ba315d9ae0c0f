namespace ELVOTRO
{
    partial class Frm_ModeMove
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
            this.lc_ModeTree = new ELVOTRO.LC_ModeTree();
            this.SuspendLayout();
            // 
            // lc_ModeTree
            // 
            this.lc_ModeTree.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lc_ModeTree.Name = "lc_ModeTree";
            this.lc_ModeTree.TabIndex = 0;
            this.lc_ModeTree.L_Close += new ELVOTRO.LC_ModeTree.L_CloseEventHandler(this.lc_ModeTree_L_Close);
            // 
            // Frm_ModeMove
            // 
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(240, 295);
            this.Controls.Add(this.lc_ModeTree);
            this.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.ForeColor = System.Drawing.Color.Black;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Frm_ModeMove";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "移动类别到";
            this.TopMost = true;
            this.ResumeLayout(false);

        }

        #endregion

        private ELVOTRO.LC_ModeTree lc_ModeTree;
    }
}
