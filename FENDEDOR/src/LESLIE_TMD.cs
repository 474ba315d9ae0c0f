/*
 * Lets the user pick an opacity percentage from a popup while the caller waits for the answer.
 * Show_LeftBottom wraps a VELLATRA_Opacity in a VELLATRA_Popup and ties the opacity's change event
 * to the popup's own Opacity for a live preview. It then pumps messages until the popup's Closed
 * event sets a flag, and returns the last confirmed value.
 */
using System;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;

namespace FENDEDOR
{
    /// <summary>
    /// 透明度选择（TMD：透明度）：VELLATRA_Opacity 放在 VELLATRA_Popup 里弹出
    /// </summary>
    public static class LESLIE_TMD
    {
        /// <summary>
        /// 弹出框左下角在 location，宽 width；拖动时弹出框预览透明度，点击文字或 × 确认并关闭。
        /// 等弹出框关闭才返回选中的百分比（初值 iOpacity）。
        /// </summary>
        public static int Show_LeftBottom(Color cBack, Color cFore, Point location, int width, int iOpacity)
        {
            // If the popup closes without L_Closed firing, this initial value is what gets
            // returned.
            int iResult = iOpacity;
            bool bClosed = false;
            VELLATRA_Opacity lo = new VELLATRA_Opacity { L_BackColor = cBack, L_ForeColor = cFore, L_Opacity = iOpacity, Width = width };
            VELLATRA_Popup lpopup = new VELLATRA_Popup(lo, false) { Name = "LESLIE_TMD", Opacity = iOpacity / 100.0 };
            // Previews the value as it changes; for example, an argument of 60 sets the popup's
            // Opacity to 0.6.
            lo.L_ValueChanged += (s, e) => lpopup.Opacity = Convert.ToDouble((int)e.Argument) / 100;
            lo.L_Closed += (s, e) =>
            {
                // Only this handler changes the result. It runs before Close, so the value is
                // already stored when the wait loop ends.
                iResult = (int)e.Argument;
                lpopup.Close();
            };
            // The only way out of the wait loop below.
            lpopup.Closed += (s, e) => bClosed = true;
            lpopup.Show(location, ToolStripDropDownDirection.AboveRight);
            // 交还鼠标：Mono 上被点的菜单或控件要到它的 Click 处理返回后才放开鼠标，弹出框收不到点击
            lo.Capture = true;
            lo.Capture = false;
            // Blocks the caller while still handling window messages, so the popup stays
            // responsive. The 10 ms sleep keeps the loop from spinning the CPU at full load.
            while (!bClosed)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
            return iResult;
        }
    }
}
