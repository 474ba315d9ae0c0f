namespace LNStartUp
{
    partial class Frm_StartUp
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

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.panel_Add = new System.Windows.Forms.Panel();
            this.panel_Close = new System.Windows.Forms.Panel();
            this.panel_BG = new System.Windows.Forms.Panel();
            this.lesliE_ListBoxPlusNew1 = new FENDEDOR.LListBoxPlus();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.panel1.SuspendLayout();
            this.panel_BG.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(93)))), ((int)(((byte)(38)))), ((int)(((byte)(158)))));
            this.panel1.Controls.Add(this.panel2);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.panel_Add);
            this.panel1.Controls.Add(this.panel_Close);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(436, 154);
            this.panel1.TabIndex = 0;
            this.panel1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Frm_StartUp_MouseDown);
            // 
            // panel2
            // 
            this.panel2.BackgroundImage = Res_Logo.logo_白条_紫色背景_x200p;
            this.panel2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.panel2.Location = new System.Drawing.Point(70, 43);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(80, 80);
            this.panel2.TabIndex = 0;
            this.panel2.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Frm_StartUp_MouseDown);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("微软雅黑", 24F);
            this.label1.ForeColor = System.Drawing.Color.White;
            this.label1.Location = new System.Drawing.Point(156, 60);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(210, 41);
            this.label1.TabIndex = 3;
            this.label1.Text = "LESLIE NOTE";
            this.label1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Frm_StartUp_MouseDown);
            // 
            // panel_Add
            // 
            this.panel_Add.BackColor = System.Drawing.Color.Transparent;
            this.panel_Add.BackgroundImage = Res_Ico.ic_add_white_24dp;
            this.panel_Add.Location = new System.Drawing.Point(12, 12);
            this.panel_Add.Name = "panel_Add";
            this.panel_Add.Size = new System.Drawing.Size(24, 24);
            this.panel_Add.TabIndex = 1;
            this.toolTip1.SetToolTip(this.panel_Add, "添加笔记簿");
            this.panel_Add.Click += new System.EventHandler(this.panel_Add_Click);
            this.panel_Add.MouseEnter += new System.EventHandler(this.panel_Add_MouseEnter);
            this.panel_Add.MouseLeave += new System.EventHandler(this.panel_Add_MouseLeave);
            // 
            // panel_Close
            // 
            this.panel_Close.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.panel_Close.BackColor = System.Drawing.Color.Transparent;
            this.panel_Close.BackgroundImage = Res_Ico.ic_clear_white_24dp;
            this.panel_Close.Location = new System.Drawing.Point(400, 12);
            this.panel_Close.Name = "panel_Close";
            this.panel_Close.Size = new System.Drawing.Size(24, 24);
            this.panel_Close.TabIndex = 0;
            this.panel_Close.Click += new System.EventHandler(this.panel_Close_Click);
            this.panel_Close.MouseEnter += new System.EventHandler(this.panel_Close_MouseEnter);
            this.panel_Close.MouseLeave += new System.EventHandler(this.panel_Close_MouseLeave);
            // 
            // panel_BG
            // 
            this.panel_BG.Controls.Add(this.lesliE_ListBoxPlusNew1);
            this.panel_BG.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_BG.Location = new System.Drawing.Point(0, 154);
            this.panel_BG.Name = "panel_BG";
            this.panel_BG.Size = new System.Drawing.Size(436, 217);
            this.panel_BG.TabIndex = 3;
            // 
            // lesliE_ListBoxPlusNew1
            // 
            this.lesliE_ListBoxPlusNew1.BackColor = System.Drawing.Color.Transparent;
            this.lesliE_ListBoxPlusNew1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lesliE_ListBoxPlusNew1.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lesliE_ListBoxPlusNew1.L_FilterString = "";
            this.lesliE_ListBoxPlusNew1.L_FilterVisible = false;
            this.lesliE_ListBoxPlusNew1.L_PageCtlBarVisible = false;
            this.lesliE_ListBoxPlusNew1.L_PageNowIndex = 1;
            this.lesliE_ListBoxPlusNew1.L_PageSize = 40;
            this.lesliE_ListBoxPlusNew1.Location = new System.Drawing.Point(0, 0);
            this.lesliE_ListBoxPlusNew1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.lesliE_ListBoxPlusNew1.Name = "lesliE_ListBoxPlusNew1";
            this.lesliE_ListBoxPlusNew1.Size = new System.Drawing.Size(436, 217);
            this.lesliE_ListBoxPlusNew1.TabIndex = 0;
            this.lesliE_ListBoxPlusNew1.L_Clicked += new FENDEDOR.LListBoxPlus.L_ClickedEventHandler(this.lesliE_ListBoxPlusNew1_L_Clicked);
            this.lesliE_ListBoxPlusNew1.L_RightClicked += new FENDEDOR.LListBoxPlus.L_RightClickedEventHandler(this.lesliE_ListBoxPlusNew1_L_RightClicked);
            this.lesliE_ListBoxPlusNew1.L_Entered += new FENDEDOR.LListBoxPlus.L_EnteredEventHandler(this.lesliE_ListBoxPlusNew1_L_Entered);
            // 
            // Frm_StartUp
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(10F, 21F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(436, 371);
            this.ControlBox = false;
            this.Controls.Add(this.panel_BG);
            this.Controls.Add(this.panel1);
            this.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.ForeColor = System.Drawing.Color.Black;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Margin = new System.Windows.Forms.Padding(5);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Frm_StartUp";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.TopMost = true;
            this.Load += new System.EventHandler(this.Frm_StartUp_Load);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Frm_StartUp_MouseDown);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel_BG.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel_Close;
        private System.Windows.Forms.Panel panel_Add;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Panel panel_BG;
        private System.Windows.Forms.Panel panel2;
        private FENDEDOR.LListBoxPlus lesliE_ListBoxPlusNew1;
        private System.Windows.Forms.ToolTip toolTip1;
    }
}
