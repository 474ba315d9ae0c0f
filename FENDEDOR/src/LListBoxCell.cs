/*
 * An owner-drawn list row of fixed height that paints a title, a subtitle, a colored stripe on the
 * left and, when flagged, a small triangle in the top-right corner. Each property setter stores
 * its field and calls Invalidate, and OnPaint draws everything again from those fields. A mouse
 * press checks the row and raises L_Clicked. A right press on a row that is already checked raises
 * L_RightClicked instead. Both events carry L_Argument. Mouse movement keeps the shared tooltip's
 * text in step with L_Tip.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace FENDEDOR
{
    public class LListBoxCell : Control
    {
        #region 事件
        /// <summary>
        /// Listeners tell rows apart by the L_Argument inside L_DoEventArgs, not by the sender.
        /// </summary>
        public delegate void L_ClickedEventHandler(object sender, L_DoEventArgs e);
        public event L_ClickedEventHandler L_Clicked;

        public delegate void L_RightClickedEventHandler(object sender, L_DoEventArgs e);
        public event L_RightClickedEventHandler L_RightClicked;
        #endregion
        /// <summary>
        /// Created once in pInit and reused for the life of the cell; OnMouseMove only changes its
        /// text.
        /// </summary>
        VELLATRA_ToolTip ltip;
        #region 变量
        /// <summary>
        /// Every height request is replaced by this value. LListBoxPlus lays rows out with a literal
        /// 50, so the two must stay equal.
        /// </summary>
        int iHeight = 50;
        /// <summary>
        /// OnPaint uses these fonts inside fixed boxes: the title box is 21 px tall at y = 3 and
        /// the subtitle box is 20 px tall at y = 27, so both fit within the 50 px row.
        /// </summary>
        Font fontTitle = new Font("微软雅黑", 12f);
        Font fontSubTitle = new Font("微软雅黑", 10.5f);
        /// <summary>
        /// An alpha of 70 makes the checked fill tint the white background instead of hiding it.
        /// </summary>
        Color colorChecked = Color.FromArgb(70, 64, 64, 64);
        #endregion
        #region 属性
        
        /// <summary>
        /// LListBoxPlus stores the item's Guid string here and casts it back to string when matching
        /// rows.
        /// </summary>
        [Category("FENDEDOR"), Description("自定义参数")]
        public object L_Argument { get; set; }

        /// <summary>
        /// OnMouseDown writes this field directly and then invalidates; the owner list sets it
        /// through L_Checked to uncheck other rows.
        /// </summary>
        bool _Checked = false;
        [Category("FENDEDOR"), Description("是否处于选择状态\r\n默认：false")]
        public bool L_Checked
        {
            get
            {
                return _Checked;
            }
            set
            {
                _Checked = value;
                Invalidate();
            }
        }

        /// <summary>
        /// This flag only draws the corner triangle; moving the row to the top of the list is done
        /// by the owner.
        /// </summary>
        bool _TopMosted = false;
        [Category("FENDEDOR"), Description("是否处于置顶状态\r\n默认：false")]
        public bool L_TopMosted
        {
            get
            {
                return _TopMosted;
            }
            set
            {
                _TopMosted = value;
                Invalidate();
            }
        }

        string _Title = "";
        [Category("FENDEDOR"), Description("标题文本")]
        public string L_Title
        {
            get
            {
                return _Title;
            }
            set
            {
                _Title = value;
                Invalidate();
            }
        }

        string _SubTitle = "";
        [Category("FENDEDOR"), Description("子标题文本")]
        public string L_SubTitle
        {
            get
            {
                return _SubTitle;
            }
            set
            {
                _SubTitle = value;
                Invalidate();
            }
        }

        Color _TitleColor = Color.Black;
        [Category("FENDEDOR"), Description("标题文本颜色\r\n默认：黑色")]
        public Color L_TitleColor
        {
            get
            {
                return _TitleColor;
            }
            set
            {
                _TitleColor = value;
                Invalidate();
            }
        }

        Color _SubTitleColor = Color.DimGray;
        [Category("FENDEDOR"), Description("子标题文本颜色\r\n默认：深灰色")]
        public Color L_SubTitleColor
        {
            get
            {
                return _SubTitleColor;
            }
            set
            {
                _SubTitleColor = value;
                Invalidate();
            }
        }

        /// <summary>
        /// Color.Empty has an ARGB value of zero, so the stripe brush paints nothing until a color
        /// is set.
        /// </summary>
        Color _Left1Color = Color.Empty;
        [Category("FENDEDOR"), Description("左侧1颜色\r\n默认：无")]
        public Color L_Left1
        {
            get
            {
                return _Left1Color;
            }
            set
            {
                _Left1Color = value;
                Invalidate();
            }
        }

        /// <summary>
        /// Checked only in OnMouseMove; turning it off stops later updates but leaves the tooltip's
        /// last text in place.
        /// </summary>
        [Category("FENDEDOR"), Description("是否显示提示文本\r\n默认：显示")]
        public bool L_ShowTip { get; set; } = true;

        [Category("FENDEDOR"), Description("提示文本")]
        public string L_Tip { get; set; }

        Color _TopMostColor = Color.Orange;
        [Category("FENDEDOR"), Description("置顶标志颜色\r\n默认：橙色")]
        public Color L_TopMostColor
        {
            get
            {
                return _TopMostColor;
            }
            set
            {
                _TopMostColor = value;
                Invalidate();
            }
        }
        #endregion
        #region 构造
        /// <summary>
        /// Both styles together give double-buffered painting in WM_PAINT only, which limits
        /// flicker when rows are repainted while scrolling.
        /// </summary>
        public LListBoxCell()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            BackColor = Color.White;

            pInit();
            // CreateControl creates the window handle during construction, before the cell has a
            // parent.
            CreateControl();
        }
        #endregion
        #region 方法
        void pInit()
        {
            ltip = new VELLATRA_ToolTip();
            ltip.ForeColor = Color.Black;
            ltip.L_Font = new Font("微软雅黑", 10f);
            ltip.L_TipStringAlignment = TipStringAlignment.Left;
            ltip.L_TitleAnchor = TitleAnchor.Left;
            ltip.L_TitleBackColor = Color.FromArgb(93, 38, 158);
            ltip.L_TitleForeColor = Color.White;
            ltip.OwnerDraw = true;
            ltip.ToolTipTitle = "VELLATRA NOTE";
        }
        #endregion
        #region 重载
        /// <summary>
        /// The height argument is always replaced, while x, y and width pass through; a request for
        /// 200 × 80 gives 200 × 50.
        /// </summary>
        protected override void SetBoundsCore(int x, int y, int width, int height, BoundsSpecified specified)
        {
            base.SetBoundsCore(x, y, width, iHeight, specified);
        }
        /// <summary>
        /// Drawing order is checked fill, then texts, stripe and triangle, so the fill stays
        /// beneath. All five brushes are made for each paint and disposed at the end.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            e.Graphics.SmoothingMode = SmoothingMode.HighQuality;
            SolidBrush TitleBrush = new SolidBrush(_TitleColor);
            SolidBrush SubTitleBrush = new SolidBrush(_SubTitleColor);
            SolidBrush Left1Brush = new SolidBrush(_Left1Color);
            SolidBrush TopMostBrush = new SolidBrush(_TopMostColor);
            SolidBrush CheckedBrush = new SolidBrush(colorChecked);

            if (_Checked)
            {
                // Fills only the clip rectangle, which is the area being repainted; after a full
                // Invalidate that is the whole cell.
                e.Graphics.FillRectangle(CheckedBrush, e.ClipRectangle);
            }

            // Text starts at x = 11, just right of the stripe that covers x = 3 to 8. A width of
            // Width - 15 leaves a 4 px margin on the right.
            e.Graphics.DrawString(_Title, fontTitle, TitleBrush, new RectangleF(11f, 3f, Width - 15, 21f));
            e.Graphics.DrawString(_SubTitle, fontSubTitle, SubTitleBrush, new RectangleF(11f, 27f, Width - 15, 20f));
            // A stripe 5 × 44 at (3, 3) leaves 3 px above and below inside the 50 px row.
            e.Graphics.FillRectangle(Left1Brush, 3, 3, 5, 44);

            #region 绘制置顶符号
            if (_TopMosted)
            {
                // A right triangle with its right angle in the top-right corner; for Width 200 the
                // points are (186, 3), (196, 3) and (196, 13).
                PointF p1 = new PointF(Width - 14, 3f);
                PointF p2 = new PointF(Width - 4, 3f);
                PointF p3 = new PointF(Width - 4, 13f);
                GraphicsPath gp = new GraphicsPath();
                gp.AddLines(new PointF[] { p1, p2, p3 });
                gp.CloseFigure();
                e.Graphics.FillPath(TopMostBrush, gp);
            }
            #endregion
            TitleBrush.Dispose();
            SubTitleBrush.Dispose();
            Left1Brush.Dispose();
            TopMostBrush.Dispose();
            CheckedBrush.Dispose();
        } 
        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            // Any other press is handled as a click, including a right press on an unchecked row
            // and middle presses. The click branch checks only this cell; unchecking the other
            // rows is left to the listener.
            if (_Checked && e.Button == MouseButtons.Right)
            {
                //右击事件
                L_RightClicked?.Invoke(this, new L_DoEventArgs(L_Argument));
            }
            else
            {
                _Checked = true;
                Invalidate();
                //单击事件
                L_Clicked?.Invoke(this, new L_DoEventArgs(L_Argument));
            }
        }
        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if (L_ShowTip)
            {
                // SetToolTip is called only when the text differs from L_Tip or is empty, so most
                // moves don't reset the tooltip.
                string sTipGet = ltip.GetToolTip(this);
                if (String.IsNullOrEmpty(sTipGet) || sTipGet != L_Tip)
                {
                    ltip.SetToolTip(this, L_Tip);
                }
            }
        }
        #endregion
    }
}
