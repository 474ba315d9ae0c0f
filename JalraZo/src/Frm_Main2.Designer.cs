namespace JalraZo
{
    partial class Frm_Main
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.开始ToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.关于软件ToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.关于作者ToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripSeparator();
            this.捐赠ToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem4 = new System.Windows.Forms.ToolStripSeparator();
            this.反馈ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.开始ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.关于软件ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.关于作者ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            this.捐赠ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripSeparator();
            this.问题反馈ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.panel1 = new System.Windows.Forms.Panel();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.cBox_AutoSize = new System.Windows.Forms.CheckBox();
            this.lbl_FC = new System.Windows.Forms.Label();
            this.tBox_String = new System.Windows.Forms.TextBox();
            this.tBar_Opacity = new System.Windows.Forms.TrackBar();
            this.lbl_Opacity = new System.Windows.Forms.Label();
            this.lbl_Font = new System.Windows.Forms.Label();
            this.lbl_BC = new System.Windows.Forms.Label();
            this.btn_Font = new System.Windows.Forms.Button();
            this.btn_FC = new System.Windows.Forms.Button();
            this.btn_BC = new System.Windows.Forms.Button();
            this.cBox_Cross = new System.Windows.Forms.CheckBox();
            this.cBox_NoBG = new System.Windows.Forms.CheckBox();
            this.cBox_Show = new System.Windows.Forms.CheckBox();
            this.cBox_Fix = new System.Windows.Forms.CheckBox();
            this.cBox_Topmost = new System.Windows.Forms.CheckBox();
            this.tBox_Title = new System.Windows.Forms.TextBox();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.colorDialog1 = new System.Windows.Forms.ColorDialog();
            this.fontDialog1 = new System.Windows.Forms.FontDialog();
            this.notifyIcon1 = new System.Windows.Forms.NotifyIcon(this.components);
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.退出ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.检查更新ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.退出ToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.menuStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tBar_Opacity)).BeginInit();
            this.contextMenuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.开始ToolStripMenuItem1});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(823, 25);
            this.menuStrip1.TabIndex = 0;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // 开始ToolStripMenuItem1
            // 
            this.开始ToolStripMenuItem1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.关于软件ToolStripMenuItem1,
            this.关于作者ToolStripMenuItem1,
            this.toolStripMenuItem3,
            this.捐赠ToolStripMenuItem1,
            this.toolStripMenuItem4,
            this.检查更新ToolStripMenuItem,
            this.toolStripSeparator1,
            this.反馈ToolStripMenuItem,
            this.toolStripSeparator2,
            this.退出ToolStripMenuItem1});
            this.开始ToolStripMenuItem1.Name = "开始ToolStripMenuItem1";
            this.开始ToolStripMenuItem1.Size = new System.Drawing.Size(44, 21);
            this.开始ToolStripMenuItem1.Text = "开始";
            // 
            // 关于软件ToolStripMenuItem1
            // 
            this.关于软件ToolStripMenuItem1.Name = "关于软件ToolStripMenuItem1";
            this.关于软件ToolStripMenuItem1.Size = new System.Drawing.Size(180, 22);
            this.关于软件ToolStripMenuItem1.Text = "关于软件";
            this.关于软件ToolStripMenuItem1.Click += new System.EventHandler(this.关于软件ToolStripMenuItem_Click);
            // 
            // 关于作者ToolStripMenuItem1
            // 
            this.关于作者ToolStripMenuItem1.Name = "关于作者ToolStripMenuItem1";
            this.关于作者ToolStripMenuItem1.Size = new System.Drawing.Size(180, 22);
            this.关于作者ToolStripMenuItem1.Text = "关于作者";
            this.关于作者ToolStripMenuItem1.Click += new System.EventHandler(this.关于作者ToolStripMenuItem_Click);
            // 
            // toolStripMenuItem3
            // 
            this.toolStripMenuItem3.Name = "toolStripMenuItem3";
            this.toolStripMenuItem3.Size = new System.Drawing.Size(177, 6);
            // 
            // 捐赠ToolStripMenuItem1
            // 
            this.捐赠ToolStripMenuItem1.Name = "捐赠ToolStripMenuItem1";
            this.捐赠ToolStripMenuItem1.Size = new System.Drawing.Size(180, 22);
            this.捐赠ToolStripMenuItem1.Text = "捐赠";
            this.捐赠ToolStripMenuItem1.Click += new System.EventHandler(this.捐赠ToolStripMenuItem_Click);
            // 
            // toolStripMenuItem4
            // 
            this.toolStripMenuItem4.Name = "toolStripMenuItem4";
            this.toolStripMenuItem4.Size = new System.Drawing.Size(177, 6);
            // 
            // 反馈ToolStripMenuItem
            // 
            this.反馈ToolStripMenuItem.Name = "反馈ToolStripMenuItem";
            this.反馈ToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.反馈ToolStripMenuItem.Text = "反馈";
            this.反馈ToolStripMenuItem.Click += new System.EventHandler(this.问题反馈ToolStripMenuItem_Click);
            // 
            // 开始ToolStripMenuItem
            // 
            this.开始ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.关于软件ToolStripMenuItem,
            this.关于作者ToolStripMenuItem,
            this.toolStripMenuItem1,
            this.捐赠ToolStripMenuItem,
            this.toolStripMenuItem2,
            this.问题反馈ToolStripMenuItem});
            this.开始ToolStripMenuItem.Name = "开始ToolStripMenuItem";
            this.开始ToolStripMenuItem.Size = new System.Drawing.Size(44, 21);
            this.开始ToolStripMenuItem.Text = "开始";
            // 
            // 关于软件ToolStripMenuItem
            // 
            this.关于软件ToolStripMenuItem.Name = "关于软件ToolStripMenuItem";
            this.关于软件ToolStripMenuItem.Size = new System.Drawing.Size(124, 22);
            this.关于软件ToolStripMenuItem.Text = "关于软件";
            this.关于软件ToolStripMenuItem.Click += new System.EventHandler(this.关于软件ToolStripMenuItem_Click);
            // 
            // 关于作者ToolStripMenuItem
            // 
            this.关于作者ToolStripMenuItem.Name = "关于作者ToolStripMenuItem";
            this.关于作者ToolStripMenuItem.Size = new System.Drawing.Size(124, 22);
            this.关于作者ToolStripMenuItem.Text = "关于作者";
            this.关于作者ToolStripMenuItem.Click += new System.EventHandler(this.关于作者ToolStripMenuItem_Click);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(121, 6);
            // 
            // 捐赠ToolStripMenuItem
            // 
            this.捐赠ToolStripMenuItem.Name = "捐赠ToolStripMenuItem";
            this.捐赠ToolStripMenuItem.Size = new System.Drawing.Size(124, 22);
            this.捐赠ToolStripMenuItem.Text = "捐赠";
            this.捐赠ToolStripMenuItem.Click += new System.EventHandler(this.捐赠ToolStripMenuItem_Click);
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Size = new System.Drawing.Size(121, 6);
            // 
            // 问题反馈ToolStripMenuItem
            // 
            this.问题反馈ToolStripMenuItem.Name = "问题反馈ToolStripMenuItem";
            this.问题反馈ToolStripMenuItem.Size = new System.Drawing.Size(124, 22);
            this.问题反馈ToolStripMenuItem.Text = "问题反馈";
            this.问题反馈ToolStripMenuItem.Click += new System.EventHandler(this.问题反馈ToolStripMenuItem_Click);
            // 
            // panel1
            // 
            this.panel1.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel1.Location = new System.Drawing.Point(0, 25);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(258, 471);
            this.panel1.TabIndex = 1;
            // 
            // splitContainer1
            // 
            this.splitContainer1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(258, 25);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.cBox_AutoSize);
            this.splitContainer1.Panel1.Controls.Add(this.lbl_FC);
            this.splitContainer1.Panel1.Controls.Add(this.tBox_String);
            this.splitContainer1.Panel1.Controls.Add(this.tBar_Opacity);
            this.splitContainer1.Panel1.Controls.Add(this.lbl_Opacity);
            this.splitContainer1.Panel1.Controls.Add(this.lbl_Font);
            this.splitContainer1.Panel1.Controls.Add(this.lbl_BC);
            this.splitContainer1.Panel1.Controls.Add(this.btn_Font);
            this.splitContainer1.Panel1.Controls.Add(this.btn_FC);
            this.splitContainer1.Panel1.Controls.Add(this.btn_BC);
            this.splitContainer1.Panel1.Controls.Add(this.cBox_Cross);
            this.splitContainer1.Panel1.Controls.Add(this.cBox_NoBG);
            this.splitContainer1.Panel1.Controls.Add(this.cBox_Show);
            this.splitContainer1.Panel1.Controls.Add(this.cBox_Fix);
            this.splitContainer1.Panel1.Controls.Add(this.cBox_Topmost);
            this.splitContainer1.Panel1.Controls.Add(this.tBox_Title);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.AutoScroll = true;
            this.splitContainer1.Panel2.BackColor = System.Drawing.Color.Silver;
            this.splitContainer1.Panel2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.splitContainer1.Size = new System.Drawing.Size(565, 471);
            this.splitContainer1.SplitterDistance = 303;
            this.splitContainer1.TabIndex = 2;
            // 
            // cBox_AutoSize
            // 
            this.cBox_AutoSize.AutoSize = true;
            this.cBox_AutoSize.Location = new System.Drawing.Point(9, 105);
            this.cBox_AutoSize.Name = "cBox_AutoSize";
            this.cBox_AutoSize.Size = new System.Drawing.Size(75, 21);
            this.cBox_AutoSize.TabIndex = 19;
            this.cBox_AutoSize.Text = "自动尺寸";
            this.toolTip1.SetToolTip(this.cBox_AutoSize, "根据内容自动调整便笺尺寸");
            this.cBox_AutoSize.UseVisualStyleBackColor = true;
            this.cBox_AutoSize.Visible = false;
            this.cBox_AutoSize.CheckedChanged += new System.EventHandler(this.cBox_AutoSize_CheckedChanged);
            // 
            // lbl_FC
            // 
            this.lbl_FC.Location = new System.Drawing.Point(220, 220);
            this.lbl_FC.Name = "lbl_FC";
            this.lbl_FC.Size = new System.Drawing.Size(30, 30);
            this.lbl_FC.TabIndex = 18;
            // 
            // tBox_String
            // 
            this.tBox_String.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tBox_String.Location = new System.Drawing.Point(310, 12);
            this.tBox_String.Multiline = true;
            this.tBox_String.Name = "tBox_String";
            this.tBox_String.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.tBox_String.Size = new System.Drawing.Size(253, 285);
            this.tBox_String.TabIndex = 17;
            this.tBox_String.WordWrap = false;
            this.tBox_String.TextChanged += new System.EventHandler(this.tBox_String_TextChanged);
            // 
            // tBar_Opacity
            // 
            this.tBar_Opacity.Location = new System.Drawing.Point(6, 169);
            this.tBar_Opacity.Maximum = 100;
            this.tBar_Opacity.Name = "tBar_Opacity";
            this.tBar_Opacity.Size = new System.Drawing.Size(273, 45);
            this.tBar_Opacity.TabIndex = 16;
            this.tBar_Opacity.TickStyle = System.Windows.Forms.TickStyle.None;
            this.tBar_Opacity.Scroll += new System.EventHandler(this.tBar_Opacity_Scroll);
            // 
            // lbl_Opacity
            // 
            this.lbl_Opacity.AutoSize = true;
            this.lbl_Opacity.Location = new System.Drawing.Point(6, 142);
            this.lbl_Opacity.Name = "lbl_Opacity";
            this.lbl_Opacity.Size = new System.Drawing.Size(56, 17);
            this.lbl_Opacity.TabIndex = 15;
            this.lbl_Opacity.Text = "透明度：";
            // 
            // lbl_Font
            // 
            this.lbl_Font.AutoEllipsis = true;
            this.lbl_Font.Location = new System.Drawing.Point(90, 266);
            this.lbl_Font.Name = "lbl_Font";
            this.lbl_Font.Size = new System.Drawing.Size(189, 17);
            this.lbl_Font.TabIndex = 14;
            // 
            // lbl_BC
            // 
            this.lbl_BC.Location = new System.Drawing.Point(90, 220);
            this.lbl_BC.Name = "lbl_BC";
            this.lbl_BC.Size = new System.Drawing.Size(30, 30);
            this.lbl_BC.TabIndex = 12;
            // 
            // btn_Font
            // 
            this.btn_Font.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_Font.Location = new System.Drawing.Point(9, 258);
            this.btn_Font.Name = "btn_Font";
            this.btn_Font.Size = new System.Drawing.Size(75, 32);
            this.btn_Font.TabIndex = 11;
            this.btn_Font.Text = "文本字体";
            this.btn_Font.UseVisualStyleBackColor = true;
            this.btn_Font.Click += new System.EventHandler(this.btn_Font_Click);
            // 
            // btn_FC
            // 
            this.btn_FC.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_FC.Location = new System.Drawing.Point(139, 220);
            this.btn_FC.Name = "btn_FC";
            this.btn_FC.Size = new System.Drawing.Size(75, 32);
            this.btn_FC.TabIndex = 9;
            this.btn_FC.Text = "文本颜色";
            this.btn_FC.UseVisualStyleBackColor = true;
            this.btn_FC.Click += new System.EventHandler(this.btn_FC_Click);
            // 
            // btn_BC
            // 
            this.btn_BC.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_BC.Location = new System.Drawing.Point(9, 220);
            this.btn_BC.Name = "btn_BC";
            this.btn_BC.Size = new System.Drawing.Size(75, 32);
            this.btn_BC.TabIndex = 7;
            this.btn_BC.Text = "背景颜色";
            this.btn_BC.UseVisualStyleBackColor = true;
            this.btn_BC.Click += new System.EventHandler(this.btn_BC_Click);
            // 
            // cBox_Cross
            // 
            this.cBox_Cross.AutoSize = true;
            this.cBox_Cross.Location = new System.Drawing.Point(123, 78);
            this.cBox_Cross.Name = "cBox_Cross";
            this.cBox_Cross.Size = new System.Drawing.Size(75, 21);
            this.cBox_Cross.TabIndex = 6;
            this.cBox_Cross.Text = "鼠标穿透";
            this.toolTip1.SetToolTip(this.cBox_Cross, "鼠标是否可穿过便笺");
            this.cBox_Cross.UseVisualStyleBackColor = true;
            this.cBox_Cross.Visible = false;
            this.cBox_Cross.CheckedChanged += new System.EventHandler(this.cBox_Cross_CheckedChanged);
            // 
            // cBox_NoBG
            // 
            this.cBox_NoBG.AutoSize = true;
            this.cBox_NoBG.Location = new System.Drawing.Point(204, 78);
            this.cBox_NoBG.Name = "cBox_NoBG";
            this.cBox_NoBG.Size = new System.Drawing.Size(75, 21);
            this.cBox_NoBG.TabIndex = 5;
            this.cBox_NoBG.Text = "背景透明";
            this.toolTip1.SetToolTip(this.cBox_NoBG, "便笺背景是否透明，不透明则显示纯色");
            this.cBox_NoBG.UseVisualStyleBackColor = true;
            this.cBox_NoBG.CheckedChanged += new System.EventHandler(this.cBox_NoBG_CheckedChanged);
            // 
            // cBox_Show
            // 
            this.cBox_Show.AutoSize = true;
            this.cBox_Show.Location = new System.Drawing.Point(9, 51);
            this.cBox_Show.Name = "cBox_Show";
            this.cBox_Show.Size = new System.Drawing.Size(51, 21);
            this.cBox_Show.TabIndex = 4;
            this.cBox_Show.Text = "显示";
            this.toolTip1.SetToolTip(this.cBox_Show, "便笺是否显示");
            this.cBox_Show.UseVisualStyleBackColor = true;
            this.cBox_Show.CheckedChanged += new System.EventHandler(this.cBox_Show_CheckedChanged);
            // 
            // cBox_Fix
            // 
            this.cBox_Fix.AutoSize = true;
            this.cBox_Fix.Location = new System.Drawing.Point(66, 78);
            this.cBox_Fix.Name = "cBox_Fix";
            this.cBox_Fix.Size = new System.Drawing.Size(51, 21);
            this.cBox_Fix.TabIndex = 3;
            this.cBox_Fix.Text = "固定";
            this.toolTip1.SetToolTip(this.cBox_Fix, "便笺位置是否固定");
            this.cBox_Fix.UseVisualStyleBackColor = true;
            this.cBox_Fix.CheckedChanged += new System.EventHandler(this.cBox_Fix_CheckedChanged);
            // 
            // cBox_Topmost
            // 
            this.cBox_Topmost.AutoSize = true;
            this.cBox_Topmost.Location = new System.Drawing.Point(9, 78);
            this.cBox_Topmost.Name = "cBox_Topmost";
            this.cBox_Topmost.Size = new System.Drawing.Size(51, 21);
            this.cBox_Topmost.TabIndex = 2;
            this.cBox_Topmost.Text = "置顶";
            this.toolTip1.SetToolTip(this.cBox_Topmost, "便笺是否置顶显示");
            this.cBox_Topmost.UseVisualStyleBackColor = true;
            this.cBox_Topmost.CheckedChanged += new System.EventHandler(this.cBox_Topmost_CheckedChanged);
            // 
            // tBox_Title
            // 
            this.tBox_Title.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tBox_Title.Location = new System.Drawing.Point(9, 12);
            this.tBox_Title.Name = "tBox_Title";
            this.tBox_Title.Size = new System.Drawing.Size(295, 33);
            this.tBox_Title.TabIndex = 1;
            this.tBox_Title.TextChanged += new System.EventHandler(this.tBox_Title_TextChanged);
            // 
            // notifyIcon1
            // 
            this.notifyIcon1.ContextMenuStrip = this.contextMenuStrip1;
            this.notifyIcon1.Text = "VELLATRA 桌面便笺2";
            this.notifyIcon1.Visible = true;
            this.notifyIcon1.MouseClick += new System.Windows.Forms.MouseEventHandler(this.notifyIcon1_MouseClick);
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.退出ToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(101, 26);
            // 
            // 退出ToolStripMenuItem
            // 
            this.退出ToolStripMenuItem.Name = "退出ToolStripMenuItem";
            this.退出ToolStripMenuItem.Size = new System.Drawing.Size(100, 22);
            this.退出ToolStripMenuItem.Text = "退出";
            this.退出ToolStripMenuItem.Click += new System.EventHandler(this.退出ToolStripMenuItem_Click);
            // 
            // 检查更新ToolStripMenuItem
            // 
            this.检查更新ToolStripMenuItem.Name = "检查更新ToolStripMenuItem";
            this.检查更新ToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.检查更新ToolStripMenuItem.Text = "检查更新";
            this.检查更新ToolStripMenuItem.Click += new System.EventHandler(this.检查更新ToolStripMenuItem_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(177, 6);
            // 
            // 退出ToolStripMenuItem1
            // 
            this.退出ToolStripMenuItem1.Name = "退出ToolStripMenuItem1";
            this.退出ToolStripMenuItem1.Size = new System.Drawing.Size(180, 22);
            this.退出ToolStripMenuItem1.Text = "退出";
            this.退出ToolStripMenuItem1.Click += new System.EventHandler(this.退出ToolStripMenuItem1_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(177, 6);
            // 
            // Frm_Main
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(823, 496);
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.menuStrip1);
            this.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.ForeColor = System.Drawing.Color.Black;
            this.MainMenuStrip = this.menuStrip1;
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "Frm_Main";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "VELLATRA 桌面便笺2";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Frm_Main_FormClosing);
            this.Load += new System.EventHandler(this.Frm_Main_Load);
            this.SizeChanged += new System.EventHandler(this.Frm_Main_SizeChanged);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tBar_Opacity)).EndInit();
            this.contextMenuStrip1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem 开始ToolStripMenuItem;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.ToolStripMenuItem 关于软件ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 关于作者ToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem 捐赠ToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem 问题反馈ToolStripMenuItem;
        private System.Windows.Forms.TrackBar tBar_Opacity;
        private System.Windows.Forms.Label lbl_Opacity;
        private System.Windows.Forms.Label lbl_Font;
        private System.Windows.Forms.Label lbl_BC;
        private System.Windows.Forms.CheckBox cBox_Cross;
        private System.Windows.Forms.CheckBox cBox_NoBG;
        private System.Windows.Forms.CheckBox cBox_Show;
        private System.Windows.Forms.CheckBox cBox_Fix;
        private System.Windows.Forms.CheckBox cBox_Topmost;
        private System.Windows.Forms.TextBox tBox_Title;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.TextBox tBox_String;
        private System.Windows.Forms.Button btn_Font;
        private System.Windows.Forms.Button btn_FC;
        private System.Windows.Forms.Button btn_BC;
        private System.Windows.Forms.Label lbl_FC;
        private System.Windows.Forms.ToolStripMenuItem 开始ToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem 关于软件ToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem 关于作者ToolStripMenuItem1;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem3;
        private System.Windows.Forms.ToolStripMenuItem 捐赠ToolStripMenuItem1;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem4;
        private System.Windows.Forms.ToolStripMenuItem 反馈ToolStripMenuItem;
        private System.Windows.Forms.CheckBox cBox_AutoSize;
        private System.Windows.Forms.ColorDialog colorDialog1;
        private System.Windows.Forms.FontDialog fontDialog1;
        private System.Windows.Forms.NotifyIcon notifyIcon1;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem 退出ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 检查更新ToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem 退出ToolStripMenuItem1;
    }
}
