namespace FENDEDOR
{
    partial class Frm_DownloadSingle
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
            this.components = new System.ComponentModel.Container();
            this.lbl_Received = new System.Windows.Forms.Label();
            this.lbl_Speed = new System.Windows.Forms.Label();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.btn_cancel = new System.Windows.Forms.Button();
            this.lbl_size = new System.Windows.Forms.Label();
            this.vellaTra_ProgressBar1 = new FENDEDOR.VELLATRA_ProgressBar();
            this.SuspendLayout();
            // 
            // lbl_Received
            // 
            this.lbl_Received.AutoEllipsis = true;
            this.lbl_Received.Location = new System.Drawing.Point(129, 45);
            this.lbl_Received.Name = "lbl_Received";
            this.lbl_Received.Size = new System.Drawing.Size(89, 17);
            this.lbl_Received.TabIndex = 5;
            // 
            // lbl_Speed
            // 
            this.lbl_Speed.AutoEllipsis = true;
            this.lbl_Speed.Location = new System.Drawing.Point(129, 62);
            this.lbl_Speed.Name = "lbl_Speed";
            this.lbl_Speed.Size = new System.Drawing.Size(89, 17);
            this.lbl_Speed.TabIndex = 7;
            // 
            // timer1
            // 
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // btn_cancel
            // 
            this.btn_cancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_cancel.Location = new System.Drawing.Point(132, 87);
            this.btn_cancel.Name = "btn_cancel";
            this.btn_cancel.Size = new System.Drawing.Size(86, 26);
            this.btn_cancel.TabIndex = 11;
            this.btn_cancel.Text = "取消";
            this.btn_cancel.UseVisualStyleBackColor = true;
            this.btn_cancel.Click += new System.EventHandler(this.btn_Cancel_Click);
            // 
            // lbl_size
            // 
            this.lbl_size.AutoEllipsis = true;
            this.lbl_size.Location = new System.Drawing.Point(129, 28);
            this.lbl_size.Name = "lbl_size";
            this.lbl_size.Size = new System.Drawing.Size(89, 17);
            this.lbl_size.TabIndex = 12;
            // 
            // vellaTra_ProgressBar1
            // 
            this.vellaTra_ProgressBar1.BackColor = System.Drawing.Color.Transparent;
            this.vellaTra_ProgressBar1.ForeColor = System.Drawing.Color.Transparent;
            this.vellaTra_ProgressBar1.L_ArcSize = 4;
            this.vellaTra_ProgressBar1.L_BlockSize = 15;
            this.vellaTra_ProgressBar1.L_DistanceDraw = 8;
            this.vellaTra_ProgressBar1.L_MarqueeStyle = FENDEDOR.MarqueeStyle.Swing;
            this.vellaTra_ProgressBar1.L_MarqueeTime = 1000;
            this.vellaTra_ProgressBar1.L_MarqueeType = FENDEDOR.MarqueeType.SlowInSlowOut;
            this.vellaTra_ProgressBar1.L_ProgressStyle = FENDEDOR.ProgressStyle.Continuous;
            this.vellaTra_ProgressBar1.L_ProgressText = FENDEDOR.ProgressText.None;
            this.vellaTra_ProgressBar1.L_ProgressType = FENDEDOR.ProgressType.Pie;
            this.vellaTra_ProgressBar1.L_ShrinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
            this.vellaTra_ProgressBar1.L_ShrinkSize = 100;
            this.vellaTra_ProgressBar1.L_SliderColor = System.Drawing.Color.FromArgb(((int)(((byte)(125)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.vellaTra_ProgressBar1.L_SurroundLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
            this.vellaTra_ProgressBar1.L_SurroundLineSize = 4;
            this.vellaTra_ProgressBar1.L_TextColor = System.Drawing.Color.FromArgb(((int)(((byte)(125)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.vellaTra_ProgressBar1.L_Value = 0;
            this.vellaTra_ProgressBar1.Location = new System.Drawing.Point(12, 12);
            this.vellaTra_ProgressBar1.Name = "vellaTra_ProgressBar1";
            this.vellaTra_ProgressBar1.Size = new System.Drawing.Size(100, 100);
            this.vellaTra_ProgressBar1.TabIndex = 10;
            this.vellaTra_ProgressBar1.Text = "vellaTra_ProgressBar1";
            // 
            // Frm_DownloadSingle
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(234, 125);
            this.Controls.Add(this.lbl_size);
            this.Controls.Add(this.btn_cancel);
            this.Controls.Add(this.lbl_Speed);
            this.Controls.Add(this.lbl_Received);
            this.Controls.Add(this.vellaTra_ProgressBar1);
            this.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Frm_DownloadSingle";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "下载";
            this.TopMost = true;
            this.Load += new System.EventHandler(this.Frm_DownloadSingle_Load);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
