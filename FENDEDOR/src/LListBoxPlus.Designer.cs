namespace FENDEDOR
{
    partial class LListBoxPlus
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

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.panel_List = new System.Windows.Forms.Panel();
            this.l_ScrollBar = new FENDEDOR.LScrollBar();
            this.tBox_Filter = new System.Windows.Forms.TextBox();
            this.tStrip_Page = new System.Windows.Forms.ToolStrip();
            this.tBtn_ToStart = new System.Windows.Forms.ToolStripButton();
            this.tBtn_Pre = new System.Windows.Forms.ToolStripButton();
            this.tTbox_NowPage = new System.Windows.Forms.ToolStripTextBox();
            this.tLbl_AllPages = new System.Windows.Forms.ToolStripLabel();
            this.tBtn_Next = new System.Windows.Forms.ToolStripButton();
            this.tBtn_ToEnd = new System.Windows.Forms.ToolStripButton();
            this.tStrip_Page.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel_List
            // 
            this.panel_List.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_List.Location = new System.Drawing.Point(0, 0);
            this.panel_List.Name = "panel_List";
            this.panel_List.Size = new System.Drawing.Size(250, 215);
            this.panel_List.TabIndex = 0;
            // 
            // l_ScrollBar
            // 
            this.l_ScrollBar.Dock = System.Windows.Forms.DockStyle.Right;
            this.l_ScrollBar.L_ArrowKeyEventMode = FENDEDOR.ArrowKeyEventMode.Change;
            this.l_ScrollBar.L_BarColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.l_ScrollBar.L_BarSize = 10;
            this.l_ScrollBar.L_DocSize = 1F;
            this.l_ScrollBar.L_IsRound = true;
            this.l_ScrollBar.L_Orientation = FENDEDOR.OrientationScrollBar.Vertical;
            this.l_ScrollBar.L_PageSize = 1F;
            this.l_ScrollBar.L_ScrollInterval = 25F;
            this.l_ScrollBar.L_ShowPosition = 0F;
            this.l_ScrollBar.L_SliderColor = System.Drawing.Color.Silver;
            this.l_ScrollBar.L_SliderMiniSize = 20F;
            this.l_ScrollBar.L_SliderMouseInColor = System.Drawing.Color.Gray;
            this.l_ScrollBar.Location = new System.Drawing.Point(250, 0);
            this.l_ScrollBar.Name = "l_ScrollBar";
            this.l_ScrollBar.Size = new System.Drawing.Size(10, 215);
            this.l_ScrollBar.TabIndex = 1;
            this.l_ScrollBar.Text = "vellaTra_ScrollBar1";
            this.l_ScrollBar.L_Scrolled += new FENDEDOR.LScrollBar.L_ScrolledEventHandler(this.l_ScrollBar_LScrolled);
            this.l_ScrollBar.L_ItemChanged += new FENDEDOR.LScrollBar.L_ItemChangedEventHandler(this.l_ScrollBar_L_ItemChanged);
            this.l_ScrollBar.L_Entered += new FENDEDOR.LScrollBar.L_EnteredEventHandler(this.l_ScrollBar_L_Entered);
            // 
            // tBox_Filter
            // 
            this.tBox_Filter.Dock = System.Windows.Forms.DockStyle.Top;
            this.tBox_Filter.Name = "tBox_Filter";
            this.tBox_Filter.TabIndex = 2;
            this.tBox_Filter.Visible = false;
            this.tBox_Filter.TextChanged += new System.EventHandler(this.tBox_Filter_TextChanged);
            // 
            // tStrip_Page
            // 
            this.tStrip_Page.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.tStrip_Page.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.tStrip_Page.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tBtn_ToStart,
            this.tBtn_Pre,
            this.tTbox_NowPage,
            this.tLbl_AllPages,
            this.tBtn_Next,
            this.tBtn_ToEnd});
            this.tStrip_Page.Name = "tStrip_Page";
            this.tStrip_Page.TabIndex = 3;
            this.tStrip_Page.Visible = false;
            // 
            // tBtn_ToStart
            // 
            this.tBtn_ToStart.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tBtn_ToStart.Image = global::FENDEDOR.Res_VELLATRA.箭头_线_左;
            this.tBtn_ToStart.Name = "tBtn_ToStart";
            this.tBtn_ToStart.Text = "首页";
            this.tBtn_ToStart.Click += new System.EventHandler(this.tBtn_ToStart_Click);
            // 
            // tBtn_Pre
            // 
            this.tBtn_Pre.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tBtn_Pre.Image = global::FENDEDOR.Res_VELLATRA.左_2;
            this.tBtn_Pre.Name = "tBtn_Pre";
            this.tBtn_Pre.Text = "上一页";
            this.tBtn_Pre.Click += new System.EventHandler(this.tBtn_Pre_Click);
            // 
            // tTbox_NowPage
            // 
            this.tTbox_NowPage.AutoSize = false;
            this.tTbox_NowPage.Name = "tTbox_NowPage";
            this.tTbox_NowPage.Size = new System.Drawing.Size(30, 23);
            this.tTbox_NowPage.TextBoxTextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tTbox_NowPage.ToolTipText = "当前页数";
            this.tTbox_NowPage.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tTbox_NowPage_KeyPress);
            // 
            // tLbl_AllPages
            // 
            this.tLbl_AllPages.Name = "tLbl_AllPages";
            this.tLbl_AllPages.Text = "/1";
            this.tLbl_AllPages.ToolTipText = "总页数";
            // 
            // tBtn_Next
            // 
            this.tBtn_Next.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tBtn_Next.Image = global::FENDEDOR.Res_VELLATRA.右_2;
            this.tBtn_Next.Name = "tBtn_Next";
            this.tBtn_Next.Text = "下一页";
            this.tBtn_Next.Click += new System.EventHandler(this.tBtn_Next_Click);
            // 
            // tBtn_ToEnd
            // 
            this.tBtn_ToEnd.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tBtn_ToEnd.Image = global::FENDEDOR.Res_VELLATRA.箭头_线_右;
            this.tBtn_ToEnd.Name = "tBtn_ToEnd";
            this.tBtn_ToEnd.Text = "尾页";
            this.tBtn_ToEnd.Click += new System.EventHandler(this.tBtn_ToEnd_Click);
            // 
            // LListBoxPlus
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.panel_List);
            this.Controls.Add(this.l_ScrollBar);
            this.Controls.Add(this.tBox_Filter);
            this.Controls.Add(this.tStrip_Page);
            this.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "LListBoxPlus";
            this.Size = new System.Drawing.Size(260, 215);
            this.Load += new System.EventHandler(this.LListBoxPlus_Load);
            this.Resize += new System.EventHandler(this.LListBoxPlus_Resize);
            this.tStrip_Page.ResumeLayout(false);
            this.tStrip_Page.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private LScrollBar l_ScrollBar;
        private System.Windows.Forms.Panel panel_List;
        private System.Windows.Forms.TextBox tBox_Filter;
        private System.Windows.Forms.ToolStrip tStrip_Page;
        private System.Windows.Forms.ToolStripButton tBtn_ToStart;
        private System.Windows.Forms.ToolStripButton tBtn_Pre;
        private System.Windows.Forms.ToolStripTextBox tTbox_NowPage;
        private System.Windows.Forms.ToolStripLabel tLbl_AllPages;
        private System.Windows.Forms.ToolStripButton tBtn_Next;
        private System.Windows.Forms.ToolStripButton tBtn_ToEnd;
    }
}
