/*
 * A fixed-height list row that shows a title, a subtitle and a coloured left strip, with a tooltip
 * on the row and its two labels. A click on the row or on any child sets the selected flag, tints
 * the background and raises L_CheckedChanged. On a selected row, MouseDown arms timer1, its Tick
 * runs a blocking sweep drawn straight onto the control, and the sweep ends by raising
 * L_LongPressed. MouseUp cancels a pending sweep and repaints. _Checked, fdelay and bshow are the
 * state that these handlers share.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace FENDEDOR
{
    /// <summary>
    /// One list row. A click selects it. On a selected row, holding a non-right button plays a
    /// centred sweep and then raises L_LongPressed, while a right click raises L_LongPressed at
    /// once.
    /// </summary>
    [ToolboxItem(false)]
    public class VELLATRA_ListBoxCell : UserControl
    {
        private Label lbl_Sub;
        private Label lbl_Title;
        private Panel panel_Left1;
        private VELLATRA_ToolTip vellaTra_ToolTip1;
        /// <summary>
        /// Started by MouseDown, stopped by MouseUp and by its own Tick once the hold is long
        /// enough; its only job is to count those ticks.
        /// </summary>
        private Timer timer1;
        private IContainer components = null;

        public VELLATRA_ListBoxCell()
        {
            InitializeComponent();
        }

        #region 事件定义
        /// <summary>
        /// Raised only from the click handler, never from the L_Checked setter.
        /// </summary>
        public delegate void L_CheckedChangedEventHandler(object sender, L_DoEventArgs e);
        public event L_CheckedChangedEventHandler L_CheckedChanged;

        /// <summary>
        /// Raised from two paths: at the end of the sweep after a long hold, or at once by a right
        /// click on a selected row.
        /// </summary>
        public delegate void L_LongPressedEventHandler(object sender, L_DoEventArgs e);
        public event L_LongPressedEventHandler L_LongPressed;
        #endregion

        #region 属性定义
        [Category("FENDEDOR")]
        [Description("自定义参数")]
        public object L_Argument { get; set; }

        /// <summary>
        /// Written directly by the click handler, so a click skips the change test in the setter.
        /// </summary>
        bool _Checked = false;
        [Category("FENDEDOR")]
        [Description("是否处于选择状态")]
        public bool L_Checked
        {
            get { return _Checked; }
            set
            {
                // Only a real change repaints. Setting the value from code never raises
                // L_CheckedChanged.
                if (_Checked != value)
                {
                    _Checked = value;
                    pChecked();
                }
            }
        }

        [Category("FENDEDOR")]
        [Description("标题文本")]
        public string L_Title
        {
            get { return lbl_Title.Text; }
            set { lbl_Title.Text = value; }
        }

        [Category("FENDEDOR")]
        [Description("子标题文本")]
        public string L_SubTitle
        {
            get { return lbl_Sub.Text; }
            set { lbl_Sub.Text = value; }
        }

        [Category("FENDEDOR")]
        [Description("标题文本颜色")]
        public Color L_TitleColor
        {
            get { return lbl_Title.ForeColor; }
            set { lbl_Title.ForeColor = value; }
        }

        [Category("FENDEDOR")]
        [Description("子标题文本颜色")]
        public Color L_SubTitleColor
        {
            get { return lbl_Sub.ForeColor; }
            set { lbl_Sub.ForeColor = value; }
        }

        [Category("FENDEDOR")]
        [Description("左侧1颜色")]
        public Color L_Left1
        {
            get { return panel_Left1.BackColor; }
            set { panel_Left1.BackColor = value; }
        }

        [Category("FENDEDOR")]
        [Description("提示文本")]
        public string L_Tip { get; set; }

        /// <summary>
        /// Gates only the hold-and-sweep path in MouseDown; the right-click path to L_LongPressed
        /// does not read it.
        /// </summary>
        [Category("FENDEDOR")]
        [Description("是否支持左键长按\r\n默认：是")]
        public bool L_UseLeftClickLongEnter { get; set; } = true;

        [Category("FENDEDOR")]
        [Description("是否显示提示文本\r\n默认：显示")]
        public bool L_ShowTip
        {
            get { return vellaTra_ToolTip1.Active; }
            set { vellaTra_ToolTip1.Active = value; }
        }
        #endregion

        /// <summary>
        /// Both branches clear the label backgrounds and reassign panel_Left1 its own current
        /// colour through L_Left1, so the strip keeps whatever colour was last set in both states.
        /// </summary>
        private void pChecked()
        {
            if (_Checked)
            {
                // Alpha 70 lets the parent show through the grey, so a selected row is tinted, not
                // opaque.
                this.BackColor = Color.FromArgb(70, 64, 64, 64);
                lbl_Title.BackColor = Color.Transparent;
                lbl_Sub.BackColor = Color.Transparent;
                panel_Left1.BackColor = L_Left1;
            }
            else
            {
                this.BackColor = Color.Transparent;
                lbl_Title.BackColor = Color.Transparent;
                lbl_Sub.BackColor = Color.Transparent;
                panel_Left1.BackColor = L_Left1;
            }
        }

        #region 长按放大阴影
        /// <summary>
        /// fdelay counts timer ticks while the button is held. bshow keeps the sweep loop running.
        /// </summary>
        float fdelay = 0;
        bool bshow = false;
        /// <summary>
        /// This runs synchronously inside the timer tick on the UI thread, so mouse input waits
        /// until sita passes 180. With 500 ms and 10 ms steps that is 50 frames of 3.6 degrees.
        /// </summary>
        private void pShowShadow()
        {
            double sita = 0;
            int milliseconds = 10;
            int time = 500;
            double fwidth = this.Width;
            // 500 / 10 gives 50 steps, and 180 / 50 gives 3.6 degrees per step.
            double interval = Convert.ToDouble(time) / milliseconds;/*将毫秒转换成interval*/
            double degree = 180 / interval;/*单位度数*/
            while (bshow)
            {
                sita = sita + degree;/*从-90到90度*/
                // The flag is only tested at the next while check, so the frame in which sita
                // passes 180 is still drawn.
                if (sita > 180)
                {
                    bshow = false; /*停止记数*/
                }

                // Sleeping here blocks the message loop, so a MouseUp during the sweep is only
                // handled after L_LongPressed has been raised; releasing early does not cancel a
                // sweep once it has started.
                System.Threading.Thread.Sleep(milliseconds);
                // The eased width goes from 0 to the full width. With Width 250 and sita 90 it is
                // 250 * (1 + sin 0) / 2 = 125.
                double width = fwidth * (1 + Math.Sin((sita - 90) * Math.PI / 180)) / 2;
                pDrawShadow(Convert.ToSingle(width));
            }
            bshow = false;
            // The colours are restored before the event fires, so handlers see the row in its
            // normal state.
            pClearShadow();
            L_LongPressed?.Invoke(this, new L_DoEventArgs(L_Argument));
        }

        /// <summary>
        /// Painting through CreateGraphics is not kept, so the next repaint erases it. pClearShadow
        /// relies on this.
        /// </summary>
        private void pDrawShadow(float fwidth)
        {
            // A new Graphics is made and disposed on every frame, 50 or so per sweep.
            Graphics g = this.CreateGraphics();
            SolidBrush myBrush = new SolidBrush(Color.FromArgb(93, 38, 158));
            // The left edge is (Width - fwidth) / 2, so the bar grows outward from the middle.
            g.FillRectangle(myBrush, (this.Width - fwidth) / 2, 0, fwidth, this.Height);
            g.Dispose();
        }

        /// <summary>
        /// pChecked resets the colours and Invalidate queues a full repaint, which removes the bar
        /// drawn through CreateGraphics.
        /// </summary>
        private void pClearShadow()
        {
            pChecked();
            this.Invalidate();
        }
        #endregion

        private void VELLATRA_ListBoxCell_Load(object sender, EventArgs e)
        {
            // Repeats the setting from InitializeComponent at load time, so the child positions
            // stay in unscaled pixels within the 50-pixel row.
            AutoScaleMode = AutoScaleMode.None;
        }

        private void Llbcc_L_Closed(object sender, EventArgs e)
        {

        }

        private void Llbcc_L_EditClicked(object sender, EventArgs e)
        {

        }

        private void Llbcc_L_DeleteClicked(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// The height is always 50, whatever the caller or designer asks for.
        /// </summary>
        protected override void SetBoundsCore(int x, int y, int width, int height, BoundsSpecified specified)
        {
            // Width and position pass through unchanged; only the height is replaced.
            base.SetBoundsCore(x, y, width, 50, specified);
        }

        private void VELLATRA_ListBoxCell_MouseMove(object sender, MouseEventArgs e)
        {
            // The labels share this handler, so each child gets its own tip. It is only reset when
            // the text differs.
            string stip = vellaTra_ToolTip1.GetToolTip(((Control)sender));
            // GetToolTip returns an empty string for a control with no tip, so the first move over
            // each control always sets it. If L_Tip is null or empty, it is set again on every
            // move.
            if (string.IsNullOrEmpty(stip) || stip != L_Tip)
            {
                vellaTra_ToolTip1.SetToolTip((Control)sender, L_Tip);
            }
        }

        /// <summary>
        /// Any button other than right arms the hold, so a middle button also starts it.
        /// </summary>
        private void VELLATRA_ListBoxCell_MouseDown(object sender, MouseEventArgs e)
        {
            // Restarting the timer resets the count. With the default 100 ms interval, the sweep
            // starts on the fourth tick, after about 0.4 s.
            if (_Checked && e.Button != MouseButtons.Right && L_UseLeftClickLongEnter)
            {
                fdelay = 0;
                timer1.Enabled = true; timer1.Start();
            }
        }

        /// <summary>
        /// Runs for every button, including right, and repaints the row even when no sweep was
        /// armed.
        /// </summary>
        private void VELLATRA_ListBoxCell_MouseUp(object sender, MouseEventArgs e)
        {
            // Releasing before the sweep starts cancels it and restores the row colours.
            fdelay = 0;
            bshow = false;
            pClearShadow();
            timer1.Enabled = false;
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            // fdelay is a float used only as a tick counter; it goes back to zero here, in
            // MouseDown and in MouseUp.
            fdelay++;
            if (fdelay > 3)
            {
                bshow = true;
                fdelay = 0;
                // Stop the timer before the blocking sweep so it cannot tick again.
                timer1.Enabled = false;
                pShowShadow();
            }
        }

        private void VELLATRA_ListBoxCell_MouseClick(object sender, MouseEventArgs e)
        {
            // A right click on an unselected row falls through and selects it instead.
            if (_Checked && e.Button == MouseButtons.Right)
            {
                L_LongPressed?.Invoke(this, new L_DoEventArgs(L_Argument));
                return;
            }

            // Any other click selects the row and raises L_CheckedChanged, even if it was already
            // selected. It bypasses the L_Checked setter.
            _Checked = true;
            pChecked();
            L_CheckedChanged?.Invoke(this, new L_DoEventArgs(L_Argument));
        }

        protected override void Dispose(bool disposing)
        {
            // components holds timer1, so disposing it also disposes the timer.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The cell and both labels get all four mouse handlers, while panel_Left1 gets no
        /// MouseMove, so hovering over the strip never sets a tooltip for it.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.lbl_Sub = new System.Windows.Forms.Label();
            this.lbl_Title = new System.Windows.Forms.Label();
            this.panel_Left1 = new System.Windows.Forms.Panel();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.vellaTra_ToolTip1 = new VELLATRA_ToolTip();
            this.SuspendLayout();
            // 
            // lbl_Sub
            // 
            this.lbl_Sub.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.lbl_Sub.BackColor = System.Drawing.Color.Transparent;
            this.lbl_Sub.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbl_Sub.ForeColor = System.Drawing.Color.DimGray;
            this.lbl_Sub.Location = new System.Drawing.Point(11, 27);
            this.lbl_Sub.Name = "lbl_Sub";
            this.lbl_Sub.Size = new System.Drawing.Size(236, 20);
            this.lbl_Sub.TabIndex = 8;
            this.lbl_Sub.MouseClick += new System.Windows.Forms.MouseEventHandler(this.VELLATRA_ListBoxCell_MouseClick);
            this.lbl_Sub.MouseDown += new System.Windows.Forms.MouseEventHandler(this.VELLATRA_ListBoxCell_MouseDown);
            this.lbl_Sub.MouseMove += new System.Windows.Forms.MouseEventHandler(this.VELLATRA_ListBoxCell_MouseMove);
            this.lbl_Sub.MouseUp += new System.Windows.Forms.MouseEventHandler(this.VELLATRA_ListBoxCell_MouseUp);
            // 
            // lbl_Title
            // 
            this.lbl_Title.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.lbl_Title.BackColor = System.Drawing.Color.Transparent;
            this.lbl_Title.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbl_Title.ForeColor = System.Drawing.Color.Black;
            this.lbl_Title.Location = new System.Drawing.Point(11, 3);
            this.lbl_Title.Name = "lbl_Title";
            this.lbl_Title.Size = new System.Drawing.Size(236, 21);
            this.lbl_Title.TabIndex = 6;
            this.lbl_Title.MouseClick += new System.Windows.Forms.MouseEventHandler(this.VELLATRA_ListBoxCell_MouseClick);
            this.lbl_Title.MouseDown += new System.Windows.Forms.MouseEventHandler(this.VELLATRA_ListBoxCell_MouseDown);
            this.lbl_Title.MouseMove += new System.Windows.Forms.MouseEventHandler(this.VELLATRA_ListBoxCell_MouseMove);
            this.lbl_Title.MouseUp += new System.Windows.Forms.MouseEventHandler(this.VELLATRA_ListBoxCell_MouseUp);
            // 
            // panel_Left1
            // 
            this.panel_Left1.BackColor = System.Drawing.Color.Transparent;
            this.panel_Left1.Location = new System.Drawing.Point(3, 3);
            this.panel_Left1.Name = "panel_Left1";
            this.panel_Left1.Size = new System.Drawing.Size(5, 44);
            this.panel_Left1.TabIndex = 7;
            this.panel_Left1.MouseClick += new System.Windows.Forms.MouseEventHandler(this.VELLATRA_ListBoxCell_MouseClick);
            this.panel_Left1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.VELLATRA_ListBoxCell_MouseDown);
            this.panel_Left1.MouseUp += new System.Windows.Forms.MouseEventHandler(this.VELLATRA_ListBoxCell_MouseUp);
            // 
            // timer1
            // 
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // vellaTra_ToolTip1
            // 
            this.vellaTra_ToolTip1.ForeColor = System.Drawing.Color.Black;
            this.vellaTra_ToolTip1.L_Font = new System.Drawing.Font("微软雅黑", 10F);
            this.vellaTra_ToolTip1.L_TipStringAlignment = TipStringAlignment.Left;
            this.vellaTra_ToolTip1.L_TitleAnchor = TitleAnchor.Left;
            this.vellaTra_ToolTip1.L_TitleBackColor = System.Drawing.Color.FromArgb(93, 38, 158);
            this.vellaTra_ToolTip1.L_TitleForeColor = System.Drawing.Color.White;
            this.vellaTra_ToolTip1.OwnerDraw = true;
            this.vellaTra_ToolTip1.ToolTipTitle = "VELLATRA NOTE";
            // 
            // VELLATRA_ListBoxCell
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.lbl_Sub);
            this.Controls.Add(this.lbl_Title);
            this.Controls.Add(this.panel_Left1);
            this.Name = "VELLATRA_ListBoxCell";
            this.Size = new System.Drawing.Size(250, 50);
            this.Load += new System.EventHandler(this.VELLATRA_ListBoxCell_Load);
            this.MouseClick += new System.Windows.Forms.MouseEventHandler(this.VELLATRA_ListBoxCell_MouseClick);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.VELLATRA_ListBoxCell_MouseDown);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.VELLATRA_ListBoxCell_MouseMove);
            this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.VELLATRA_ListBoxCell_MouseUp);
            this.ResumeLayout(false);
        }
    }
}
