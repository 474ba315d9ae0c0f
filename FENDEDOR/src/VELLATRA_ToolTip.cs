/*
 * Sizes and paints the tip itself when OwnerDraw is on. Popup measures the title and the control's
 * tip text with L_Font and sets the window size. Draw fills the background and paints a coloured
 * title band, then the body below it. Both use pTitleHeight, so they agree on the band's height.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace FENDEDOR
{
    /// <summary>
    /// 带彩色标题栏的提示。OwnerDraw 为 true 时自绘：标题（ToolTipTitle）在上，提示文本在下，都用 L_Font。
    /// </summary>
    public class VELLATRA_ToolTip : ToolTip
    {
        const int iPad = 4;

        [Category("FENDEDOR"), Description("字体")]
        public Font L_Font { get; set; } = Control.DefaultFont;
        [Category("FENDEDOR"), Description("提示文本对齐方式")]
        public TipStringAlignment L_TipStringAlignment { get; set; } = TipStringAlignment.Left;
        [Category("FENDEDOR"), Description("标题位置")]
        public TitleAnchor L_TitleAnchor { get; set; } = TitleAnchor.Left;
        [Category("FENDEDOR"), Description("标题背景色")]
        public Color L_TitleBackColor { get; set; } = SystemColors.Highlight;
        [Category("FENDEDOR"), Description("标题文字颜色")]
        public Color L_TitleForeColor { get; set; } = SystemColors.HighlightText;

        public VELLATRA_ToolTip()
        {
            Popup += VELLATRA_ToolTip_Popup;
            Draw += VELLATRA_ToolTip_Draw;
        }

        int pTitleHeight()
        {
            // An empty title takes no space; otherwise it takes its text height plus iPad.
            return string.IsNullOrEmpty(ToolTipTitle) ? 0 : TextRenderer.MeasureText(ToolTipTitle, L_Font).Height + iPad;
        }
        private void VELLATRA_ToolTip_Popup(object sender, PopupEventArgs e)
        {
            if (!OwnerDraw) return;
            Size title = TextRenderer.MeasureText(ToolTipTitle ?? "", L_Font);
            Size body = TextRenderer.MeasureText(GetToolTip(e.AssociatedControl) ?? "", L_Font);
            // Example: a 60×17 title and a 120×34 body give width 120 + 8 = 128 and height (17 +
            // 4) + 34 + 8 = 84.
            e.ToolTipSize = new Size(Math.Max(title.Width, body.Width) + iPad * 2, pTitleHeight() + body.Height + iPad * 2);
        }
        private void VELLATRA_ToolTip_Draw(object sender, DrawToolTipEventArgs e)
        {
            int hTitle = pTitleHeight();
            using (SolidBrush back = new SolidBrush(BackColor))
                e.Graphics.FillRectangle(back, e.Bounds);
            using (SolidBrush titleBack = new SolidBrush(L_TitleBackColor))
                e.Graphics.FillRectangle(titleBack, 0, 0, e.Bounds.Width, hTitle);
            TextRenderer.DrawText(e.Graphics, ToolTipTitle, L_Font, new Rectangle(iPad, 0, e.Bounds.Width - iPad, hTitle), L_TitleForeColor,
                TextFormatFlags.Left | TextFormatFlags.VerticalCenter);
            // The body starts iPad below the band, matching the extra padding counted in Popup.
            TextRenderer.DrawText(e.Graphics, e.ToolTipText, L_Font, new Rectangle(iPad, hTitle + iPad, e.Bounds.Width - iPad, e.Bounds.Height - hTitle - iPad), ForeColor,
                TextFormatFlags.Left);
            e.DrawBorder();
        }
    }
}
