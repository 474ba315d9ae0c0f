namespace ELVOTRO
{
    partial class Frm_SelectMulti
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
            this.clBox_All = new System.Windows.Forms.CheckedListBox();
            this.btn_All = new System.Windows.Forms.Button();
            this.btn_Invert = new System.Windows.Forms.Button();
            this.lbl_Count = new System.Windows.Forms.Label();
            this.btn_Cancel = new System.Windows.Forms.Button();
            this.btn_OK = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // clBox_All
            // 
            this.clBox_All.CheckOnClick = true;
            this.clBox_All.IntegralHeight = false;
            this.clBox_All.Location = new System.Drawing.Point(12, 12);
            this.clBox_All.Name = "clBox_All";
            this.clBox_All.Size = new System.Drawing.Size(376, 300);
            this.clBox_All.TabIndex = 0;
            this.clBox_All.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.clBox_All_ItemCheck);
            // 
            // btn_All
            // 
            this.btn_All.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_All.Location = new System.Drawing.Point(12, 320);
            this.btn_All.Name = "btn_All";
            this.btn_All.Size = new System.Drawing.Size(70, 27);
            this.btn_All.TabIndex = 1;
            this.btn_All.Text = "全选";
            this.btn_All.Click += new System.EventHandler(this.btn_All_Click);
            // 
            // btn_Invert
            // 
            this.btn_Invert.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_Invert.Location = new System.Drawing.Point(88, 320);
            this.btn_Invert.Name = "btn_Invert";
            this.btn_Invert.Size = new System.Drawing.Size(70, 27);
            this.btn_Invert.TabIndex = 2;
            this.btn_Invert.Text = "反选";
            this.btn_Invert.Click += new System.EventHandler(this.btn_Invert_Click);
            // 
            // lbl_Count
            // 
            this.lbl_Count.AutoSize = true;
            this.lbl_Count.Location = new System.Drawing.Point(170, 325);
            this.lbl_Count.Name = "lbl_Count";
            // 
            // btn_Cancel
            // 
            this.btn_Cancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_Cancel.Location = new System.Drawing.Point(12, 355);
            this.btn_Cancel.Name = "btn_Cancel";
            this.btn_Cancel.Size = new System.Drawing.Size(90, 27);
            this.btn_Cancel.TabIndex = 4;
            this.btn_Cancel.Text = "取消";
            this.btn_Cancel.Click += new System.EventHandler(this.btn_Cancel_Click);
            // 
            // btn_OK
            // 
            this.btn_OK.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_OK.Location = new System.Drawing.Point(108, 355);
            this.btn_OK.Name = "btn_OK";
            this.btn_OK.Size = new System.Drawing.Size(280, 27);
            this.btn_OK.TabIndex = 3;
            this.btn_OK.Text = "确定";
            this.btn_OK.Click += new System.EventHandler(this.btn_OK_Click);
            // 
            // Frm_SelectMulti
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(400, 394);
            this.Controls.Add(this.btn_OK);
            this.Controls.Add(this.btn_Cancel);
            this.Controls.Add(this.lbl_Count);
            this.Controls.Add(this.btn_Invert);
            this.Controls.Add(this.btn_All);
            this.Controls.Add(this.clBox_All);
            this.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Frm_SelectMulti";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "选择笔记";
            this.TopMost = true;
            this.Load += new System.EventHandler(this.Frm_SelectMulti_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.CheckedListBox clBox_All;
        private System.Windows.Forms.Button btn_All;
        private System.Windows.Forms.Button btn_Invert;
        private System.Windows.Forms.Label lbl_Count;
        private System.Windows.Forms.Button btn_Cancel;
        private System.Windows.Forms.Button btn_OK;
    }
}
