namespace ELVOTRO
{
    partial class Frm_Diff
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
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.rtb_1 = new System.Windows.Forms.RichTextBox();
            this.panel_Top1 = new System.Windows.Forms.Panel();
            this.lbl_Title1 = new System.Windows.Forms.Label();
            this.btn_1 = new System.Windows.Forms.Button();
            this.rtb_2 = new System.Windows.Forms.RichTextBox();
            this.panel_Top2 = new System.Windows.Forms.Panel();
            this.lbl_Title2 = new System.Windows.Forms.Label();
            this.btn_2 = new System.Windows.Forms.Button();
            this.panel_Bottom = new System.Windows.Forms.Panel();
            this.lbl_Result = new System.Windows.Forms.Label();
            this.btn_Compare = new System.Windows.Forms.Button();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.panel_Top1.SuspendLayout();
            this.panel_Top2.SuspendLayout();
            this.panel_Bottom.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Panel1.Controls.Add(this.rtb_1);
            this.splitContainer1.Panel1.Controls.Add(this.panel_Top1);
            this.splitContainer1.Panel2.Controls.Add(this.rtb_2);
            this.splitContainer1.Panel2.Controls.Add(this.panel_Top2);
            this.splitContainer1.TabIndex = 0;
            // 
            // rtb_1
            // 
            this.rtb_1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.rtb_1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rtb_1.HideSelection = false;
            this.rtb_1.Name = "rtb_1";
            this.rtb_1.WordWrap = false;
            // 
            // panel_Top1
            // 
            this.panel_Top1.Controls.Add(this.lbl_Title1);
            this.panel_Top1.Controls.Add(this.btn_1);
            this.panel_Top1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel_Top1.Name = "panel_Top1";
            this.panel_Top1.Size = new System.Drawing.Size(480, 36);
            // 
            // lbl_Title1
            // 
            this.lbl_Title1.AutoSize = true;
            this.lbl_Title1.Location = new System.Drawing.Point(100, 10);
            this.lbl_Title1.Name = "lbl_Title1";
            // 
            // btn_1
            // 
            this.btn_1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_1.Location = new System.Drawing.Point(3, 4);
            this.btn_1.Name = "btn_1";
            this.btn_1.Size = new System.Drawing.Size(90, 27);
            this.btn_1.Text = "载入左侧";
            this.btn_1.Click += new System.EventHandler(this.btn_1_Click);
            // 
            // rtb_2
            // 
            this.rtb_2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.rtb_2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rtb_2.HideSelection = false;
            this.rtb_2.Name = "rtb_2";
            this.rtb_2.WordWrap = false;
            // 
            // panel_Top2
            // 
            this.panel_Top2.Controls.Add(this.lbl_Title2);
            this.panel_Top2.Controls.Add(this.btn_2);
            this.panel_Top2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel_Top2.Name = "panel_Top2";
            this.panel_Top2.Size = new System.Drawing.Size(480, 36);
            // 
            // lbl_Title2
            // 
            this.lbl_Title2.AutoSize = true;
            this.lbl_Title2.Location = new System.Drawing.Point(100, 10);
            this.lbl_Title2.Name = "lbl_Title2";
            // 
            // btn_2
            // 
            this.btn_2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_2.Location = new System.Drawing.Point(3, 4);
            this.btn_2.Name = "btn_2";
            this.btn_2.Size = new System.Drawing.Size(90, 27);
            this.btn_2.Text = "载入右侧";
            this.btn_2.Click += new System.EventHandler(this.btn_2_Click);
            // 
            // panel_Bottom
            // 
            this.panel_Bottom.Controls.Add(this.lbl_Result);
            this.panel_Bottom.Controls.Add(this.btn_Compare);
            this.panel_Bottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel_Bottom.Name = "panel_Bottom";
            this.panel_Bottom.Size = new System.Drawing.Size(984, 38);
            // 
            // lbl_Result
            // 
            this.lbl_Result.AutoSize = true;
            this.lbl_Result.Location = new System.Drawing.Point(110, 11);
            this.lbl_Result.Name = "lbl_Result";
            // 
            // btn_Compare
            // 
            this.btn_Compare.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_Compare.Location = new System.Drawing.Point(6, 6);
            this.btn_Compare.Name = "btn_Compare";
            this.btn_Compare.Size = new System.Drawing.Size(90, 27);
            this.btn_Compare.Text = "对比";
            this.btn_Compare.Click += new System.EventHandler(this.btn_Compare_Click);
            // 
            // Frm_Diff
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(984, 601);
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.panel_Bottom);
            this.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.Name = "Frm_Diff";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "文本对比";
            this.Load += new System.EventHandler(this.Frm_Diff_Load);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.panel_Top1.ResumeLayout(false);
            this.panel_Top1.PerformLayout();
            this.panel_Top2.ResumeLayout(false);
            this.panel_Top2.PerformLayout();
            this.panel_Bottom.ResumeLayout(false);
            this.panel_Bottom.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.RichTextBox rtb_1;
        private System.Windows.Forms.Panel panel_Top1;
        private System.Windows.Forms.Label lbl_Title1;
        private System.Windows.Forms.Button btn_1;
        private System.Windows.Forms.RichTextBox rtb_2;
        private System.Windows.Forms.Panel panel_Top2;
        private System.Windows.Forms.Label lbl_Title2;
        private System.Windows.Forms.Button btn_2;
        private System.Windows.Forms.Panel panel_Bottom;
        private System.Windows.Forms.Label lbl_Result;
        private System.Windows.Forms.Button btn_Compare;
    }
}
