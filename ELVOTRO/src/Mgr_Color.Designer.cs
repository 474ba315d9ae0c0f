namespace ELVOTRO
{
    partial class Mgr_Color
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

        #region 组件设计器生成的代码

        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.lbl_Name = new System.Windows.Forms.Label();
            this.lbl_Preview = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 15);
            this.label1.Name = "label1";
            this.label1.Text = "名称：";
            // 
            // lbl_Name
            // 
            this.lbl_Name.AutoSize = true;
            this.lbl_Name.Location = new System.Drawing.Point(100, 15);
            this.lbl_Name.Name = "lbl_Name";
            // 
            // lbl_Preview
            // 
            this.lbl_Preview.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.lbl_Preview.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbl_Preview.Location = new System.Drawing.Point(12, 45);
            this.lbl_Preview.Name = "lbl_Preview";
            this.lbl_Preview.Size = new System.Drawing.Size(346, 303);
            this.lbl_Preview.Text = "示例文字 AaBbCc 123";
            this.lbl_Preview.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // Mgr_Color
            // 
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.lbl_Preview);
            this.Controls.Add(this.lbl_Name);
            this.Controls.Add(this.label1);
            this.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.Name = "Mgr_Color";
            this.Size = new System.Drawing.Size(370, 360);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lbl_Name;
        private System.Windows.Forms.Label lbl_Preview;
    }
}
