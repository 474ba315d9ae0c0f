namespace ELVOTRO
{
    partial class Frm_EditHistory
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
{
this.splitContainer1 = new System.Windows.Forms.SplitContainer();
this.panel1 = new System.Windows.Forms.Panel();
this.listBox1 = new System.Windows.Forms.ListBox();
this.toolStrip1 = new System.Windows.Forms.ToolStrip();
this.tBtn_Delete = new System.Windows.Forms.ToolStripButton();
this.tBtn_Clear = new System.Windows.Forms.ToolStripButton();
this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
this.tBtn_Output = new System.Windows.Forms.ToolStripButton();
this.tBtn_Diff = new System.Windows.Forms.ToolStripButton();
this.label5 = new System.Windows.Forms.Label();
this.tBox_Title = new System.Windows.Forms.TextBox();
this.label4 = new System.Windows.Forms.Label();
this.tBox_Label = new System.Windows.Forms.TextBox();
this.label3 = new System.Windows.Forms.Label();
this.tBox_Level = new System.Windows.Forms.TextBox();
this.label2 = new System.Windows.Forms.Label();
this.tBox_Mode = new System.Windows.Forms.TextBox();
this.label1 = new System.Windows.Forms.Label();
this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
this.panel_Body = new System.Windows.Forms.Panel();
this.tBox_Body = new System.Windows.Forms.RichTextBox();
((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
this.splitContainer1.Panel1.SuspendLayout();
this.splitContainer1.Panel2.SuspendLayout();
this.splitContainer1.SuspendLayout();
this.panel1.SuspendLayout();
this.toolStrip1.SuspendLayout();
this.panel_Body.SuspendLayout();
this.SuspendLayout();
// 
// splitContainer1
// 
this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
this.splitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
this.splitContainer1.Location = new System.Drawing.Point(0, 0);
this.splitContainer1.Name = "splitContainer1";
// 
// splitContainer1.Panel1
// 
this.splitContainer1.Panel1.Controls.Add(this.panel1);
this.splitContainer1.Panel1.Controls.Add(this.toolStrip1);
// 
// splitContainer1.Panel2
// 
this.splitContainer1.Panel2.Controls.Add(this.panel_Body);
this.splitContainer1.Panel2.Controls.Add(this.label5);
this.splitContainer1.Panel2.Controls.Add(this.tBox_Title);
this.splitContainer1.Panel2.Controls.Add(this.label4);
this.splitContainer1.Panel2.Controls.Add(this.tBox_Label);
this.splitContainer1.Panel2.Controls.Add(this.label3);
this.splitContainer1.Panel2.Controls.Add(this.tBox_Level);
this.splitContainer1.Panel2.Controls.Add(this.label2);
this.splitContainer1.Panel2.Controls.Add(this.tBox_Mode);
this.splitContainer1.Panel2.Controls.Add(this.label1);
this.splitContainer1.Size = new System.Drawing.Size(912, 642);
this.splitContainer1.SplitterDistance = 229;
this.splitContainer1.TabIndex = 0;
// 
// panel1
// 
this.panel1.Controls.Add(this.listBox1);
this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
this.panel1.Location = new System.Drawing.Point(0, 31);
this.panel1.Name = "panel1";
this.panel1.Size = new System.Drawing.Size(229, 611);
this.panel1.TabIndex = 2;
// 
// listBox1
// 
this.listBox1.Dock = System.Windows.Forms.DockStyle.Fill;
this.listBox1.Font = new System.Drawing.Font("微软雅黑", 12F);
this.listBox1.FormattingEnabled = true;
this.listBox1.HorizontalScrollbar = true;
this.listBox1.ItemHeight = 21;
this.listBox1.Location = new System.Drawing.Point(0, 0);
this.listBox1.Name = "listBox1";
this.listBox1.Size = new System.Drawing.Size(229, 611);
this.listBox1.TabIndex = 0;
this.listBox1.SelectedIndexChanged += new System.EventHandler(this.listBox1_SelectedIndexChanged);
// 
// toolStrip1
// 
this.toolStrip1.BackColor = System.Drawing.Color.Transparent;
this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
this.tBtn_Delete,
this.tBtn_Clear,
this.toolStripSeparator1,
this.tBtn_Output,
this.tBtn_Diff});
this.toolStrip1.Location = new System.Drawing.Point(0, 0);
this.toolStrip1.Name = "toolStrip1";
this.toolStrip1.Size = new System.Drawing.Size(229, 31);
this.toolStrip1.TabIndex = 1;
this.toolStrip1.Text = "toolStrip1";
// 
// tBtn_Delete
// 
this.tBtn_Delete.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
this.tBtn_Delete.Image = global::ELVOTRO.Res_Icons.ic_delete_black_24dp;
this.tBtn_Delete.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
this.tBtn_Delete.ImageTransparentColor = System.Drawing.Color.Magenta;
this.tBtn_Delete.Name = "tBtn_Delete";
this.tBtn_Delete.Size = new System.Drawing.Size(28, 28);
this.tBtn_Delete.Text = "删除";
this.tBtn_Delete.ToolTipText = "删除";
this.tBtn_Delete.Click += new System.EventHandler(this.tBtn_Delete_Click);
// 
// tBtn_Clear
// 
this.tBtn_Clear.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
this.tBtn_Clear.Image = global::ELVOTRO.Res_Icons.ic_clear_black_24dp;
this.tBtn_Clear.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
this.tBtn_Clear.ImageTransparentColor = System.Drawing.Color.Magenta;
this.tBtn_Clear.Name = "tBtn_Clear";
this.tBtn_Clear.Size = new System.Drawing.Size(28, 28);
this.tBtn_Clear.Text = "清空";
this.tBtn_Clear.Click += new System.EventHandler(this.tBtn_Clear_Click);
// 
// toolStripSeparator1
// 
this.toolStripSeparator1.Name = "toolStripSeparator1";
this.toolStripSeparator1.Size = new System.Drawing.Size(6, 31);
// 
// tBtn_Output
// 
this.tBtn_Output.Image = global::ELVOTRO.Res_Icons.ic_file_download_black_24dp;
this.tBtn_Output.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
this.tBtn_Output.ImageTransparentColor = System.Drawing.Color.Magenta;
this.tBtn_Output.Name = "tBtn_Output";
this.tBtn_Output.Size = new System.Drawing.Size(60, 28);
this.tBtn_Output.Text = "导出";
this.tBtn_Output.ToolTipText = "导出";
this.tBtn_Output.Click += new System.EventHandler(this.tBtn_Output_Click);
// 
// tBtn_Diff
// 
this.tBtn_Diff.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
this.tBtn_Diff.Image = global::ELVOTRO.Res_Icons2.book_read_line;
this.tBtn_Diff.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
this.tBtn_Diff.ImageTransparentColor = System.Drawing.Color.Magenta;
this.tBtn_Diff.Name = "tBtn_Diff";
this.tBtn_Diff.Size = new System.Drawing.Size(60, 28);
this.tBtn_Diff.Text = "对比";
this.tBtn_Diff.Click += new System.EventHandler(this.tBtn_Diff_Click);
// 
// label5
// 
this.label5.AutoSize = true;
this.label5.Location = new System.Drawing.Point(3, 67);
this.label5.Name = "label5";
this.label5.Size = new System.Drawing.Size(44, 17);
this.label5.TabIndex = 8;
this.label5.Text = "正文：";
// 
// tBox_Title
// 
this.tBox_Title.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
| System.Windows.Forms.AnchorStyles.Right)));
this.tBox_Title.BackColor = System.Drawing.Color.White;
this.tBox_Title.ForeColor = System.Drawing.Color.Black;
this.tBox_Title.Location = new System.Drawing.Point(52, 35);
this.tBox_Title.Name = "tBox_Title";
this.tBox_Title.ReadOnly = true;
this.tBox_Title.Size = new System.Drawing.Size(620, 23);
this.tBox_Title.TabIndex = 7;
// 
// label4
// 
this.label4.AutoSize = true;
this.label4.Location = new System.Drawing.Point(3, 38);
this.label4.Name = "label4";
this.label4.Size = new System.Drawing.Size(44, 17);
this.label4.TabIndex = 6;
this.label4.Text = "标题：";
// 
// tBox_Label
// 
this.tBox_Label.BackColor = System.Drawing.Color.White;
this.tBox_Label.ForeColor = System.Drawing.Color.Black;
this.tBox_Label.Location = new System.Drawing.Point(410, 5);
this.tBox_Label.Name = "tBox_Label";
this.tBox_Label.ReadOnly = true;
this.tBox_Label.Size = new System.Drawing.Size(259, 23);
this.tBox_Label.TabIndex = 5;
// 
// label3
// 
this.label3.AutoSize = true;
this.label3.Location = new System.Drawing.Point(361, 8);
this.label3.Name = "label3";
this.label3.Size = new System.Drawing.Size(44, 17);
this.label3.TabIndex = 4;
this.label3.Text = "标签：";
// 
// tBox_Level
// 
this.tBox_Level.BackColor = System.Drawing.Color.White;
this.tBox_Level.ForeColor = System.Drawing.Color.Black;
this.tBox_Level.Location = new System.Drawing.Point(231, 6);
this.tBox_Level.Name = "tBox_Level";
this.tBox_Level.ReadOnly = true;
this.tBox_Level.Size = new System.Drawing.Size(124, 23);
this.tBox_Level.TabIndex = 3;
// 
// label2
// 
this.label2.AutoSize = true;
this.label2.Location = new System.Drawing.Point(182, 9);
this.label2.Name = "label2";
this.label2.Size = new System.Drawing.Size(44, 17);
this.label2.TabIndex = 2;
this.label2.Text = "级别：";
// 
// tBox_Mode
// 
this.tBox_Mode.BackColor = System.Drawing.Color.White;
this.tBox_Mode.ForeColor = System.Drawing.Color.Black;
this.tBox_Mode.Location = new System.Drawing.Point(52, 6);
this.tBox_Mode.Name = "tBox_Mode";
this.tBox_Mode.ReadOnly = true;
this.tBox_Mode.Size = new System.Drawing.Size(124, 23);
this.tBox_Mode.TabIndex = 1;
// 
// label1
// 
this.label1.AutoSize = true;
this.label1.Location = new System.Drawing.Point(3, 9);
this.label1.Name = "label1";
this.label1.Size = new System.Drawing.Size(44, 17);
this.label1.TabIndex = 0;
this.label1.Text = "类别：";
// 
// panel_Body
// 
this.panel_Body.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
| System.Windows.Forms.AnchorStyles.Left)
| System.Windows.Forms.AnchorStyles.Right)));
this.panel_Body.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
this.panel_Body.Controls.Add(this.tBox_Body);
this.panel_Body.Location = new System.Drawing.Point(6, 87);
this.panel_Body.Name = "panel_Body";
this.panel_Body.Size = new System.Drawing.Size(666, 552);
this.panel_Body.TabIndex = 9;
// 
// tBox_Body
// 
this.tBox_Body.BackColor = System.Drawing.Color.White;
this.tBox_Body.BorderStyle = System.Windows.Forms.BorderStyle.None;
this.tBox_Body.Dock = System.Windows.Forms.DockStyle.Fill;
this.tBox_Body.ForeColor = System.Drawing.Color.Black;
this.tBox_Body.Location = new System.Drawing.Point(0, 0);
this.tBox_Body.Name = "tBox_Body";
this.tBox_Body.ReadOnly = true;
this.tBox_Body.Size = new System.Drawing.Size(664, 550);
this.tBox_Body.TabIndex = 10;
this.tBox_Body.Text = "";
// 
// Frm_EditHistory
// 
this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
this.BackColor = System.Drawing.Color.White;
this.ClientSize = new System.Drawing.Size(912, 642);
this.Controls.Add(this.splitContainer1);
this.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
this.ForeColor = System.Drawing.Color.Black;
this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
this.Name = "Frm_EditHistory";
this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
this.Text = "历史版本查看";
this.TopMost = true;
this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Frm_EditHistory_FormClosing);
this.Load += new System.EventHandler(this.Frm_EditHistory_Load);
this.splitContainer1.Panel1.ResumeLayout(false);
this.splitContainer1.Panel1.PerformLayout();
this.splitContainer1.Panel2.ResumeLayout(false);
this.splitContainer1.Panel2.PerformLayout();
((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
this.splitContainer1.ResumeLayout(false);
this.panel1.ResumeLayout(false);
this.toolStrip1.ResumeLayout(false);
this.toolStrip1.PerformLayout();
this.panel_Body.ResumeLayout(false);
this.ResumeLayout(false);

}

        #endregion

        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.RichTextBox tBox_Body;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton tBtn_Delete;
        private System.Windows.Forms.ToolStripButton tBtn_Output;
        private System.Windows.Forms.TextBox tBox_Mode;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox tBox_Title;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox tBox_Label;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox tBox_Level;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton tBtn_Clear;
        private System.Windows.Forms.ListBox listBox1;
        private System.Windows.Forms.ToolStripButton tBtn_Diff;
        private System.Windows.Forms.Panel panel_Body;
    }
}
