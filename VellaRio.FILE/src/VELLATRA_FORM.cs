/*
 * Moves a form by mouse drag and shows grey hint text in a text box, using only managed WinForms
 * calls; both methods first turn the handle into a control and quietly do nothing when it maps to
 * no usable form or text box.
 */
using System;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;

namespace VellaRio.FORM
{
    /// <summary>
    /// 窗体小工具，托管实现：Mono 上 user32 的 ReleaseCapture/SendMessage 不可用或不起作用
    /// </summary>
    public static class VELLATRA_FORM
    {
        /// <summary>
        /// 在鼠标左键按下时调用：bFix 为 false 时窗体随鼠标移动，直到左键松开才返回
        /// （与 Windows 的系统拖动一样），所以调用之后的 Location 已是新位置；bFix 为 true（固定）时什么也不做。
        /// </summary>
        /// <param name="hWnd">窗体或其上控件的句柄</param>
        public static void Fix(bool bFix, IntPtr hWnd)
        {
            Control c = Control.FromHandle(hWnd);
            Form frm = c as Form ?? c?.FindForm();
            if (bFix || frm == null) return;
            // The form keeps its starting offset from the cursor: pressed at (500,300) with the
            // form at (100,50), a cursor at (520,310) puts the form at (120,60).
            Point pMouse = Control.MousePosition, pForm = frm.Location;
            // The drag ends as soon as the button state is anything but the left button alone.
            while (Control.MouseButtons == MouseButtons.Left)
            {
                Application.DoEvents();
                Point p = Control.MousePosition;
                Point pNew = new Point(pForm.X + p.X - pMouse.X, pForm.Y + p.Y - pMouse.Y);
                if (frm.Location != pNew) frm.Location = pNew;
                Thread.Sleep(10);
            }
        }

        /// <summary>
        /// 文本框的提示文字：文本为空且没有焦点时显示灰色的 sHint。
        /// 用放在文本框里的 Label 实现（不改动文本框的 Text），代替 Windows 的 EM_SETCUEBANNER。
        /// </summary>
        public static void SetHintText(IntPtr hWnd, string sHint)
        {
            TextBoxBase tb = Control.FromHandle(hWnd) as TextBoxBase;
            if (tb == null) return;
            // The back colour is copied once, so later colour changes of the text box are not
            // followed.
            Label lbl = new Label { Text = sHint, AutoSize = true, Location = new Point(1, 1), Font = tb.Font, ForeColor = SystemColors.GrayText, BackColor = tb.BackColor, Cursor = Cursors.IBeam };
            lbl.Click += (s, e) => tb.Focus();
            EventHandler show = (s, e) => lbl.Visible = tb.Text == "" && !tb.Focused;
            tb.TextChanged += show;
            tb.GotFocus += show;
            tb.LostFocus += show;
            tb.Controls.Add(lbl);
            // Sets the first visibility, since none of the three events has fired yet.
            show(null, null);
        }
    }
}
