/*
 * A panel that fills its parent and covers whatever lies under it. L_ShowMask makes it visible and
 * moves it to the top of the z-order, so controls placed on it stay usable above the content it
 * hides.
 */
using System.ComponentModel;
using System.Windows.Forms;

namespace FENDEDOR
{
    /// <summary>
    /// 遮罩层：铺满父控件的容器（颜色取 BackColor），盖住其下的内容，其上放置命令条等控件
    /// </summary>
    [ToolboxItem(false)]
    public class LESLIE_MaskLayer : Panel
    {
        public LESLIE_MaskLayer()
        {
            // Dock Fill keeps the mask sized to its parent through every resize.
            Dock = DockStyle.Fill;
        }

        /// <summary>
        /// 显示遮罩（置于父控件最上层）
        /// </summary>
        public void L_ShowMask()
        {
            Visible = true;
            // BringToFront is needed because a sibling added later would otherwise draw over the
            // mask.
            BringToFront();
        }

        /// <summary>
        /// 隐藏遮罩
        /// </summary>
        public void L_HideMask()
        {
            // Only hides the mask; it stays in the parent so it can be shown again.
            Visible = false;
        }
    }
}
