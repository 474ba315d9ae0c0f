using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
namespace FENDEDOR
{
    public class VELLATRA_Opacity : UserControl
    {
        private System.Windows.Forms.Label lbl_Msg;
        private System.Windows.Forms.PictureBox pBox_OK;
        private VELLATRA_TrackBar vellaTra_TrackBar1;

        private Color _L_BackColor = Color.Black;
        [Category("FENDEDOR")]
        [Description("背景色")]
        public Color L_BackColor
        {
            get { return _L_BackColor; }
            set { _L_BackColor = value; this.BackColor = value; lbl_Msg.BackColor = value; pBox_OK.BackColor = value; }
        }
        private Color _L_ForeColor = Color.White;
        [Category("FENDEDOR")]
        [Description("字体颜色")]
        public Color L_ForeColor
        {
            get { return _L_ForeColor; }
            set { _L_ForeColor = value; this.ForeColor = value; pDraw(); }
        }

        [Category("FENDEDOR")]
        [Description("透明度值\r\n围：0~100")]
        public int L_Opacity
        {
            get { return vellaTra_TrackBar1.L_Value; }
            set { vellaTra_TrackBar1.L_Value = value; lbl_Msg.Text = "当前透明度：" + vellaTra_TrackBar1.L_Value.ToString() + "%"; }
        }
        private int _L_Mininum = 10;
        [Category("FENDEDOR")]
        [Description("最小透明度值\r\n默认：10")]
        public int L_Mininum
        {
            get { return _L_Mininum; }
            set { _L_Mininum = value; vellaTra_TrackBar1.L_Minimum = value; }
        }
        public delegate void L_ValueChangedEventHandler(object sender, L_DoEventArgs e);
        public event L_ValueChangedEventHandler L_ValueChanged;
        public delegate void L_ClosedEventHandler(object sender, L_DoEventArgs e);
        public event L_ClosedEventHandler L_Closed;
        private System.ComponentModel.IContainer components = null;
        public VELLATRA_Opacity()
        {
            InitializeComponent();
            vellaTra_TrackBar1.L_Minimum = L_Mininum;
            this.BackColor = L_BackColor;
            lbl_Msg.BackColor = L_BackColor;
            pBox_OK.BackColor = L_BackColor;
            this.ForeColor = L_ForeColor;
            lbl_Msg.Text = "当前透明度：" + vellaTra_TrackBar1.L_Value.ToString() + "%";
            pDraw();

        }

        private void pDraw()
        {
            Bitmap bmp = new Bitmap(pBox_OK.Width, pBox_OK.Height);
            Pen pen = new Pen(L_ForeColor, 5);
            Point p1 = new Point(1, 1);
            Point p2 = new Point(19, 19);
            Point p3 = new Point(1, 19);
            Point p4 = new Point(19, 1);
            Graphics g = Graphics.FromImage(bmp);
            g.SmoothingMode = SmoothingMode.AntiAlias;
            g.CompositingQuality = CompositingQuality.HighQuality;//设置合成绘图的质量
            g.InterpolationMode = InterpolationMode.HighQualityBicubic;
            g.DrawLine(pen, p1, p2);
            g.DrawLine(pen, p3, p4);
            g.Dispose();
            pBox_OK.Image = bmp;
        }

        private void vellaTra_TrackBar1_L_ValueChanged(object sender, L_ValueEventArgs e)
        {
            lbl_Msg.Text = "当前透明度：" + vellaTra_TrackBar1.L_Value.ToString() + "%";
            L_ValueChanged?.Invoke(this, new L_DoEventArgs(vellaTra_TrackBar1.L_Value));
        }

        private void panel1_Click(object sender, EventArgs e)
        {
            L_Closed?.Invoke(this, new L_DoEventArgs(vellaTra_TrackBar1.L_Value));
        }

        protected override void SetBoundsCore(int x, int y, int width, int height, BoundsSpecified specified)
        {
            int nowHeight = 50;

            base.SetBoundsCore(x, y, width, nowHeight, specified);
        }

        private void VELLATRA_Opacity_Load(object sender, EventArgs e)
        {

        }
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
            this.lbl_Msg = new System.Windows.Forms.Label();
            this.pBox_OK = new System.Windows.Forms.PictureBox();
            this.vellaTra_TrackBar1 = new FENDEDOR.VELLATRA_TrackBar();
            ((System.ComponentModel.ISupportInitialize)(this.pBox_OK)).BeginInit();
            this.SuspendLayout();
            // 
            // lbl_Msg
            // 
            this.lbl_Msg.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lbl_Msg.AutoEllipsis = true;
            this.lbl_Msg.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbl_Msg.Location = new System.Drawing.Point(4, 24);
            this.lbl_Msg.Name = "lbl_Msg";
            this.lbl_Msg.Size = new System.Drawing.Size(223, 21);
            this.lbl_Msg.TabIndex = 12;
            this.lbl_Msg.Click += new System.EventHandler(this.panel1_Click);
            // 
            // pBox_OK
            // 
            this.pBox_OK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pBox_OK.Location = new System.Drawing.Point(231, 24);
            this.pBox_OK.Name = "pBox_OK";
            this.pBox_OK.Size = new System.Drawing.Size(21, 21);
            this.pBox_OK.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pBox_OK.TabIndex = 11;
            this.pBox_OK.TabStop = false;
            this.pBox_OK.Click += new System.EventHandler(this.panel1_Click);
            // 
            // vellaTra_TrackBar1
            // 
            this.vellaTra_TrackBar1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.vellaTra_TrackBar1.BackColor = System.Drawing.Color.Transparent;
            this.vellaTra_TrackBar1.ForeColor = System.Drawing.Color.Transparent;
            this.vellaTra_TrackBar1.L_BarBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.vellaTra_TrackBar1.L_BarForeColor = System.Drawing.Color.Gray;
            this.vellaTra_TrackBar1.L_BarSize = 14;
            this.vellaTra_TrackBar1.L_IsRound = true;
            this.vellaTra_TrackBar1.L_Maximum = 100;
            this.vellaTra_TrackBar1.L_Minimum = 10;
            this.vellaTra_TrackBar1.L_Orientation = FENDEDOR.Orientation.Horizontal_LR;
            this.vellaTra_TrackBar1.L_Value = 10;
            this.vellaTra_TrackBar1.Location = new System.Drawing.Point(5, 5);
            this.vellaTra_TrackBar1.Name = "vellaTra_TrackBar1";
            this.vellaTra_TrackBar1.Size = new System.Drawing.Size(246, 14);
            this.vellaTra_TrackBar1.TabIndex = 10;
            this.vellaTra_TrackBar1.Text = "vellaTra_TrackBar1";
            this.vellaTra_TrackBar1.L_ValueChanged += new FENDEDOR.VELLATRA_TrackBar.L_ValueChangedEventHandler(this.vellaTra_TrackBar1_L_ValueChanged);
            // 
            // VELLATRA_Opacity
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lbl_Msg);
            this.Controls.Add(this.pBox_OK);
            this.Controls.Add(this.vellaTra_TrackBar1);
            this.Name = "VELLATRA_Opacity";
            this.Size = new System.Drawing.Size(256, 50);
            this.Load += new System.EventHandler(this.VELLATRA_Opacity_Load);
            this.Click += new System.EventHandler(this.panel1_Click);
            ((System.ComponentModel.ISupportInitialize)(this.pBox_OK)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
