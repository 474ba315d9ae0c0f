namespace LNEditorManager
{
    partial class Frm_Mgr2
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Frm_Mgr2));
            this.lBox_List = new System.Windows.Forms.ListBox();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.tBtn_Refresh = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tBtn_Del = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.tBtn_Add = new System.Windows.Forms.ToolStripButton();
            this.tBtn_Note = new System.Windows.Forms.ToolStripButton();
            this.tBtn_Check = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.tbtn_Update = new System.Windows.Forms.ToolStripButton();
            this.panel1 = new System.Windows.Forms.Panel();
            this.mgr_Editor1 = new LNInterface.Mgr_Editor();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.toolStrip1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // lBox_List
            // 
            this.lBox_List.Dock = System.Windows.Forms.DockStyle.Left;
            this.lBox_List.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lBox_List.FormattingEnabled = true;
            this.lBox_List.ItemHeight = 25;
            this.lBox_List.Location = new System.Drawing.Point(0, 31);
            this.lBox_List.Name = "lBox_List";
            this.lBox_List.Size = new System.Drawing.Size(205, 471);
            this.lBox_List.TabIndex = 3;
            this.lBox_List.SelectedIndexChanged += new System.EventHandler(this.lBox_List_SelectedIndexChanged);
            // 
            // toolStrip1
            // 
            this.toolStrip1.BackColor = System.Drawing.Color.Transparent;
            this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tBtn_Refresh,
            this.toolStripSeparator1,
            this.tBtn_Del,
            this.toolStripSeparator3,
            this.tBtn_Add,
            this.tBtn_Note,
            this.tBtn_Check,
            this.toolStripSeparator2,
            this.tbtn_Update});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(702, 31);
            this.toolStrip1.TabIndex = 2;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // tBtn_Refresh
            // 
            this.tBtn_Refresh.Image = global::LNEditorManager.Res_Icons.ic_refresh_black_24dp;
            this.tBtn_Refresh.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tBtn_Refresh.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tBtn_Refresh.Name = "tBtn_Refresh";
            this.tBtn_Refresh.Size = new System.Drawing.Size(60, 28);
            this.tBtn_Refresh.Text = "刷新";
            this.tBtn_Refresh.Click += new System.EventHandler(this.tBtn_Refresh_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 31);
            // 
            // tBtn_Del
            // 
            this.tBtn_Del.Image = global::LNEditorManager.Res_Icons.ic_delete_black_24dp;
            this.tBtn_Del.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tBtn_Del.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tBtn_Del.Name = "tBtn_Del";
            this.tBtn_Del.Size = new System.Drawing.Size(60, 28);
            this.tBtn_Del.Text = "删除";
            this.tBtn_Del.Click += new System.EventHandler(this.tBtn_Del_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 31);
            // 
            // tBtn_Add
            // 
            this.tBtn_Add.Image = global::LNEditorManager.Res_Icons2.add_circle_line;
            this.tBtn_Add.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tBtn_Add.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tBtn_Add.Name = "tBtn_Add";
            this.tBtn_Add.Size = new System.Drawing.Size(60, 28);
            this.tBtn_Add.Text = "添加";
            this.tBtn_Add.Click += new System.EventHandler(this.tBtn_Add_Click);
            // 
            // tBtn_Note
            // 
            this.tBtn_Note.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.tBtn_Note.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tBtn_Note.Image = ((System.Drawing.Image)(resources.GetObject("tBtn_Note.Image")));
            this.tBtn_Note.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tBtn_Note.Name = "tBtn_Note";
            this.tBtn_Note.Size = new System.Drawing.Size(36, 28);
            this.tBtn_Note.Text = "说明";
            this.tBtn_Note.Click += new System.EventHandler(this.tBtn_Note_Click);
            // 
            // tBtn_Check
            // 
            this.tBtn_Check.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.tBtn_Check.Image = global::LNEditorManager.Res_Icons2.checkbox_multiple_blank_fill;
            this.tBtn_Check.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tBtn_Check.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tBtn_Check.Name = "tBtn_Check";
            this.tBtn_Check.Size = new System.Drawing.Size(96, 28);
            this.tBtn_Check.Text = "有效性检查";
            this.tBtn_Check.Click += new System.EventHandler(this.tBtn_Check_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 31);
            // 
            // tbtn_Update
            // 
            this.tbtn_Update.Image = global::LNEditorManager.Res_Icons.ic_file_download_black_24dp1;
            this.tbtn_Update.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tbtn_Update.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tbtn_Update.Name = "tbtn_Update";
            this.tbtn_Update.Size = new System.Drawing.Size(84, 28);
            this.tbtn_Update.Text = "本地更新";
            this.tbtn_Update.Click += new System.EventHandler(this.tbtn_Update_Click);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.mgr_Editor1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(205, 31);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(497, 471);
            this.panel1.TabIndex = 4;
            // 
            // mgr_Editor1
            // 
            this.mgr_Editor1.BackColor = System.Drawing.Color.White;
            this.mgr_Editor1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mgr_Editor1.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.mgr_Editor1.ForeColor = System.Drawing.Color.Black;
            this.mgr_Editor1.Location = new System.Drawing.Point(0, 0);
            this.mgr_Editor1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.mgr_Editor1.Name = "mgr_Editor1";
            this.mgr_Editor1.Size = new System.Drawing.Size(497, 471);
            this.mgr_Editor1.TabIndex = 0;
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "openFileDialog1";
            // 
            // Frm_Mgr2
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(702, 502);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.lBox_List);
            this.Controls.Add(this.toolStrip1);
            this.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.ForeColor = System.Drawing.Color.Black;
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.MaximizeBox = false;
            this.Name = "Frm_Mgr2";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "管理";
            this.TopMost = true;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Frm_Mgr2_FormClosing);
            this.Load += new System.EventHandler(this.Frm_Mgr_Load);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ListBox lBox_List;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton tBtn_Refresh;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton tBtn_Del;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripButton tBtn_Add;
        private System.Windows.Forms.ToolStripButton tBtn_Note;
        private System.Windows.Forms.Panel panel1;
        private LNInterface.Mgr_Editor mgr_Editor1;
        private System.Windows.Forms.ToolStripButton tBtn_Check;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripButton tbtn_Update;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
    }
}
