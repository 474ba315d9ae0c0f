/*
 * Shows a timed message popup next to a control, a toolstrip item or a screen point, coloured by
 * the message kind. The Control and Component overloads turn the target's position into screen
 * coordinates: they sum parent offsets with LocationOnClient and add the form's border and
 * title-bar sizes. They then pass that point to the Point overload. The Point overload calls one
 * of two LTip.Show signatures, depending on the look type.
 */
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;

namespace DrareTec
{
    public class LTipSimple
    {


        /// <summary>
        /// Maps each message kind to a bar colour; any value outside the listed cases falls back to
        /// blue, the same as Normal.
        /// </summary>
        private static Color pGetBarColor(LTipMsg tipMsg)
        {
            switch (tipMsg)
            {
                case LTipMsg.Good:
                    return Color.Green;
                case LTipMsg.Normal:
                    return Color.Blue;
                case LTipMsg.Error:
                    return Color.Red;
                case LTipMsg.Warning:
                    return Color.Orange;
                case LTipMsg.None:
                    return   Color.Black;
                default:
                    return Color.Blue;


            }

        }

        ///相对窗体的位置
        public static Point LocationOnClient(Control c)
        {
            Point pt = new Point(0, 0);
            // Sums each control's Location up to, but not including, the top-level control, so the
            // result is relative to the form's client area. A button at (5,8) inside a panel at
            // (20,30) gives (25,38); a form itself gives (0,0).
            while (c.Parent != null)
            {
                pt.Offset(c.Location);
                c = c.Parent;
            }
            return (pt);
        }

        /// <summary>
        /// 控件附近显示提示框
        /// </summary>
        public static void Show(Control control, string msg, LTipMsg msgType = LTipMsg.Normal, LTipLook lookType = LTipLook.Bar)
        {
            //控件为窗体框
            var isForm = control.GetType().BaseType.Name == "Form";
            //寻找窗口
            var f = control.FindForm();
            //控件相对于窗体的位置
            var cloc = LocationOnClient(control);
            //计算标题栏高度
            var diff1 = (f.Width - f.ClientSize.Width) / 2;
            // diff1 takes half the width difference as one side border, and diff2 removes it from
            // the height difference to leave the title bar. A form of 816x489 with client 800x450
            // gives diff1 = 8 and diff2 = 39 - 8 = 31.
            var diff2 = f.Height - f.ClientSize.Height - diff1;
            //计算控件屏幕位置
            Point p = isForm ? new Point(f.Left + diff1 + 10, f.Top + diff2) : new Point(f.Left + diff1 + cloc.X + 10, f.Top + diff2 + cloc.Y);
            //调用默认show
            Show(p, msg, msgType, lookType);

        }
        /// <summary>
        /// 控件附近显示提示框
        /// </summary>
        public static void Show(Component controlOrItem, string msg, LTipMsg msgType = LTipMsg.Normal, LTipLook lookType = LTipLook.Bar)
        {
            //w是一个  Control/Form  则走原来的Control方法
            if (controlOrItem is Control w)
            {
                //控件为窗体框
                var isForm = w.GetType().BaseType.Name == "Form";
                //寻找窗口
                var f = w.FindForm();
                //控件相对于窗体的位置
                var cloc = LocationOnClient(w);
                //计算标题栏高度
                var diff1 = (f.Width - f.ClientSize.Width) / 2;
                // Same border and title-bar split as the Control overload, so both paths place the
                // popup identically; isForm is true only when the direct base type is named Form.
                var diff2 = f.Height - f.ClientSize.Height - diff1;
                //计算控件屏幕位置
                Point p = isForm ? new Point(f.Left + diff1 + 10, f.Top + diff2) : new Point(f.Left + diff1 + cloc.X + 10, f.Top + diff2 + cloc.Y);
                //调用默认的show
                Show(p, msg, msgType, lookType);

            }//否则按照item方法

            else if (controlOrItem is ToolStripItem i)
            {
                // A ToolStripItem is not a Control, so its owning ToolStrip supplies the parent
                // chain and the form.
                w = i.Owner;//获取其父控件
                //寻找窗口
                var f = w.FindForm();
                //下拉菜单没有所属窗体时，直接按屏幕坐标定位
                if (f == null)
                {
                    // Item bounds are relative to the owner, so converting through the owner gives
                    // screen coordinates directly; the same 10 pixel shift to the right is applied
                    // here.
                    var sp = w.PointToScreen(i.Bounds.Location);
                    Show(new Point(sp.X + 10, sp.Y), msg, msgType, lookType);
                    return;
                }
                //控件相对于父控件的位置
                var cloc = LocationOnClient(w);
                //该位置相对于父控件Item正确位置
                cloc = new Point(cloc.X + i.Bounds.X, cloc.Y + i.Bounds.Y);
                //计算标题栏高度
                var diff1 = (f.Width - f.ClientSize.Width) / 2;
                // Item bounds were added to the owner's client position above, so this only adds
                // the window frame offsets.
                var diff2 = f.Height - f.ClientSize.Height - diff1;
                //计算控件屏幕位置
                Point p = new Point(f.Left + diff1 + cloc.X + 10, f.Top + diff2 + cloc.Y);
                //调用默认的show
                Show(p, msg, msgType, lookType);
            }

        }
        /// <summary>
        /// 给定起始位置提示
        /// </summary>
        public static void Show(Point point, string msg, LTipMsg msgType = LTipMsg.Normal, LTipLook lookType = LTipLook.Bar)
        {
            // Both branches hard-code font, sizes, durations and fade animations, so only text,
            // colour and position vary per call.
            if (lookType == LTipLook.Bar)
            {
                //不习惯修改除了 msg,barColor,location以外的参数，可以修改下面的变量然后调用其他的
                LTip.Show(msg, new Font("微软雅黑", 12f), 16, pGetBarColor(msgType), point, Color.Black,
                    Color.White, 220, 500, 10, 30, false, TextFormat.LeftOrTop, AnimateType.Fade, 500, true,
                    new Point(point.X - 10, point.Y), AnimateType.Fade, 500, false, new Point(point.X - 20, point.Y),
                    false);
            }


            else
            {
                //不习惯修改除了 msg,barColor,location以外的参数，可以修改下面的变量然后调用其他的
                LTip.Show(msg, new Font("微软雅黑", 12f), point, pGetBarColor(msgType), Color.White, 220, 500, false,
                    TextFormat.LeftOrTop, 10, 50, 30, AnimateType.Fade, 500, true,
                    new Point(point.X - 10, point.Y), AnimateType.Fade, 500, false, new Point(point.X - 20, point.Y),
                    false);
            }

        }




    }
}
