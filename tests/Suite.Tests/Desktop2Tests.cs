/*
 * xUnit tests for Desktop2's Frm_Main, a sticky-note window. Each test loads it by reflection from
 * a copy of Desktop2.exe placed in a temporary root, next to a seeded LDN2.ini and note file.
 * Tests read private controls through FendedorTests.Field and click menu items by their Chinese
 * names. They answer modal dialogs from a WinForms timer that ticks inside the dialog's message
 * loop, then check both the form and the values written back to the INI. Two tests go through the
 * X server with xdotool: a real mouse drag, and finding the windows of a separately started mono
 * process.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using FENDEDOR;
using VellaRio.INI;
using Xunit;

namespace Suite.Tests
{
    public class Desktop2Tests
    {
        /// <summary>
        /// The note's id: its INI section name and the base name of its text file.
        /// </summary>
        const string G = "3f2504e0-4f89-11d3-9a0c-0305e82c3301";
        static readonly string Exe = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Desktop2.exe");

        /// <summary>
        /// One note window in a temporary root. The note finds LDN2.ini and Notes\ beside its own exe
        /// (VELLATRA_FILE.Path(0)), so the root holds a copy of Desktop2.exe and the form is made from that copy.
        /// </summary>
        sealed class Note : IDisposable
        {
            public readonly TempRoot Root = new TempRoot();
            public readonly Form F;
            public string Ini { get { return Root.P("LDN2.ini"); } }
            public string NoteFile { get { return Root.P("Notes", G + ".txt"); } }

            public Note()
            {
                File.Copy(Exe, Root.P("Desktop2.exe"));
                // Seeded values that the load test checks: Opacity 70 becomes 0.7, Fix=1 is a
                // checked menu item, NoBG=0 leaves no transparency key, and Location places the
                // form at 120,80.
                File.WriteAllText(Ini, "[MAIN]\nMainHandle=0\n[" + G + "]\nNAME=Shopping\nBackcolor=255, 255, 192\nForecolor=Navy\n"
                    + "Font=DejaVu Sans, 14pt\nOpacity=70\nShow=1\nTopmost=1\nFix=1\nNoBG=0\nAutosize=1\nCross=0\nLocation=120, 80\n");
                Directory.CreateDirectory(Root.P("Notes"));
                // Lines are separated by \n only, and the tests compare this exact text.
                File.WriteAllText(NoteFile, "milk\neggs");
                Type t = Assembly.LoadFile(Root.P("Desktop2.exe")).GetType("Desktop2.Frm_Main");
                // The string[] is wrapped in object[] so it reaches the constructor as one
                // argument; passed alone, it would be spread into separate arguments.
                F = (Form)Activator.CreateInstance(t, new object[] { new[] { G } });
                F.Show();
                // Lets Load and any queued messages run before a test looks at the form.
                Application.DoEvents();
            }
            public T Get<T>(string field) { return FendedorTests.Field<T>(F, field); }
            /// <summary>
            /// Menu fields follow the designer's naming: the item's text plus "ToolStripMenuItem".
            /// </summary>
            public ToolStripMenuItem Item(string name) { return Get<ToolStripMenuItem>(name + "ToolStripMenuItem"); }
            public string Read(string key) { return VELLATRA_INI.Read(G, key, Ini); }
            public void Dispose() { F.Dispose(); Root.Dispose(); }
        }

        /// <summary>Runs a menu handler that opens a modal dialog and clicks the dialog's OK button.</summary>
        static void ClickOkOfDialog(Action open)
        {
            // The timer starts before open(), which blocks in ShowDialog. It keeps ticking because
            // the modal loop still pumps this thread's messages, and disposing it after open()
            // returns stops further clicks.
            using (var timer = new System.Windows.Forms.Timer { Interval = 200 })
            {
                timer.Tick += (s, e) =>
                {
                    // The list is copied first because clicking OK closes forms while OpenForms is
                    // being read. First throws if a modal form has no button captioned OK.
                    foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList())
                        Controls(f).OfType<Button>().First(b => b.Text == "OK").PerformClick();
                };
                timer.Start();
                open();
            }
        }

        static System.Collections.Generic.IEnumerable<Control> Controls(Control c)
        {
            // Depth-first: each control comes before its own children.
            return c.Controls.Cast<Control>().SelectMany(x => new[] { x }.Concat(Controls(x)));
        }

        [Fact]
        public void Load_ShowsTitleTextColoursFontOpacityFlagsAndPosition_AndPublishesTheHandle()
        {
            using (var n = new Note())
            {
                // The same invariant string as the seeded Font entry.
                Font font = (Font)new FontConverter().ConvertFromInvariantString("DejaVu Sans, 14pt");
                var title = n.Get<Label>("lbl_Title");
                var notes = n.Get<Label>("lbl_Notes");
                Assert.Equal("Shopping", title.Text);
                Assert.Equal("milk\neggs", notes.Text);
                Assert.Equal(Color.FromArgb(255, 255, 192).ToArgb(), notes.BackColor.ToArgb());
                Assert.Equal(Color.Navy, notes.ForeColor);
                Assert.Equal(font, notes.Font);
                Assert.Equal(0.7, n.F.Opacity, 2);
                Assert.True(n.F.TopMost);
                Assert.True(n.Item("置顶").Checked);
                Assert.True(n.Item("固定").Checked);
                // NoBG=0 leaves the key empty, so nothing is see-through.
                Assert.Equal(Color.Empty, n.F.TransparencyKey);
                Assert.Equal(new Point(120, 80), n.F.Location);
                // the window holds the title and the whole text
                Size t = TextRenderer.MeasureText("Shopping", font), b = TextRenderer.MeasureText("milk\neggs", font);
                // Autosize=1: the width of the wider of title and text, and the sum of their
                // heights.
                Assert.Equal(new Size(Math.Max(t.Width, b.Width), t.Height + b.Height), n.F.ClientSize);
                // The window handle is written as a decimal string under Handle in the note's
                // section.
                Assert.Equal(n.F.Handle.ToString(), n.Read("Handle"));
            }
        }

        [Fact]
        public void ColourAndFontMenus_SaveTheDialogsChoice_AndReapplyIt()
        {
            using (var n = new Note())
            {
                // The dialog's colour is set beforehand, so pressing OK returns it unchanged.
                n.Get<ColorDialog>("colorDialog1").Color = Color.Red;
                ClickOkOfDialog(() => n.Item("背景颜色").PerformClick());
                n.Get<ColorDialog>("colorDialog1").Color = Color.White;
                ClickOkOfDialog(() => n.Item("字体颜色").PerformClick());
                Font font = new Font("DejaVu Sans", 9, FontStyle.Bold);
                n.Get<FontDialog>("fontDialog1").Font = font;
                ClickOkOfDialog(() => n.Item("字体").PerformClick());

                // Chosen colours are saved by name, unlike the seeded RGB triple.
                Assert.Equal("Red", n.Read("Backcolor"));
                Assert.Equal("White", n.Read("Forecolor"));
                Assert.Equal(new FontConverter().ConvertToInvariantString(font), n.Read("Font"));
                var notes = n.Get<Label>("lbl_Notes");
                Assert.Equal(Color.Red, notes.BackColor);
                // The background colour goes to the form as well as to the label.
                Assert.Equal(Color.Red, n.F.BackColor);
                Assert.Equal(Color.White, notes.ForeColor);
                Assert.Equal(font, notes.Font);
                // The size item's caption follows the new form size.
                Assert.Equal("宽:" + n.F.Width + ",高:" + n.F.Height, n.Item("尺寸").Text);
                // the other settings stay as they were
                Assert.Equal("70", n.Read("Opacity"));
                Assert.Equal("Shopping", n.Read("NAME"));
            }
        }

        [Fact]
        public void OpacityMenu_WaitsForThePicker_AndSavesTheChosenPercent()
        {
            using (var n = new Note())
            using (var timer = new System.Windows.Forms.Timer { Interval = 200 })
            {
                double preview = 0;
                timer.Tick += (s, e) =>
                {
                    // The picker is found by its tool strip name. The tick returns until the popup
                    // is visible, then stops the timer so the steps below run once.
                    var popup = ToolStripManager.FindToolStrip("LESLIE_TMD") as VELLATRA_Popup;
                    if (popup == null || !popup.Visible) return;
                    timer.Stop();
                    var picker = (VELLATRA_Opacity)popup.L_Control;
                    var bar = FendedorTests.Field<VELLATRA_TrackBar>(picker, "vellaTra_TrackBar1");
                    // a press at the middle of the slider picks about half, the popup previews it
                    FendedorTests.Raise(bar, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, bar.Width / 2, 5, 0));
                    FendedorTests.Raise(bar, "OnMouseUp", new MouseEventArgs(MouseButtons.Left, 1, bar.Width / 2, 5, 0));
                    preview = popup.Opacity;
                    // Clicking OK closes the picker, which lets the PerformClick below return.
                    FendedorTests.Raise(FendedorTests.Field<PictureBox>(picker, "pBox_OK"), "OnClick", EventArgs.Empty);
                };
                timer.Start();
                // Blocks until the picker is closed from the tick above.
                n.Item("透明度").PerformClick();

                int percent = int.Parse(n.Read("Opacity"));
                // A range rather than 50, because the middle pixel need not map to exactly half.
                Assert.InRange(percent, 45, 65);
                Assert.Equal(percent / 100.0, n.F.Opacity, 2);
                Assert.Equal(percent / 100.0, preview, 2);
            }
        }

        [Fact]
        public void TopMostFixedAndTransparentMenus_ToggleSaveAndReapply_ExitCloses()
        {
            using (var n = new Note())
            {
                // Each click flips its seeded state: Topmost 1 to 0, Fix 1 to 0, NoBG 0 to 1.
                n.Item("置顶").PerformClick();
                n.Item("固定").PerformClick();
                n.Item("背景透明").PerformClick();
                Assert.Equal("0", n.Read("Topmost"));
                Assert.Equal("0", n.Read("Fix"));
                Assert.Equal("1", n.Read("NoBG"));
                Assert.False(n.F.TopMost);
                Assert.False(n.Item("置顶").Checked);
                Assert.False(n.Item("固定").Checked);
                Assert.True(n.Item("背景透明").Checked);
                // A transparent background means the key equals BackColor.
                Assert.Equal(n.F.BackColor, n.F.TransparencyKey);
                // Toggling must not move the note.
                Assert.Equal("120, 80", n.Read("Location"));

                // Disposing an already disposed form again in Note.Dispose does no harm.
                n.Item("退出").PerformClick();
                Assert.True(n.F.IsDisposed);
            }
        }

        [Fact]
        public void Editor_TypingResizes_LeavingTheBoxWritesTheNoteFile()
        {
            using (var n = new Note())
            {
                // The box stays hidden until the edit menu item is clicked.
                var box = n.Get<TextBox>("tBox_Notes");
                int height = n.F.ClientSize.Height;
                n.Item("编辑便笺").PerformClick();
                Assert.True(box.Visible);
                Assert.Equal("milk\neggs", box.Text);
                // Setting Text copies it to the label and grows the window.
                box.Text = "milk\neggs\nbread and butter";
                Assert.Equal(box.Text, n.Get<Label>("lbl_Notes").Text);
                Assert.True(n.F.ClientSize.Height > height);

                // Losing focus ends editing: the box hides and the note file is written.
                FendedorTests.Raise(box, "OnLostFocus", EventArgs.Empty);
                Assert.False(box.Visible);
                Assert.Equal("milk\neggs\nbread and butter", File.ReadAllText(n.NoteFile));
            }
        }

        /// <summary>
        /// Waits for xdotool to exit, so successive commands run in order.
        /// </summary>
        internal static void Xdotool(string args)
        {
            Process.Start(new ProcessStartInfo("xdotool", args) { UseShellExecute = false }).WaitForExit();
        }

        static string Output(string args)
        {
            var p = Process.Start(new ProcessStartInfo("xdotool", args) { UseShellExecute = false, RedirectStandardOutput = true });
            return p.StandardOutput.ReadToEnd();
        }

        /// <summary>
        /// Polls at most 100 times at 50 ms, about 5 s, pumping messages so the form handles input.
        /// A timeout returns quietly and leaves the failure to the asserts that follow.
        /// </summary>
        static void WaitFor(Func<bool> done)
        {
            for (int i = 0; i < 100 && !done(); i++) { Application.DoEvents(); Thread.Sleep(50); }
        }

        [Fact]
        public void LeftPress_DragsTheNote_AndSavesItsLocation()
        {
            using (var n = new Note())
            {
                // Clears the seeded Fix=1 flag before the drag.
                n.Item("固定").PerformClick();
                // a real press on the title, moved by 60,40 and released (through the X server)
                var drag = new Thread(() =>
                {
                    // 130,85 is 10,5 inside a note at 120,80. The moves add 60,40 in total, giving
                    // 180,120.
                    Xdotool("mousemove 130 85 mousedown 1");
                    Thread.Sleep(400);
                    Xdotool("mousemove 160 105");
                    Thread.Sleep(300);
                    Xdotool("mousemove 190 125");
                    Thread.Sleep(300);
                    Xdotool("mouseup 1");
                });
                drag.Start();
                // Waits until the new location has been saved to the INI.
                WaitFor(() => n.Read("Location") != "120, 80");
                drag.Join();
                Assert.Equal(new Point(180, 120), n.F.Location);
                Assert.Equal("180, 120", n.Read("Location"));
                Assert.Equal("X:180,Y:120", n.Item("坐标").Text);
            }
        }

        [Fact]
        public void StartWithoutArgument_ShowsTheArgumentError()
        {
            // A separate process started without the GUID argument.
            var p = Process.Start(new ProcessStartInfo("mono", "\"" + Exe + "\"") { UseShellExecute = false, RedirectStandardOutput = true });
            try
            {
                // shown windows only: hidden forms of earlier tests keep their X windows (an "OK" among them)
                string ok = null, caption = null;
                // Polls up to 100 × 100 ms until both the OK button and the caption window are
                // found.
                for (int i = 0; i < 100 && (ok == null || caption == null); i++)
                {
                    Thread.Sleep(100);
                    // Reset on every pass, so ids from an earlier search do not count.
                    ok = caption = null;
                    // The "." pattern matches any visible window with a non-empty name; xdotool
                    // prints one id per line.
                    foreach (string w in Output("search --onlyvisible --name .").Split('\n').Where(w => w != ""))
                    {
                        string name = Output("getwindowname " + w).Trim();
                        if (name == "OK") ok = w;
                        if (name == "Nova 桌面便笺2") caption = name;
                    }
                }
                Assert.NotNull(caption);
                Assert.NotNull(ok);
                // Clicks 5,5 inside the OK window to dismiss the error.
                Xdotool("mousemove --window " + ok + " 5 5 click 1");
                // Dismissing the error must end the process normally within 10 s.
                Assert.True(p.WaitForExit(10000));
                Assert.Equal(0, p.ExitCode);
            }
            finally { if (!p.HasExited) { p.Kill(); p.WaitForExit(); } }
        }
    }
}
