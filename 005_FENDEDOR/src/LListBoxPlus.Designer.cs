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
            // LListBoxPlus
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.panel_List);
            this.Controls.Add(this.l_ScrollBar);
            this.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "LListBoxPlus";
            this.Size = new System.Drawing.Size(260, 215);
            this.Load += new System.EventHandler(this.LListBoxPlus_Load);
            this.Resize += new System.EventHandler(this.LListBoxPlus_Resize);
            this.ResumeLayout(false);

        }

        #endregion

        private LScrollBar l_ScrollBar;
        private System.Windows.Forms.Panel panel_List;
    }
}
