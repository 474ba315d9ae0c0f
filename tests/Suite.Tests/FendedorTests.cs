/*
 * Drives the WinForms controls of the FENDEDOR library on the test thread without real input.
 * Raise calls a control's protected On... handler through reflection, as a window message would,
 * and Field reads a private child control by name so tests can inspect or poke it. Each test
 * builds a control, often inside a shown Form so handles and layout exist, feeds it events, and
 * asserts on its public properties and raised events. MessageBoxAutoCloser keeps modal warnings
 * from blocking the thread.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using FENDEDOR;
using Xunit;

namespace Suite.Tests
{
    public class FendedorTests
    {
        /// <summary>Calls a control's protected On... handler, as its window message would.</summary>
        internal static void Raise(Control c, string handler, EventArgs e)
        {
            // The lookup matches the exact runtime type of e, so a MouseEventArgs finds
            // OnMouseDown(MouseEventArgs). Because it is declared on Control, virtual dispatch
            // still runs a subclass's override. A wrong name makes GetMethod return null, and
            // Invoke then throws.
            typeof(Control).GetMethod(handler, BindingFlags.Instance | BindingFlags.NonPublic, null, new[] { e.GetType() }, null).Invoke(c, new object[] { e });
        }

        internal static T Field<T>(object o, string name)
        {
            // GetField searches only the runtime type, so a private field declared in a base class
            // is not found and the call throws.
            return (T)o.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(o);
        }

        /// <summary>Closes every MessageBox shown on this thread (BUILD.md section 8).</summary>
        sealed class MessageBoxAutoCloser : IDisposable
        {
            /// <summary>
            /// A Forms timer ticks through the thread's message loop, so it still fires while a
            /// message box runs its modal loop on the same thread.
            /// </summary>
            readonly System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 200 };
            public int Closed;
            public MessageBoxAutoCloser()
            {
                timer.Tick += (s, e) =>
                {
                    // Boxes are found by the form's type name; ToList takes a snapshot before any
                    // form closes and changes OpenForms.
                    foreach (var f in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToList())
                    {
                        // Setting DialogResult ends the modal form, as pressing OK would.
                        f.DialogResult = DialogResult.OK;
                        Closed++;
                    }
                };
                timer.Start();
            }
            public void Dispose() { timer.Stop(); timer.Dispose(); }
        }

        [Fact]
        public void Progress_RunsL_DoOnAWorker_ShowsProgressAndReturnsArgument()
        {
            // L_Argument 2 reaches the handler as e.Argument.
            var p = new VELLATRA_Progress { L_Title = "t", L_CancelBtnVisiable = false, L_ProgressStyle = ProgressStyle.Unknow, L_Argument = 2 };
            var label = Field<Label>(p, "lbl_Msg");
            var shown = new List<string>();
            // Records every text the label shows, because the final text may differ from the
            // progress message.
            label.TextChanged += (s, e) => shown.Add(label.Text);
            int worker = -1;
            p.L_Do += (sender, e) =>
            {
                worker = Thread.CurrentThread.ManagedThreadId;
                sender.L_pSetProgress(50, "half of " + e.Argument);
                sender.L_Argument = (int)e.Argument * 21;
            };
            // The dialog is expected to close by itself with OK once L_Do returns.
            Assert.Equal(DialogResult.OK, p.ShowDialog());
            // The handler ran on a thread other than the caller's.
            Assert.NotEqual(Thread.CurrentThread.ManagedThreadId, worker);
            Assert.Contains("half of 2", shown);
            Assert.Equal(50, Field<VELLATRA_ProgressBar>(p, "lPBar").L_Value);
            // The handler wrote 2 * 21 into L_Argument, and the caller reads that value back after
            // the dialog closes.
            Assert.Equal(42, p.L_Argument);
        }

        [Fact]
        public void ListBoxPlus_FilterNarrowsTheList_ButtonsRaiseBtnClickWithTheirName()
        {
            using (var f = new Form())
            {
                var lb = new VELLATRA_ListBoxPlus(new List<string> { "apple", "Banana", "cherry" }) { Dock = DockStyle.Fill };
                lb.L_Page_Visiable = false;
                lb.L_UseDefaultMode = ListBoxDefaultButton.Refresh_Add_Delete;
                var clicked = new List<string>();
                lb.BtnClick += (s, e) => clicked.Add(((ToolStripItem)s).Name);
                f.Controls.Add(lb);
                f.Show();
                Assert.Equal(3, lb.L_NowList.Count);
                // Typing into the private filter box narrows the list. "AN" matches only "Banana",
                // which shows matching ignores case.
                Field<TextBox>(lb, "tBox_List").Text = "AN";
                Assert.Equal(new[] { "Banana" }, lb.L_NowList);
                lb.L_NowSelectIndex = 0;
                // Index 0 of the filtered list maps back to index 1 of the full list.
                Assert.Equal(1, lb.L_SelectIndexInAll);
                foreach (ToolStripItem b in Field<ToolStrip>(lb, "tStrip_List").Items) b.PerformClick();
                // Clicking every strip item yields exactly these three names, in strip order, each
                // taken from the sender's Name.
                Assert.Equal(new[] { "tBtn_Refresh", "tBtn_Delete", "tBtn_Add" }, clicked);
            }
        }

        static List<L_ListBoxItem> Items(int n)
        {
            // Builds n items whose first argument (the guid asserted elsewhere) is "g1".."gn" and
            // whose second is "t1".."tn".
            return Enumerable.Range(1, n).Select(i => new L_ListBoxItem("g" + i, "t" + i, "s", "Red", "#FF8000", "tip")).ToList();
        }

        [Fact]
        public void LListBoxPlus_AddsSelectsAndPinsItems()
        {
            // A fixed client size fixes the visible list height, which the row and scroll
            // assertions depend on.
            using (var f = new Form { ClientSize = new Size(260, 215) })
            {
                var lb = new LListBoxPlus { Dock = DockStyle.Fill };
                f.Controls.Add(lb);
                f.Show();
                var clicked = new List<string>();
                string entered = null;
                lb.L_Clicked += (s, e) => clicked.Add((string)e.Argument);
                lb.L_Entered += (s, e) => entered = (string)e.Argument;
                lb.L_Items = Items(3);
                lb.L_pAddItem(new L_ListBoxItem("g4", "t4", "s", "", "", "tip"));
                // An added item becomes the clicked item.
                Assert.Equal("g4", lb.L_ClickedGuid);

                var panel = Field<Panel>(lb, "panel_List");
                var cells = panel.Controls.Cast<LListBoxCell>().ToList();
                // A left press on the second cell selects g2 and checks only that cell.
                Raise(cells[1], "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0));
                Assert.Equal("g2", lb.L_ClickedGuid);
                Assert.True(cells[1].L_Checked);
                Assert.False(cells[3].L_Checked);

                // the clicked list focuses its scroll bar: arrow keys move the selection, Enter raises L_Entered
                var bar = Field<LScrollBar>(lb, "l_ScrollBar");
                Raise(bar, "OnKeyDown", new KeyEventArgs(Keys.Down));
                Raise(bar, "OnKeyDown", new KeyEventArgs(Keys.Enter));
                // L_Clicked fired for the add (g4), the mouse press (g2) and the Down key (g3);
                // Enter reports the current item g3.
                Assert.Equal(new[] { "g4", "g2", "g3" }, clicked);
                Assert.Equal("g3", entered);

                // Pinning moves g3's cell to the top and marks it, while the cell count stays at 4
                // with no duplicate.
                lb.L_pSwitchTopMost("g3");
                var first = (LListBoxCell)panel.Controls[0];
                Assert.Equal("g3", first.L_Argument);
                Assert.True(first.L_TopMosted);
                Assert.Equal(4, panel.Controls.Count);
            }
        }

        [Fact]
        public void LListBoxPlus_ScrollBarScrollsTheRows()
        {
            using (var f = new Form { ClientSize = new Size(260, 215) })
            {
                var lb = new LListBoxPlus { Dock = DockStyle.Fill };
                f.Controls.Add(lb);
                f.Show();
                lb.L_Items = Items(10);
                var panel = Field<Panel>(lb, "panel_List");
                var bar = Field<LScrollBar>(lb, "l_ScrollBar");
                // One wheel notch down (-120) moves the rows up 25 px. Two notches up (240) stop
                // at 0 instead of going to +25.
                Raise(bar, "OnMouseWheel", new MouseEventArgs(MouseButtons.None, 0, 0, 0, -120));
                Assert.Equal(-25, panel.Controls[0].Top);
                Raise(bar, "OnMouseWheel", new MouseEventArgs(MouseButtons.None, 0, 0, 0, 240));
                Assert.Equal(0, panel.Controls[0].Top);
                // dragging the slider past the end stops at the last row
                Raise(bar, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0));
                // Dragging to y=1000, far past the bar, is clamped to the end.
                Raise(bar, "OnMouseMove", new MouseEventArgs(MouseButtons.Left, 0, 5, 1000, 0));
                Raise(bar, "OnMouseUp", new MouseEventArgs(MouseButtons.Left, 1, 5, 1000, 0));
                Assert.Equal(panel.Height, panel.Controls[9].Bottom);
                // With ten rows the full content height is 500, so the end position is 500 minus
                // the visible height, and the last row's bottom meets the panel's bottom.
                Assert.Equal(500 - panel.Height, bar.L_ShowPosition);
            }
        }

        [Fact]
        public void Opacity_InAPopup_ChangesValueByMouse()
        {
            using (var f = new Form())
            {
                var btn = new Button { Text = "o" };
                f.Controls.Add(btn);
                f.Show();
                var lo = new VELLATRA_Opacity { L_Opacity = 85 };
                var changed = new List<int>();
                lo.L_ValueChanged += (s, e) => changed.Add((int)e.Argument);
                var popup = new VELLATRA_Popup(lo, false);
                popup.L_Show(btn);
                // Pumps messages so the popup actually appears before Visible is checked.
                Application.DoEvents();
                Assert.True(popup.Visible);

                var bar = lo.Controls.OfType<VELLATRA_TrackBar>().Single();
                // Pressing at the bar's right edge gives 100. Dragging to x=-50, left of the bar,
                // stops at 10, not 0.
                Raise(bar, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, bar.Width, 5, 0));
                Raise(bar, "OnMouseMove", new MouseEventArgs(MouseButtons.Left, 0, -50, 5, 0));
                Raise(bar, "OnMouseUp", new MouseEventArgs(MouseButtons.Left, 1, -50, 5, 0));
                // Exactly two changes are reported, so releasing at the same point raises no
                // further value.
                Assert.Equal(new[] { 100, 10 }, changed);
                Assert.Equal(10, lo.L_Opacity);
                Assert.Contains("10%", lo.Controls.OfType<Label>().Single().Text);

                popup.Close();
                Application.DoEvents();
                // Closing the popup disposes it.
                Assert.True(popup.IsDisposed);

                // from an item of a drop-down menu, which belongs to no form
                var menu = new ToolStripDropDownButton("m");
                var item = new ToolStripMenuItem("i");
                menu.DropDownItems.Add(item);
                var strip = new ToolStrip();
                strip.Items.Add(menu);
                f.Controls.Add(strip);
                // The drop-down is opened first so the menu item is on screen when the popup is
                // anchored to it.
                menu.ShowDropDown();
                var popup2 = new VELLATRA_Popup(new VELLATRA_Opacity(), false);
                popup2.L_Show(item);
                Application.DoEvents();
                Assert.True(popup2.Visible);
                popup2.Close();
                menu.HideDropDown();
                Application.DoEvents();
                Assert.True(popup2.IsDisposed);
            }
        }

        [Fact]
        public void RenamePlus_RefusesIllegalOrDuplicateNames()
        {
            // "a" is the current name, ".txt" the suffix, and "b.txt" an existing name to clash
            // with.
            var r = new VELLATRA_RenamePlus { L_String = "a", L_Suffix = ".txt", L_CheckSameList = new List<string> { "b.txt" } };
            r.Show();
            var name = Field<TextBox>(r, "tBox_Name");
            var ok = Field<Button>(r, "btn_OK");
            using (var closer = new MessageBoxAutoCloser())
            {
                // "b" clashes with b.txt, "c?" holds a character not allowed in file names, and
                // "a" equals the current name. Each is refused with a message box that the closer
                // dismisses.
                foreach (string s in new[] { "b", "c?", "a" })
                {
                    name.Text = s;
                    ok.PerformClick();
                    Assert.False(r.L_DialogResult);
                }
                Assert.Equal(3, closer.Closed);
            }
            name.Text = "c";
            ok.PerformClick();
            // An acceptable name sets the result, and the form closes and disposes itself.
            Assert.True(r.L_DialogResult);
            Assert.True(r.IsDisposed);
        }
    }
}
