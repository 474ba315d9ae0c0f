/*
 * Wraps one control in a single-use drop-down that opens below a control, a form, or a tool strip
 * item, is pulled back inside the screen's working area, and is animated with AnimateWindow when
 * that call is available. L_Show works out the location, records _owner and shows the popup.
 * OnVisibleChanged then animates it and OnOpened focuses the hosted control. On close, OnClosed
 * hands the keyboard and focus back to _owner's form and disposes the popup. _noAnimate is static,
 * so one failed AnimateWindow call turns animation off for every popup in the process.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace FENDEDOR;

public class VELLATRA_Popup : ToolStripDropDown
{
    /// <summary>
    /// Item that places L_Control in the Items collection; it is the popup's only item.
    /// </summary>
    private ToolStripControlHost _host;
    /// <summary>
    /// 弹出框从哪个控件弹出（L_Show），关闭时焦点回到它所在的窗体
    /// </summary>
    private Control _owner;

    [Category("FENDEDOR")]
    [Description("进入动画\r\n默认：无（AW_ACTIVATE）")]
    public AnimateWindowFlags L_AnimateIn { get; set; } = AnimateWindowFlags.AW_ACTIVATE;

    [Category("FENDEDOR")]
    [Description("退出动画\r\n默认：无（AW_HIDE）")]
    public AnimateWindowFlags L_AnimateOut { get; set; } = AnimateWindowFlags.AW_HIDE;

    [Category("FENDEDOR")]
    [Description("进入动画时长，单位：毫秒(ms)\r\n默认：100 ms")]
    public int L_AnimateInTime { get; set; } = 100;

    [Category("FENDEDOR")]
    [Description("退出动画时长，单位：毫秒(ms)\r\n默认：100 ms")]
    public int L_AnimateOutTime { get; set; } = 100;

    [Category("FENDEDOR")]
    [Description("启动后是否处于焦点状态\r\n默认：是")]
    [Browsable(false)]
    public bool L_Focused { get; set; } = true;

    [Category("FENDEDOR")]
    [Description("弹出位置\r\n默认：BelowRight")]
    [Browsable(false)]
    public ToolStripDropDownDirection L_Direction { get; set; } = ToolStripDropDownDirection.BelowRight;

    /// <summary>
    /// With autoSize false the popup starts at the control's size, and OnLayout holds it at that
    /// size after every layout.
    /// </summary>
    public VELLATRA_Popup(Control control, bool autoSize = false)
    {
        L_Control = control;
        // 弹出框里的控件保持自己的大小，不随弹出框的字体缩放：Mono 上缩放后的控件比弹出框大，文字和按钮被挤到框外
        if (control is ContainerControl container)
            container.AutoScaleMode = AutoScaleMode.None;
        _host = new ToolStripControlHost(L_Control);
        AutoSize = autoSize;
        Size = new Size(L_Control.Size.Width, L_Control.Size.Height);
        // Margins and padding are zeroed on both the drop-down and the host so the control sits at
        // 0,0 and exactly fills the Size set above.
        this.Margin = _host.Margin = _host.Padding = this.Padding = Padding.Empty;
        L_Control.Location = new Point(0, 0);
        Items.Add(_host);
    }

    [Category("FENDEDOR")]
    [Description("加载的控件")]
    [Browsable(false)]
    public Control L_Control { get; private set; }

    [DllImport("user32.dll")]
    private static extern bool AnimateWindow(IntPtr hwnd, int time, AnimateWindowFlags flags);

    /// <summary>
    /// Mono/Linux has no user32 AnimateWindow: the first call that fails turns the animation off
    /// and the popup then opens and closes without it.
    /// </summary>
    private static bool _noAnimate;

    /// <summary>
    /// The flags go straight to AnimateWindow and its result is ignored; only a missing DLL or
    /// entry point turns animation off, and any other exception still propagates.
    /// </summary>
    private void pAnimate(int time, AnimateWindowFlags flags)
    {
        if (_noAnimate) return;
        try
        {
            AnimateWindow(Handle, time, flags);
        }
        catch (Exception ex) when (ex is DllNotFoundException || ex is EntryPointNotFoundException)
        {
            _noAnimate = true;
        }
    }

    /// <summary>
    /// Adds the Location of c and of each ancestor below the top-level one, giving a point relative
    /// to the outermost parent's client area; a button at (10,20) inside a panel at (5,5) on a form
    /// gives (15,25), and a top-level control alone gives (0,0).
    /// </summary>
    public static Point LocationOnClient(Control c)
    {
        Point p = new Point(0, 0);

        while (c.Parent != null)
        {
            p.Offset(c.Location);
            c = c.Parent;
        }

        return p;
    }

    /// <summary>
    /// 显示在控件下面
    /// </summary>
    /// <param name="fromControl">宿主控件</param>
    /// <param name="area">位置及范围</param>
    public void L_Show(Control fromControl, Rectangle area)
    {
        // Bottom-left corner of area, in screen coordinates.
        Point loc = fromControl.PointToScreen(new Point(area.Left, area.Top + area.Height));

        Rectangle w = Screen.FromControl(fromControl).WorkingArea;
        // Shifts left so the right edge meets the working area: with a working area 1920 wide, a
        // 300-wide popup and X at 1800, X becomes 1620.
        if (loc.X + Size.Width > w.Left + w.Width)
            loc.X = w.Left + w.Width - Size.Width;
        // When the bottom would pass the working area, the popup moves up by its own height plus
        // the area's height, so it opens above the area.
        if (loc.Y + Size.Height > w.Top + w.Height)
            loc.Y -= (Size.Height + area.Height);
        // Show takes client coordinates of fromControl, so the clamped screen point is converted
        // back.
        loc = fromControl.PointToClient(loc);
        _owner = fromControl;
        Show(fromControl, loc, L_Direction);
    }
    /// <summary>
    /// 显示在控件下面
    /// </summary>
    /// <param name="controlOrItem">控件或菜单项</param>
    public void L_Show(Component controlOrItem)
    {
        if (controlOrItem is Control)
        {
            Control ctl = controlOrItem as Control;
            // A control whose direct base type is named Form is taken as the form itself, and the
            // popup opens at (0, Height).
            bool isF = ctl.GetType().BaseType.Name == "Form";
            Form frm = ctl.FindForm();
            Point po = LocationOnClient(ctl);
            // Any other control gets a point just below it, relative to its outermost parent.
            Point loc = isF ? new Point(0, ctl.Height) : new Point(po.X, po.Y + ctl.Height);
            Rectangle w = Screen.FromControl(ctl).WorkingArea;
            if (loc.X + Size.Width > w.Left + w.Width)
                loc.X = w.Left + w.Width - Size.Width;
            if (loc.Y + Size.Height > w.Top + w.Height)
                loc.Y -= (Size.Height + ctl.Height);
            _owner = frm;
            Show(frm, loc, L_Direction);
        }
        else
        {
            if (controlOrItem is ToolStripItem)
            {
                ToolStripItem tsi = controlOrItem as ToolStripItem;
                Control ctl = tsi.Owner;
                Form frm = ctl.FindForm();
                Point po = LocationOnClient(ctl);
                // Item bounds are relative to the owning tool strip, so they are added to the
                // strip's position.
                po = new Point(po.X + tsi.Bounds.X, po.Y + tsi.Bounds.Y);
                Point loc = new Point(po.X, po.Y + ctl.Height);
                Rectangle w = Screen.FromControl(ctl).WorkingArea;
                if (loc.X + Size.Width > w.Left + w.Width)
                    loc.X = w.Left + w.Width - Size.Width;
                if (loc.Y + Size.Height > w.Top + w.Height)
                    loc.Y -= (Size.Height + ctl.Height);
                // A drop-down menu belongs to no form: loc is then relative to the drop-down itself.
                _owner = frm ?? ctl;
                Show(_owner, loc, L_Direction);
            }
        }
    }

    protected override void OnVisibleChanged(EventArgs e)
    {
        base.OnVisibleChanged(e);
        if (Visible)
        {
            pAnimate(L_AnimateInTime, L_AnimateIn);
        }
        else
        {
            // AW_HIDE is always added, so the closing animation hides the window even when
            // L_AnimateOut omits that flag.
            pAnimate(L_AnimateOutTime, L_AnimateOut | AnimateWindowFlags.AW_HIDE);
        }
    }

    /// <summary>
    /// Mono 的布局把控件改成它的首选大小：布局后控件回到原来的大小，弹出框与它一样大。
    /// </summary>
    protected override void OnLayout(LayoutEventArgs e)
    {
        // Taken before base layout because the base may change the control's size.
        Size size = L_Control?.Size ?? Size.Empty;
        base.OnLayout(e);
        // With AutoSize on, or with no control, the size chosen by the base layout stands.
        if (AutoSize || L_Control == null) return;
        L_Control.Size = size;
        Size = size;
    }

    protected override void OnClosed(ToolStripDropDownClosedEventArgs e)
    {
        base.OnClosed(e);
        // 像按 Esc 一样交还键盘：Mono 的 Close() 只隐藏弹出框，它仍收着键盘，之后的按键都送到这个（已释放的）弹出框
        Message m = Message.Create(Handle, 0x100, (IntPtr)Keys.Escape, IntPtr.Zero);
        // PreProcessMessage handles the Escape key message here as if it had been typed.
        PreProcessMessage(ref m);
        // 焦点回到弹出前的控件：Mono 上焦点仍记在弹出框里的控件上，之后点到的 RichTextBox 收不到按键
        Form form = _owner?.FindForm();
        if (form != null)
        {
            if (form.ActiveControl != null)
                form.ActiveControl.Focus();
            else
                form.Focus();
        }
        // Each popup is made for one showing. Once the Closed handlers have run it is disposed,
        // so Mono does not finalize its double buffer after the display is gone at exit (which
        // throws in XplatUIX11 and ends the program with an error).
        BeginInvoke(new Action(Dispose));
    }

    protected override void OnOpened(EventArgs e)
    {
        base.OnOpened(e);
        // L_Focused is true by default, so the hosted control normally takes focus as soon as the
        // popup opens.
        if (L_Focused)
        {
            L_Control.Focus();
        }
    }
}
