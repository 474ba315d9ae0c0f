namespace FENDEDOR
{
    partial class VELLATRA_Progress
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(VELLATRA_Progress));
            this.btn_Cancel = new System.Windows.Forms.Button();
            this.lbl_Msg = new System.Windows.Forms.Label();
            this.lPBar = new FENDEDOR.VELLATRA_ProgressBar();
            this.SuspendLayout();
            // 
            // btn_Cancel
            // 
            this.btn_Cancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_Cancel.Location = new System.Drawing.Point(126, 81);
            this.btn_Cancel.Name = "btn_Cancel";
            this.btn_Cancel.Size = new System.Drawing.Size(122, 28);
            this.btn_Cancel.TabIndex = 2;
            this.btn_Cancel.Text = "取消";
            this.btn_Cancel.UseVisualStyleBackColor = true;
            this.btn_Cancel.Click += new System.EventHandler(this.btn_Cancel_Click);
            // 
            // lbl_Msg
            // 
            this.lbl_Msg.AutoEllipsis = true;
            this.lbl_Msg.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.lbl_Msg.Location = new System.Drawing.Point(80, 4);
            this.lbl_Msg.Name = "lbl_Msg";
            this.lbl_Msg.Size = new System.Drawing.Size(290, 69);
            this.lbl_Msg.TabIndex = 4;
            this.lbl_Msg.Text = "请稍等……";
            this.lbl_Msg.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lPBar
            // 
            this.lPBar.BackColor = System.Drawing.Color.Transparent;
            this.lPBar.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(120)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.lPBar.L_ArcSize = 4;
            this.lPBar.L_BlockSize = 15;
            this.lPBar.L_DistanceDraw = 6;
            this.lPBar.L_MarqueeStyle = FENDEDOR.MarqueeStyle.Across_Continuous;
            this.lPBar.L_MarqueeTime = 1000;
            this.lPBar.L_MarqueeType = FENDEDOR.MarqueeType.SlowInSlowOut;
            this.lPBar.L_ProgressStyle = FENDEDOR.ProgressStyle.Continuous;
            this.lPBar.L_ProgressText = FENDEDOR.ProgressText.None;
            this.lPBar.L_ProgressType = FENDEDOR.ProgressType.Pie;
            this.lPBar.L_ShrinkColor = System.Drawing.Color.Empty;
            this.lPBar.L_ShrinkSize = 0;
            this.lPBar.L_SliderColor = System.Drawing.Color.FromArgb(((int)(((byte)(125)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.lPBar.L_SurroundLineColor = System.Drawing.Color.LimeGreen;
            this.lPBar.L_SurroundLineSize = 2;
            this.lPBar.L_TextColor = System.Drawing.Color.Empty;
            this.lPBar.L_Value = 0;
            this.lPBar.Location = new System.Drawing.Point(12, 12);
            this.lPBar.Name = "lPBar";
            this.lPBar.Size = new System.Drawing.Size(55, 55);
            this.lPBar.TabIndex = 3;
            this.lPBar.Text = "vellaTra_ProgressBar1";
            // 
            // VELLATRA_Progress
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(375, 119);
            this.Controls.Add(this.lbl_Msg);
            this.Controls.Add(this.lPBar);
            this.Controls.Add(this.btn_Cancel);
            this.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.ForeColor = System.Drawing.Color.Black;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "VELLATRA_Progress";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "VELLATRA_Progress";
            this.TopMost = true;
            this.Load += new System.EventHandler(this.VELLATRA_Progress_Load);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Button btn_Cancel;
        private System.Windows.Forms.Label lbl_Msg;
        private VELLATRA_ProgressBar lPBar;
    }
}
