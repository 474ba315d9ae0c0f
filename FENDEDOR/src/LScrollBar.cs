/*
 * A self-painted scroll bar that maps a document position onto a slider. Three values drive it:
 * the document size, the page size and the show position. MaxPosition, SliderLength and SliderTop
 * are derived from them on every read, so nothing goes stale when one of them changes. Mouse
 * handling turns pixel positions back into document positions through pScrollTo, which is the only
 * place that raises L_Scrolled. The keyboard raises L_ItemChanged for the arrow keys and L_Entered
 * for Enter instead of scrolling.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace FENDEDOR
{
    /// <summary>
    /// 自绘竖直滚动条。拖动滑块、点击滑道或滚轮改变 L_ShowPosition（0 ~ 文档大小-页面大小）并引发 L_Scrolled；
    /// 有焦点时方向键引发 L_ItemChanged（下、右为 true），回车引发 L_Entered。
    /// 代码设置 L_ShowPosition 不引发事件。
    /// </summary>
    [DefaultEvent("L_Scrolled")]
    public class LScrollBar : Control
    {
        /// <summary>
        /// Raised only after a user action actually changes the position. The arguments carry the
        /// new slider top in pixels and the new document position.
        /// </summary>
        public delegate void L_ScrolledEventHandler(object sender, L_ScrollEventArgs e);
        public event L_ScrolledEventHandler L_Scrolled;

        /// <summary>
        /// The argument is false for Up and Left and true for Down and Right.
        /// </summary>
        public delegate void L_ItemChangedEventHandler(object sender, L_ItemChangedEventArgs e);
        public event L_ItemChangedEventHandler L_ItemChanged;

        /// <summary>
        /// Uses the same argument type as L_Scrolled and reports the current slider top and
        /// position without changing them.
        /// </summary>
        public delegate void L_EnteredEventHandler(object sender, L_ScrollEventArgs e);
        public event L_EnteredEventHandler L_Entered;

        Color _BarColor = Color.Gainsboro, _SliderColor = Color.Silver, _SliderMouseInColor = Color.Gray;
        /// <summary>
        /// The document and page sizes both start at 1, so MaxPosition is 0 and nothing scrolls
        /// until real sizes are set.
        /// </summary>
        float _DocSize = 1f, _PageSize = 1f, _ShowPosition = 0f;
        /// <summary>
        /// Either flag switches the slider to the hover colour while painting.
        /// </summary>
        bool bMouseIn, bDragging;
        /// <summary>
        /// How far below the slider's top edge it was grabbed, so dragging keeps that point under
        /// the mouse.
        /// </summary>
        float fDragOffset;

        [Category("FENDEDOR"), Description("方向键的作用")]
        public ArrowKeyEventMode L_ArrowKeyEventMode { get; set; } = ArrowKeyEventMode.Change;
        [Category("FENDEDOR"), Description("方向")]
        public OrientationScrollBar L_Orientation { get; set; } = OrientationScrollBar.Vertical;
        [Category("FENDEDOR"), Description("背景条颜色")]
        public Color L_BarColor { get { return _BarColor; } set { _BarColor = value; Invalidate(); } }
        [Category("FENDEDOR"), Description("滑块颜色")]
        public Color L_SliderColor { get { return _SliderColor; } set { _SliderColor = value; Invalidate(); } }
        [Category("FENDEDOR"), Description("鼠标进入时滑块颜色")]
        public Color L_SliderMouseInColor { get { return _SliderMouseInColor; } set { _SliderMouseInColor = value; Invalidate(); } }
        [Category("FENDEDOR"), Description("背景条、滑块的粗细")]
        public int L_BarSize { get; set; } = 10;
        [Category("FENDEDOR"), Description("是否是圆角")]
        public bool L_IsRound { get; set; } = true;
        [Category("FENDEDOR"), Description("滑块最小长度")]
        public float L_SliderMiniSize { get; set; } = 20f;
        [Category("FENDEDOR"), Description("鼠标滚轮每次移动距离（对文档视图言）")]
        public float L_ScrollInterval { get; set; } = 25f;
        [Category("FENDEDOR"), Description("文档大小")]
        public float L_DocSize { get { return _DocSize; } set { _DocSize = value; Invalidate(); } }
        [Category("FENDEDOR"), Description("页面（可见部分）大小")]
        public float L_PageSize { get { return _PageSize; } set { _PageSize = value; Invalidate(); } }
        [Category("FENDEDOR"), Description("可见部分在文档中的位置")]
        public float L_ShowPosition { get { return _ShowPosition; } set { _ShowPosition = value; Invalidate(); } }

        public LScrollBar()
        {
            // Selectable and TabStop allow the bar to take focus, which the key handling needs.
            // ResizeRedraw repaints it when its size changes.
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.UserPaint
                | ControlStyles.ResizeRedraw | ControlStyles.Selectable | ControlStyles.SupportsTransparentBackColor, true);
            TabStop = true;
        }

        /// <summary>
        /// The farthest the page can start. For example, a document of 200 with a page of 50 gives
        /// 150; a page as large as the document gives 0.
        /// </summary>
        float MaxPosition => Math.Max(0f, _DocSize - _PageSize);
        /// <summary>
        /// The slider is sized in proportion to the page. For example, a height of 200, a page of
        /// 50 and a document of 200 give 200 × 50 / 200 = 50. The result is never shorter than
        /// L_SliderMiniSize and never taller than the control; it fills the whole height when
        /// nothing scrolls.
        /// </summary>
        float SliderLength => MaxPosition <= 0 ? Height : Math.Min(Height, Math.Max(L_SliderMiniSize, Height * _PageSize / _DocSize));
        /// <summary>
        /// The position's fraction of MaxPosition, clamped to 0..1, scaled over the free track. For
        /// example, a position of 75 with a maximum of 150 and a slider of 50 in a height of 200
        /// gives 150 × 0.5 = 75.
        /// </summary>
        float SliderTop => MaxPosition <= 0 ? 0 : (Height - SliderLength) * Math.Max(0f, Math.Min(1f, _ShowPosition / MaxPosition));

        /// <summary>
        /// 用户滚动到指定位置（限制在范围内），位置变化时引发 L_Scrolled
        /// </summary>
        void pScrollTo(float position)
        {
            // The clamp comes before the comparison, so pushing past either end when already there
            // raises no event.
            position = Math.Max(0f, Math.Min(MaxPosition, position));
            if (position == _ShowPosition) return;
            // Set through the property so that the bar repaints.
            L_ShowPosition = position;
            L_Scrolled?.Invoke(this, new L_ScrollEventArgs(SliderTop, position));
        }
        void pSliderTo(float top)
        {
            // The free pixels the slider can travel. Dividing by them inverts SliderTop; for
            // example, a top of 75 on a 150-pixel track with a maximum of 150 gives position 75.
            float track = Height - SliderLength;
            // When the slider fills the whole height the track is 0, and the division is skipped.
            if (track > 0) pScrollTo(top / track * MaxPosition);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            // Takes keyboard focus on any click, so the arrow keys and Enter reach this bar
            // afterwards.
            Select();
            // Only a left click on a bar that can scroll starts a drag.
            if (e.Button != MouseButtons.Left || MaxPosition <= 0) return;
            //点在滑道上：滑块中心移到该处
            if (e.Y < SliderTop || e.Y > SliderTop + SliderLength) pSliderTo(e.Y - SliderLength / 2);
            // Measured after any jump from a track click, so a drag that continues from there
            // starts from the slider's new place.
            fDragOffset = e.Y - SliderTop;
            bDragging = true;
        }
        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            // Moves the slider's top so the grabbed point follows the mouse; pScrollTo clamps
            // anything past either end.
            if (bDragging) pSliderTo(e.Y - fDragOffset);
        }
        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            bDragging = false;
        }
        protected override void OnMouseEnter(EventArgs e)
        {
            base.OnMouseEnter(e);
            bMouseIn = true;
            Invalidate();
        }
        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            bMouseIn = false;
            Invalidate();
        }
        protected override void OnMouseWheel(MouseEventArgs e)
        {
            base.OnMouseWheel(e);
            // A positive Delta (wheel turned away from the user) moves back by L_ScrollInterval,
            // and a negative one moves forward by it.
            pScrollTo(_ShowPosition + (e.Delta > 0 ? -L_ScrollInterval : L_ScrollInterval));
        }

        protected override bool IsInputKey(Keys keyData)
        {
            // Claims the arrow keys and Enter as input. Without this, the form would use them for
            // focus movement or its default button, and OnKeyDown would never see them.
            switch (keyData)
            {
                case Keys.Up:
                case Keys.Down:
                case Keys.Left:
                case Keys.Right:
                case Keys.Enter:
                    return true;
            }
            return base.IsInputKey(keyData);
        }
        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            // The arrow keys do not move the position; they only report a step forward or back.
            if (e.KeyCode == Keys.Up || e.KeyCode == Keys.Left)
                L_ItemChanged?.Invoke(this, new L_ItemChangedEventArgs(false));
            else if (e.KeyCode == Keys.Down || e.KeyCode == Keys.Right)
                L_ItemChanged?.Invoke(this, new L_ItemChangedEventArgs(true));
            else if (e.KeyCode == Keys.Enter)
                L_Entered?.Invoke(this, new L_ScrollEventArgs(SliderTop, _ShowPosition));
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
            // The full-height background bar is always drawn, even when nothing scrolls.
            pDrawBar(e.Graphics, _BarColor, 0, Height);
            // The slider appears only when there is something to scroll.
            if (MaxPosition > 0)
                pDrawBar(e.Graphics, bMouseIn || bDragging ? _SliderMouseInColor : _SliderColor, SliderTop, SliderLength);
        }
        /// <summary>
        /// 画一段竖条，圆角时两端为半圆
        /// </summary>
        void pDrawBar(Graphics g, Color color, float top, float length)
        {
            // The bar is centred across the width. For example, a width of 16 with L_BarSize 10
            // gives w = 10 and x = 3. In a control narrower than L_BarSize, the bar fills the
            // width.
            float w = Math.Min(L_BarSize, Width), x = (Width - w) / 2;
            using (SolidBrush brush = new SolidBrush(color))
            {
                // Rounded ends need length > w. Otherwise two circles of diameter w would not fit,
                // so a plain rectangle is drawn.
                if (L_IsRound && length > w)
                {
                    g.FillEllipse(brush, x, top, w, w);
                    g.FillEllipse(brush, x, top + length - w, w, w);
                    // Fills the span between the two circle centres, so the ends and the middle
                    // join into one rounded shape.
                    g.FillRectangle(brush, x, top + w / 2, w, length - w);
                }
                else g.FillRectangle(brush, x, top, w, length);
            }
        }
    }
}
