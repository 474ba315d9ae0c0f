namespace ELVOTRO
{
    partial class Frm_BodyView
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
            this.components = new System.ComponentModel.Container();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.tbtn_Topmost = new System.Windows.Forms.ToolStripButton();
            this.tbtn_Opacity = new System.Windows.Forms.ToolStripButton();
            this.tbtn_ShowAttachList = new System.Windows.Forms.ToolStripButton();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.panel_Body = new System.Windows.Forms.Panel();
            this.richTextBox1 = new System.Windows.Forms.RichTextBox();
            this.llBox_Attach = new FENDEDOR.LListBoxPlus();
            this.cMenu_A = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.cMenu_A_Note = new System.Windows.Forms.ToolStripMenuItem();
            this.cMenu_A_Separator = new System.Windows.Forms.ToolStripSeparator();
            this.cMenu_A_Open = new System.Windows.Forms.ToolStripMenuItem();
            this.cMenu_A_Save = new System.Windows.Forms.ToolStripMenuItem();
            this.cMenu_A_Split_1 = new System.Windows.Forms.ToolStripSeparator();
            this.cMenu_A_CopyInnerLink = new System.Windows.Forms.ToolStripMenuItem();
            this.cMenu_A_CopyName = new System.Windows.Forms.ToolStripMenuItem();
            this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
            this.cMenu_Rtb = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.cMenu_Rtb_Copy = new System.Windows.Forms.ToolStripMenuItem();
            this.cMenu_Rtb_SelectAll = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.panel_Body.SuspendLayout();
            this.cMenu_A.SuspendLayout();
            this.cMenu_Rtb.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tbtn_Topmost,
            this.tbtn_Opacity,
            this.tbtn_ShowAttachList});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(923, 31);
            this.toolStrip1.TabIndex = 1;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // tbtn_Topmost
            // 
            this.tbtn_Topmost.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tbtn_Topmost.Image = Res_Icons2.pushpin_line;
            this.tbtn_Topmost.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tbtn_Topmost.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tbtn_Topmost.Name = "tbtn_Topmost";
            this.tbtn_Topmost.Size = new System.Drawing.Size(28, 28);
            this.tbtn_Topmost.Text = "置顶";
            this.tbtn_Topmost.Click += new System.EventHandler(this.tbtn_Topmost_Click);
            // 
            // tbtn_Opacity
            // 
            this.tbtn_Opacity.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tbtn_Opacity.Image = Res_Icons2.contrast_line;
            this.tbtn_Opacity.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tbtn_Opacity.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tbtn_Opacity.Name = "tbtn_Opacity";
            this.tbtn_Opacity.Size = new System.Drawing.Size(28, 28);
            this.tbtn_Opacity.Text = "透明度";
            this.tbtn_Opacity.Click += new System.EventHandler(this.tbtn_Opacity_Click);
            // 
            // tbtn_ShowAttachList
            // 
            this.tbtn_ShowAttachList.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.tbtn_ShowAttachList.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tbtn_ShowAttachList.Image = Res_Icons.ic_last_page_black_24dp;
            this.tbtn_ShowAttachList.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tbtn_ShowAttachList.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tbtn_ShowAttachList.Name = "tbtn_ShowAttachList";
            this.tbtn_ShowAttachList.Size = new System.Drawing.Size(28, 28);
            this.tbtn_ShowAttachList.Text = "显示/隐藏附件列表";
            this.tbtn_ShowAttachList.Click += new System.EventHandler(this.tbtn_ShowAttachList_Click);
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
            this.splitContainer1.Location = new System.Drawing.Point(0, 31);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.panel_Body);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.llBox_Attach);
            this.splitContainer1.Size = new System.Drawing.Size(923, 639);
            this.splitContainer1.SplitterDistance = 716;
            this.splitContainer1.TabIndex = 2;
            // 
            // panel_Body
            // 
            this.panel_Body.Controls.Add(this.richTextBox1);
            this.panel_Body.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_Body.Location = new System.Drawing.Point(0, 0);
            this.panel_Body.Name = "panel_Body";
            this.panel_Body.Size = new System.Drawing.Size(716, 639);
            this.panel_Body.TabIndex = 3;
            // 
            // richTextBox1
            // 
            this.richTextBox1.BackColor = System.Drawing.Color.White;
            this.richTextBox1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.richTextBox1.ContextMenuStrip = this.cMenu_Rtb;
            this.richTextBox1.DetectUrls = false;
            this.richTextBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.richTextBox1.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.richTextBox1.ForeColor = System.Drawing.Color.Black;
            this.richTextBox1.Location = new System.Drawing.Point(0, 0);
            this.richTextBox1.Name = "richTextBox1";
            this.richTextBox1.ReadOnly = true;
            this.richTextBox1.ShortcutsEnabled = false;
            this.richTextBox1.Size = new System.Drawing.Size(716, 639);
            this.richTextBox1.TabIndex = 2;
            this.richTextBox1.TabStop = false;
            this.richTextBox1.Text = "";
            // 
            // llBox_Attach
            // 
            this.llBox_Attach.BackColor = System.Drawing.Color.Transparent;
            this.llBox_Attach.Dock = System.Windows.Forms.DockStyle.Fill;
            this.llBox_Attach.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.llBox_Attach.L_BarColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.llBox_Attach.L_ClickedGuid = "";
            this.llBox_Attach.L_FilterBoxBackColor = System.Drawing.Color.White;
            this.llBox_Attach.L_FilterBoxBorder = System.Windows.Forms.BorderStyle.Fixed3D;
            this.llBox_Attach.L_FilterBoxFontColor = System.Drawing.Color.Black;
            this.llBox_Attach.L_FilterString = "";
            this.llBox_Attach.L_FilterVisible = true;
            this.llBox_Attach.L_IsRound = true;
            this.llBox_Attach.L_PageCtlBarVisible = true;
            this.llBox_Attach.L_PageNowIndex = 1;
            this.llBox_Attach.L_PageSize = 30;
            this.llBox_Attach.L_ScrollInterval = 25F;
            this.llBox_Attach.L_SliderColor = System.Drawing.Color.Silver;
            this.llBox_Attach.L_SliderMouseInColor = System.Drawing.Color.Gray;
            this.llBox_Attach.Location = new System.Drawing.Point(0, 0);
            this.llBox_Attach.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.llBox_Attach.Name = "llBox_Attach";
            this.llBox_Attach.Size = new System.Drawing.Size(203, 639);
            this.llBox_Attach.TabIndex = 4;
            this.llBox_Attach.L_RightClicked += new FENDEDOR.LListBoxPlus.L_RightClickedEventHandler(this.llBox_Attach_L_RightClicked);
            // 
            // cMenu_A
            // 
            this.cMenu_A.BackColor = System.Drawing.Color.White;
            this.cMenu_A.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.cMenu_A_Note,
            this.cMenu_A_Separator,
            this.cMenu_A_Open,
            this.cMenu_A_Save,
            this.cMenu_A_Split_1,
            this.cMenu_A_CopyInnerLink,
            this.cMenu_A_CopyName});
            this.cMenu_A.Name = "cMenu_T";
            this.cMenu_A.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.cMenu_A.Size = new System.Drawing.Size(157, 166);
            // 
            // cMenu_A_Note
            // 
            this.cMenu_A_Note.Image = Res_Icons2.code_view;
            this.cMenu_A_Note.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.cMenu_A_Note.Name = "cMenu_A_Note";
            this.cMenu_A_Note.Size = new System.Drawing.Size(156, 30);
            this.cMenu_A_Note.Text = "查看备注";
            this.cMenu_A_Note.Click += new System.EventHandler(this.cMenu_A_Note_Click);
            // 
            // cMenu_A_Separator
            // 
            this.cMenu_A_Separator.Name = "cMenu_A_Separator";
            this.cMenu_A_Separator.Size = new System.Drawing.Size(153, 6);
            // 
            // cMenu_A_Open
            // 
            this.cMenu_A_Open.Image = Res_Icons.ic_open_in_new_black_24dp;
            this.cMenu_A_Open.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.cMenu_A_Open.Name = "cMenu_A_Open";
            this.cMenu_A_Open.Size = new System.Drawing.Size(156, 30);
            this.cMenu_A_Open.Text = "打开附件";
            this.cMenu_A_Open.Click += new System.EventHandler(this.cMenu_A_Open_Click);
            // 
            // cMenu_A_Save
            // 
            this.cMenu_A_Save.Image = Res_Icons.ic_save_black_24dp;
            this.cMenu_A_Save.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.cMenu_A_Save.Name = "cMenu_A_Save";
            this.cMenu_A_Save.Size = new System.Drawing.Size(156, 30);
            this.cMenu_A_Save.Text = "附件另存为";
            this.cMenu_A_Save.Click += new System.EventHandler(this.cMenu_A_Save_Click);
            // 
            // cMenu_A_Split_1
            // 
            this.cMenu_A_Split_1.Name = "cMenu_A_Split_1";
            this.cMenu_A_Split_1.Size = new System.Drawing.Size(153, 6);
            // 
            // cMenu_A_CopyInnerLink
            // 
            this.cMenu_A_CopyInnerLink.Image = Res_Icons.ic_insert_link_black_24dp;
            this.cMenu_A_CopyInnerLink.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.cMenu_A_CopyInnerLink.Name = "cMenu_A_CopyInnerLink";
            this.cMenu_A_CopyInnerLink.Size = new System.Drawing.Size(156, 30);
            this.cMenu_A_CopyInnerLink.Text = "复制附件内链";
            this.cMenu_A_CopyInnerLink.Click += new System.EventHandler(this.cMenu_A_CopyInnerLink_Click);
            // 
            // cMenu_A_CopyName
            // 
            this.cMenu_A_CopyName.Name = "cMenu_A_CopyName";
            this.cMenu_A_CopyName.Size = new System.Drawing.Size(156, 30);
            this.cMenu_A_CopyName.Text = "复制附件名称";
            this.cMenu_A_CopyName.Click += new System.EventHandler(this.cMenu_A_CopyName_Click);
            // 
            // cMenu_Rtb
            // 
            this.cMenu_Rtb.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.cMenu_Rtb_Copy,
            this.cMenu_Rtb_SelectAll});
            this.cMenu_Rtb.Name = "cMenu_Rtb";
            this.cMenu_Rtb.Size = new System.Drawing.Size(154, 64);
            // 
            // cMenu_Rtb_Copy
            // 
            this.cMenu_Rtb_Copy.Name = "cMenu_Rtb_Copy";
            this.cMenu_Rtb_Copy.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.C)));
            this.cMenu_Rtb_Copy.Size = new System.Drawing.Size(188, 30);
            this.cMenu_Rtb_Copy.Text = "复制";
            this.cMenu_Rtb_Copy.Click += new System.EventHandler(this.cMenu_Rtb_Copy_Click);
            // 
            // cMenu_Rtb_SelectAll
            // 
            this.cMenu_Rtb_SelectAll.Image = Res_Icons.Transparent;
            this.cMenu_Rtb_SelectAll.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.cMenu_Rtb_SelectAll.Name = "cMenu_Rtb_SelectAll";
            this.cMenu_Rtb_SelectAll.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.A)));
            this.cMenu_Rtb_SelectAll.Size = new System.Drawing.Size(188, 30);
            this.cMenu_Rtb_SelectAll.Text = "全选";
            this.cMenu_Rtb_SelectAll.Click += new System.EventHandler(this.cMenu_Rtb_SelectAll_Click);
            // 
            // Frm_BodyView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(923, 670);
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.toolStrip1);
            this.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.ForeColor = System.Drawing.Color.Black;
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "Frm_BodyView";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "查看器";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Frm_BodyView_FormClosing);
            this.Load += new System.EventHandler(this.Frm_BodyView_Load);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.panel_Body.ResumeLayout(false);
            this.cMenu_A.ResumeLayout(false);
            this.cMenu_Rtb.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton tbtn_Topmost;
        private System.Windows.Forms.ToolStripButton tbtn_Opacity;
        private System.Windows.Forms.ToolStripButton tbtn_ShowAttachList;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.Panel panel_Body;
        private System.Windows.Forms.RichTextBox richTextBox1;
        private FENDEDOR.LListBoxPlus llBox_Attach;
        private System.Windows.Forms.ContextMenuStrip cMenu_A;
        private System.Windows.Forms.ToolStripMenuItem cMenu_A_Note;
        private System.Windows.Forms.ToolStripSeparator cMenu_A_Separator;
        private System.Windows.Forms.ToolStripMenuItem cMenu_A_Open;
        private System.Windows.Forms.ToolStripMenuItem cMenu_A_Save;
        private System.Windows.Forms.ToolStripSeparator cMenu_A_Split_1;
        private System.Windows.Forms.ToolStripMenuItem cMenu_A_CopyInnerLink;
        private System.Windows.Forms.ToolStripMenuItem cMenu_A_CopyName;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog1;
        private System.Windows.Forms.ContextMenuStrip cMenu_Rtb;
        private System.Windows.Forms.ToolStripMenuItem cMenu_Rtb_Copy;
        private System.Windows.Forms.ToolStripMenuItem cMenu_Rtb_SelectAll;
    }
}
