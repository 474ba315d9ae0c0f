namespace FENDEDOR
{
	partial class VELLATRA_ListBoxPlus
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
		/// 设计器支持所需的方法 - 不要
		/// 使用代码编辑器修改此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(VELLATRA_ListBoxPlus));
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.tBox_List = new System.Windows.Forms.TextBox();
            this.tStrip_List = new System.Windows.Forms.ToolStrip();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.tBtn_ToStart = new System.Windows.Forms.ToolStripButton();
            this.tBtn_Pre = new System.Windows.Forms.ToolStripButton();
            this.tTbox_NowPage = new System.Windows.Forms.ToolStripTextBox();
            this.tLbl_AllPages = new System.Windows.Forms.ToolStripLabel();
            this.tBtn_Next = new System.Windows.Forms.ToolStripButton();
            this.tBtn_ToEnd = new System.Windows.Forms.ToolStripButton();
            this.tBtn_Setting = new System.Windows.Forms.ToolStripButton();
            this.lBox_List = new System.Windows.Forms.ListBox();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tBox_List
            // 
            this.tBox_List.Dock = System.Windows.Forms.DockStyle.Top;
            this.tBox_List.Location = new System.Drawing.Point(0, 25);
            this.tBox_List.Name = "tBox_List";
            this.tBox_List.Size = new System.Drawing.Size(203, 21);
            this.tBox_List.TabIndex = 1;
            this.tBox_List.TextChanged += new System.EventHandler(this.tBox_List_TextChanged);
            // 
            // tStrip_List
            // 
            this.tStrip_List.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.tStrip_List.Location = new System.Drawing.Point(0, 0);
            this.tStrip_List.Name = "tStrip_List";
            this.tStrip_List.Size = new System.Drawing.Size(203, 25);
            this.tStrip_List.TabIndex = 0;
            this.tStrip_List.Text = "toolStrip1";
            // 
            // toolStrip1
            // 
            this.toolStrip1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tBtn_ToStart,
            this.tBtn_Pre,
            this.tTbox_NowPage,
            this.tLbl_AllPages,
            this.tBtn_Next,
            this.tBtn_ToEnd,
            this.tBtn_Setting});
            this.toolStrip1.Location = new System.Drawing.Point(0, 216);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(203, 25);
            this.toolStrip1.TabIndex = 3;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // tBtn_ToStart
            // 
            this.tBtn_ToStart.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tBtn_ToStart.Image = global::FENDEDOR.Res_VELLATRA.箭头_线_左;
            this.tBtn_ToStart.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tBtn_ToStart.Name = "tBtn_ToStart";
            this.tBtn_ToStart.Size = new System.Drawing.Size(23, 22);
            this.tBtn_ToStart.Text = "首页";
            this.tBtn_ToStart.Click += new System.EventHandler(this.tBtn_ToStart_Click);
            // 
            // tBtn_Pre
            // 
            this.tBtn_Pre.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tBtn_Pre.Image = global::FENDEDOR.Res_VELLATRA.左_2;
            this.tBtn_Pre.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tBtn_Pre.Name = "tBtn_Pre";
            this.tBtn_Pre.Size = new System.Drawing.Size(23, 22);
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
            this.tLbl_AllPages.AutoSize = false;
            this.tLbl_AllPages.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tLbl_AllPages.Image = ((System.Drawing.Image)(resources.GetObject("tLbl_AllPages.Image")));
            this.tLbl_AllPages.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tLbl_AllPages.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.tLbl_AllPages.Name = "tLbl_AllPages";
            this.tLbl_AllPages.Size = new System.Drawing.Size(40, 17);
            this.tLbl_AllPages.Text = "/";
            this.tLbl_AllPages.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.tLbl_AllPages.ToolTipText = "总页数";
            // 
            // tBtn_Next
            // 
            this.tBtn_Next.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tBtn_Next.Image = global::FENDEDOR.Res_VELLATRA.右_2;
            this.tBtn_Next.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tBtn_Next.Name = "tBtn_Next";
            this.tBtn_Next.Size = new System.Drawing.Size(23, 22);
            this.tBtn_Next.Text = "下一页";
            this.tBtn_Next.Click += new System.EventHandler(this.tBtn_Next_Click);
            // 
            // tBtn_ToEnd
            // 
            this.tBtn_ToEnd.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tBtn_ToEnd.Image = global::FENDEDOR.Res_VELLATRA.箭头_线_右;
            this.tBtn_ToEnd.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tBtn_ToEnd.Name = "tBtn_ToEnd";
            this.tBtn_ToEnd.Size = new System.Drawing.Size(23, 22);
            this.tBtn_ToEnd.Text = "尾页";
            this.tBtn_ToEnd.Click += new System.EventHandler(this.tBtn_ToEnd_Click);
            // 
            // tBtn_Setting
            // 
            this.tBtn_Setting.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tBtn_Setting.Image = global::FENDEDOR.Res_VELLATRA.设置;
            this.tBtn_Setting.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tBtn_Setting.Name = "tBtn_Setting";
            this.tBtn_Setting.Size = new System.Drawing.Size(23, 20);
            this.tBtn_Setting.Text = "分页设置";
            this.tBtn_Setting.Click += new System.EventHandler(this.tBtn_Setting_Click);
            // 
            // lBox_List
            // 
            this.lBox_List.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lBox_List.FormattingEnabled = true;
            this.lBox_List.HorizontalScrollbar = true;
            this.lBox_List.ItemHeight = 12;
            this.lBox_List.Location = new System.Drawing.Point(0, 46);
            this.lBox_List.Name = "lBox_List";
            this.lBox_List.Size = new System.Drawing.Size(203, 170);
            this.lBox_List.TabIndex = 2;
            this.lBox_List.Click += new System.EventHandler(this.lBox_List_Click);
            this.lBox_List.SelectedIndexChanged += new System.EventHandler(this.LBox_List_SelectedIndexChanged);
            this.lBox_List.KeyDown += new System.Windows.Forms.KeyEventHandler(this.lBox_List_KeyDown);
            this.lBox_List.MouseMove += new System.Windows.Forms.MouseEventHandler(this.lBox_List_MouseMove);
            // 
            // VELLATRA_ListBoxPlus
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lBox_List);
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.tBox_List);
            this.Controls.Add(this.tStrip_List);
            this.Name = "VELLATRA_ListBoxPlus";
            this.Size = new System.Drawing.Size(203, 241);
            this.Load += new System.EventHandler(this.VELLATRA_ListBoxPlus_Load);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

		}

		#endregion

        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.TextBox tBox_List;
        private System.Windows.Forms.ToolStrip tStrip_List;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton tBtn_ToStart;
        private System.Windows.Forms.ToolStripButton tBtn_Pre;
        private System.Windows.Forms.ToolStripButton tBtn_Next;
        private System.Windows.Forms.ToolStripButton tBtn_ToEnd;
        private System.Windows.Forms.ListBox lBox_List;
        private System.Windows.Forms.ToolStripTextBox tTbox_NowPage;
        private System.Windows.Forms.ToolStripLabel tLbl_AllPages;
        private System.Windows.Forms.ToolStripButton tBtn_Setting;
	}
}
