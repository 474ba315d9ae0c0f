/*
 * A WinForms user control that moves a single label inside its own bounds on a timer, either
 * wrapping around from one edge to the other or bouncing back and forth. The public LU_ properties
 * write straight into private fields, the child labels or the timer, and each Tick reads them
 * again, so changes take effect on the next tick. Load puts label1 at the origin and starts the
 * timer. Each tick moves label1 by LU_Shift pixels, and Resize puts it back at the origin. The
 * field iVector carries the bounce direction from one tick to the next.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace FENDEDOR
{
    /// <summary>
    /// With every int field at its default of 0, the control is set to wrap right to left, but it
    /// does not move until LU_Shift is given a positive value.
    /// </summary>
    public class VELLATRA_Scrolling : UserControl
    {
        private System.Windows.Forms.Label label1;
        /// <summary>
        /// Receives the same text, colors and font as label1, but the tick hides it in types 0 and
        /// 1 and never moves it.
        /// </summary>
        private System.Windows.Forms.Label label2;
        /// <summary>
        /// Its Interval is exposed as LU_Speed, and its Tick event drives all movement.
        /// </summary>
        private System.Windows.Forms.Timer timer1;

        //认识滚动类型
        private int scrollType;
        /// <summary>
        /// 0 lets ticks move the label. Any other value leaves the label where it is, even though
        /// the timer keeps firing.
        /// </summary>
        private int scrollMode;
        /// <summary>
        /// The tick handles only 0 through 3. Any other value makes it do nothing.
        /// </summary>
        private int scrollDirection;
        /// <summary>
        /// Pixels moved per tick. With 0, no branch ever changes the position.
        /// </summary>
        private int scrollShift;

        protected override void Dispose(bool disposing)
        {
            // components owns timer1, because the timer was created with that container, so
            // disposing it also disposes the timer.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// components must exist before timer1 is constructed with it. The tick, load and resize
        /// handlers are wired here, so none of them run without this call.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(14, 12);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(41, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "label1";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(78, 12);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(41, 12);
            this.label2.TabIndex = 1;
            this.label2.Text = "label2";
            this.label2.Visible = false;
            // 
            // timer1
            // 
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // VELLATRA_Scrolling
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Name = "VELLATRA_Scrolling";
            this.Size = new System.Drawing.Size(264, 39);
            this.Load += new System.EventHandler(this.VELLATRA_Scrolling_Load);
            this.Resize += new System.EventHandler(this.VELLATRA_Scrolling_Resize);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        /// <summary>
        /// Stays null until InitializeComponent assigns it, which is why Dispose checks it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        //认識滚动方式
        private int iVector = 0;
        public VELLATRA_Scrolling()
        {
            // Must run before any LU_ property is used, because those accessors dereference the
            // labels and the timer that are created here.
            InitializeComponent();
        }

        #region 属性

        //设置滚动类型
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible), Browsable(true), Category("FENDEDOR_Scrolling"), Description("设置滚动方式\r\n0:单向循环滚动。\r\n1:双向摆动(注：此方式下LU_Type2分两种情况，0和1是一种效果，2和3是一种效果)。\r\n2:单向无缝滚动(注：此选项取消。此选项要求文本长度>控件宽度/文本高度>控件高度)。")]
        public int LU_Type
        {
            get
            {
                return scrollType;
            }
            set
            {
                // Not validated. Only 0 (wrap) and 1 (bounce) cause movement in the tick.
                scrollType = value;
            }
        }


        //设置默认动作
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible), Browsable(true), Category("FENDEDOR_Scrolling"), Description("设置默认动作\r\n0:默认滚动。\r\n1:默认停止。")]
        public int LU_Mode
        {
            get
            {
                return scrollMode;
            }
            set
            {
                scrollMode = value;
            }
        }


        //设置左右滚动方向
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible), Browsable(true), Category("FENDEDOR_Scrolling"), Description("设置滚动方向\r\n0:从右向左滚动。\r\n1:从左向右滚动。\r\n2:从下向上滚动。\r\n3:从上向下滚动。")]
        public int LU_Type2
        {
            get
            {
                return scrollDirection;
            }
            set
            {
                scrollDirection = value;
            }
        }


        //设置标签文本
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible), Browsable(true), Category("FENDEDOR_Scrolling"), Description("设置显示文本")]
        public string LU_Text
        {
            get
            {
                return label1.Text;
            }
            set
            {
                // label1 is AutoSize, so new text changes its width. That width decides where the
                // wrap happens and which bounce branch is taken. The position is not reset here.
                this.label1.Text = value;
                this.label2.Text = value;
            }
        }


        //设置字体背景色
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible), Browsable(true), Category("FENDEDOR_Scrolling"), Description("设置背景颜色")]
        public System.Drawing.Color LU_BackColor
        {
            get
            {
                return this.BackColor;
            }
            set
            {
                // All three get the same color so the labels do not show as boxes over the
                // control.
                this.BackColor = value;
                this.label1.BackColor = value;
                this.label2.BackColor = value;
            }
        }


        //设置字体颜色
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible), Browsable(true), Category("FENDEDOR_Scrolling"), Description("设置字体颜色")]
        public System.Drawing.Color LU_ForeColor
        {
            get
            {
                return this.ForeColor;
            }
            set
            {
                this.ForeColor = value;
                this.label1.ForeColor = value;
                this.label2.ForeColor = value;
            }
        }


        //设置字体
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible), Browsable(true), Category("FENDEDOR_Scrolling"), Description("设置字体")]
        public Font LU_Font
        {
            get
            {
                return this.Font;
            }
            set
            {
                // With AutoSize on, changing the font resizes label1, which changes the wrap and
                // bounce limits.
                this.Font = value;
                this.label1.Font = value;
                this.label2.Font = value;
            }
        }


        //设置滚动速度
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible), Browsable(true), Category("FENDEDOR_Scrolling"), Description("设置滚动速度\r\n值越小越快，最小值为1。")]
        public int LU_Speed
        {
            get
            {
                return timer1.Interval;
            }
            set
            {
                // System.Windows.Forms.Timer rejects intervals below 1 with an
                // ArgumentOutOfRangeException.
                timer1.Interval = value;
            }
        }


        //设置滚动距离
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible), Browsable(true), Category("FENDEDOR_Scrolling"), Description("设置滚动像素间隔\r\n值越大滚动间隔越远，最小值为1。")]
        public int LU_Shift
        {
            get
            {
                return scrollShift;
            }
            set
            {
                scrollShift = value;
            }
        }


        //设置控件大小
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible), Browsable(true), Category("FENDEDOR_Scrolling"), Description("设置控件宽高")]
        public Size LU_Size
        {
            get
            {
                return this.Size;
            }
            set
            {
                // Changing Size raises Resize, which moves label1 back to the origin.
                this.Size = value;
            }
        }


        //获取标签大小
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible), Browsable(true), Category("FENDEDOR_Scrolling"), Description("获取标签尺寸")]
        public Size LU_LabelSize
        {
            get
            {
                // With AutoSize on, this reports the size the label took from its text and font.
                return label1.Size;
            }
            set
            {
                label1.Size = value;
            }
        }

        #endregion


        private void VELLATRA_Scrolling_Load(object sender, EventArgs e)
        {
            this.label1.Location = new Point(0, 0);
            // The timer starts whatever LU_Mode says, because the mode is checked on every tick
            // instead.
            this.timer1.Start();
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            // Any nonzero mode skips every branch, so the tick is a no-op.
            if (this.LU_Mode == 0)//默认产生滚动
            {
                if (LU_Type == 0)//周期滚动
                {
                    label2.Visible = false;
                    if (LU_Type2 == 0)//从右向左
                    {
                        // Moves left while any part of the label is still at or right of the left
                        // edge. Once Right drops below 0, the label jumps to Left = Width and
                        // enters again from the right. With Width 264, label width 41 and shift 5,
                        // it goes 0, -5, ..., -40, -45, and then to 264.
                        if (label1.Right >= 0)
                        {
                            label1.Left -= this.LU_Shift;
                        }
                        else
                        {
                            label1.Left = this.Width;
                        }
                    }
                    else if (LU_Type2 == 1)//从左向右
                    {
                        // The mirror case: it wraps once Left passes Width, jumping to Left =
                        // -label1.Width so its right edge sits on the left border and it slides in
                        // from there.
                        if (label1.Left <= this.Width)
                        {
                            label1.Left += this.LU_Shift;
                        }
                        else
                        {
                            label1.Left = 0 - label1.Width;
                        }
                    }
                    else if (LU_Type2 == 2)//从下向上
                    {
                        // Same wrap on the vertical axis: once Bottom is above 0, the label
                        // restarts at Top = Height.
                        if (label1.Bottom >= 0)
                        {
                            label1.Top -= this.LU_Shift;
                        }
                        else
                        {
                            label1.Top = this.Height;
                        }
                    }
                    else if (LU_Type2 == 3)//从上向下
                    {
                        // Once Top passes Height, the label restarts at Top = -label1.Height, just
                        // above the top edge.
                        if (label1.Top <= this.Height)
                        {
                            label1.Top += this.LU_Shift;
                        }
                        else
                        {
                            label1.Top = 0 - label1.Height;
                        }
                    }
                }
                else if (LU_Type == 1)//往返滚动
                {
                    label2.Visible = false;
                    // In bounce mode, 0 and 1 behave alike. LU_Type2 only picks the horizontal
                    // axis, and iVector picks the direction.
                    if (LU_Type2 == 0 || LU_Type2 == 1)
                    {
                        // A label narrower than the control bounces between the left and right
                        // edges. Starting from Left 0 with iVector 0, the first tick only flips
                        // iVector to 1. The label then moves right until Right reaches Width: with
                        // widths 41 and 264, that is Left 223. The position is not clamped, so a
                        // shift that does not divide the distance evenly can overshoot an edge by
                        // up to shift minus 1 pixels before turning.
                        if (label1.Width < this.Width)
                        {
                            if (iVector == 0)
                            {
                                if (label1.Left > 0)
                                {
                                    label1.Left -= this.LU_Shift;
                                }
                                else
                                {
                                    iVector = 1;
                                }
                            }
                            else if (iVector == 1)
                            {
                                if (label1.Right < this.Width)
                                {
                                    label1.Left += this.LU_Shift;
                                }
                                else
                                {
                                    iVector = 0;
                                }
                            }
                        }
                        else
                        {
                            // When the widths are equal there is nowhere to move, so the tick
                            // returns early.
                            if (label1.Width == this.Width)
                            {
                                return;
                            }
                            else
                            {
                                // A label wider than the control pans so that its hidden part
                                // comes into view. It moves left until its right edge reaches the
                                // control's right edge, then back until Left returns to 0. With
                                // label width 300 and control width 264, Left travels between 0
                                // and -36.
                                if (iVector == 0)
                                {
                                    if (label1.Right > this.Width)
                                    {
                                        label1.Left -= this.LU_Shift;
                                    }
                                    else
                                    {
                                        iVector = 1;
                                    }
                                }
                                else if (iVector == 1)
                                {
                                    if (label1.Left < 0)
                                    {
                                        label1.Left += this.LU_Shift;
                                    }
                                    else
                                    {
                                        iVector = 0;
                                    }
                                }
                            }
                        }
                    }
                    else if (LU_Type2 == 2 || LU_Type2 == 3)
                    {
                        // The vertical bounce between the top and bottom edges, mirroring the
                        // horizontal case above.
                        if (label1.Height < this.Height)
                        {
                            if (iVector == 0)
                            {
                                if (label1.Top > 0)
                                {
                                    label1.Top -= this.LU_Shift;
                                }
                                else
                                {
                                    iVector = 1;
                                }
                            }
                            else if (iVector == 1)
                            {
                                if (label1.Bottom < this.Height)
                                {
                                    label1.Top += this.LU_Shift;
                                }
                                else
                                {
                                    iVector = 0;
                                }
                            }
                        }
                        else
                        {
                            // Equal heights leave no room to move, so the tick returns.
                            if (label1.Height == this.Height)
                            {
                                return;
                            }
                            else
                            {
                                // A label taller than the control pans up until Bottom reaches
                                // Height, then down until Top returns to 0.
                                if (iVector == 0)
                                {
                                    if (label1.Bottom > this.Height)
                                    {
                                        label1.Top -= this.LU_Shift;
                                    }
                                    else
                                    {
                                        iVector = 1;
                                    }
                                }
                                else if (iVector == 1)
                                {
                                    if (label1.Top < 0)
                                    {
                                        label1.Top += this.LU_Shift;
                                    }
                                    else
                                    {
                                        iVector = 0;
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        private void VELLATRA_Scrolling_Resize(object sender, EventArgs e)
        {
            // Only the position is reset here, not iVector. A bounce that was in progress
            // continues in the same direction from the origin.
            this.label1.Location = new Point(0, 0);
        }
    }
}
