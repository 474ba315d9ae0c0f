/*
 * Drives the sticky-notes manager form in-process and checks what it writes to its INI file and
 * Notes folder. Manager builds a temporary root holding a copy of the exe, and, when asked, the
 * note program and its DLLs, plus the given INI text. It then loads the form from that copy by
 * reflection, shows it and waits until it hides. Tests reach the form's controls through Field,
 * change them or click list buttons, and read each result straight back from the INI. Answers
 * handles any modal dialog a click opens, and Dispose ends note processes started from the root
 * before removing it.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using DrareTec;
using FENDEDOR;
using VellaRio.INI;
using Xunit;
using static Suite.Tests.FendedorTests;

namespace Suite.Tests
{
    /// <summary>
    /// JalraZo (003), the sticky-notes manager, on a temporary root: it finds LDN2.ini, Notes\ and Desktop2.exe
    /// beside its own exe (VELLATRA_FILE.Path(0)), so the root holds a copy of the exe and the form is made from that copy.
    /// </summary>
    public class JalraZoTests
    {
        /// <summary>
        /// One name serves both as the build output file to copy and as the copy's name in the
        /// root, which the form loads from.
        /// </summary>
        internal const string ExeName = "VELLATRA 桌面便笺2.exe";
        internal static readonly string Base = AppDomain.CurrentDomain.BaseDirectory;
        /// <summary>
        /// Section names of the two notes in Notes; both tests and INI text refer to them.
        /// </summary>
        const string A = "0a1b2c3d-0000-4000-8000-00000000000a", B = "0a1b2c3d-0000-4000-8000-00000000000b";
        /// <summary>
        /// Note A has Show=1, so a full start should launch it, while B has Show=0 and should stay
        /// unlaunched until its Show box is checked.
        /// </summary>
        const string Notes = "[MAIN]\nMainHandle=0\n"
            + "[" + A + "]\nNAME=Shopping\nBackcolor=255, 255, 192\nForecolor=Navy\nFont=DejaVu Sans, 12pt\nOpacity=70\nShow=1\nTopmost=1\nFix=0\nNoBG=0\nAutosize=1\nCross=0\n"
            + "[" + B + "]\nNAME=Work\nBackcolor=White\nForecolor=Black\nFont=DejaVu Sans, 12pt\nOpacity=80\nShow=0\nTopmost=0\nFix=0\nNoBG=0\nAutosize=1\nCross=0\n";

        /// <summary>
        /// Answers the modal dialogs opened on this thread, one step per dialog, in order (BUILD.md section 8);
        /// dialogs after the last step are left alone.
        /// </summary>
        internal sealed class Answers : IDisposable
        {
            /// <summary>
            /// A Windows Forms timer ticks on the UI thread, so it keeps running while ShowDialog's
            /// modal loop or DoEvents pumps messages; that is how a dialog can be answered during
            /// the call that opened it.
            /// </summary>
            readonly System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 100 };
            readonly Queue<Action<Form>> steps;
            /// <summary>
            /// Dialogs already handed a step; without this set a dialog still open on the next tick
            /// would take the following step too.
            /// </summary>
            readonly HashSet<Form> done = new HashSet<Form>();
            public readonly List<string> Seen = new List<string>();
            public Answers(params Action<Form>[] answers)
            {
                steps = new Queue<Action<Form>>(answers);
                timer.Tick += (s, e) =>
                {
                    // Takes the newest visible modal form not yet answered, i.e. the dialog on
                    // top.
                    var f = Application.OpenForms.Cast<Form>().LastOrDefault(x => x.Modal && x.Visible && !done.Contains(x));
                    // Once the steps run out, later dialogs are ignored rather than closed.
                    if (f == null || steps.Count == 0) return;
                    // The form is marked before its step runs because the step may close it.
                    done.Add(f);
                    Seen.Add(f.GetType().Name);
                    steps.Dequeue()(f);
                };
                timer.Start();
            }
            public void Dispose() { timer.Stop(); timer.Dispose(); }
        }

        /// <summary>
        /// Polls ok while pumping messages, so form timers and handlers can run. It returns quietly
        /// at the timeout; callers assert afterwards.
        /// </summary>
        internal static void WaitFor(Func<bool> ok, int seconds = 10)
        {
            var sw = Stopwatch.StartNew();
            while (!ok() && sw.Elapsed.TotalSeconds < seconds) { Application.DoEvents(); Thread.Sleep(50); }
        }

        sealed class Manager : IDisposable
        {
            public readonly TempRoot Root = new TempRoot();
            public readonly Form F;
            public string Ini { get { return Root.P("LDN2.ini"); } }

            /// <param name="withNotes">also put Desktop2.exe and the DLLs it loads in the root, so the notes really start</param>
            public Manager(string ini, bool withNotes = false)
            {
                // The form finds its files beside its own exe, so the copy places LDN2.ini and
                // Notes in the root.
                File.Copy(Path.Combine(Base, ExeName), Root.P(ExeName));
                if (withNotes)
                    foreach (string f in Directory.GetFiles(Base).Where(f => Loaded(Path.GetFileName(f))))
                        File.Copy(f, Root.P(Path.GetFileName(f)));
                File.WriteAllText(Ini, ini);
                // The form is loaded from the root copy, not the test's reference, so its exe path
                // is the root.
                F = (Form)Activator.CreateInstance(Assembly.LoadFile(Root.P(ExeName)).GetType("JalraZo.Frm_Main"));
                F.Show();
                // Construction finishes only once the form has hidden itself, or after 10 s.
                WaitFor(() => !F.Visible);
            }
            /// <summary>
            /// &amp;&amp; binds tighter than ||, so each StartsWith/EndsWith pair is one
            /// alternative, e.g. "VellaRio.INI.dll" matches.
            /// </summary>
            static bool Loaded(string f) { return f == "Desktop2.exe" || f == "FENDEDOR.dll" || f == "DrareTec.dll" || f.StartsWith("VellaRio.") && f.EndsWith(".dll") || f.StartsWith("System.") && f.EndsWith(".dll"); }

            public T Get<T>(string field) { return Field<T>(F, field); }
            public VELLATRA_ListBoxPlus List { get { return Get<VELLATRA_ListBoxPlus>("llbp"); } }
            public void Select(int i) { List.L_NowSelectIndex = i; }
            /// <summary>
            /// Clicks a button of the list's own tool strip by item name; PerformClick runs its
            /// handler synchronously.
            /// </summary>
            public void Button(string name) { Field<ToolStrip>(List, "tStrip_List").Items[name].PerformClick(); }
            /// <summary>
            /// Reads the file anew each call, so it sees what the form has just saved.
            /// </summary>
            public string Read(string guid, string key) { return VELLATRA_INI.Read(guid, key, Ini); }

            public void Dispose()
            {
                // the notes started from this root
                foreach (string d in Directory.GetDirectories("/proc"))
                {
                    int pid;
                    // Skips non-numeric /proc entries and this process, which hosts the form.
                    if (!int.TryParse(Path.GetFileName(d), out pid) || pid == Process.GetCurrentProcess().Id) continue;
                    // A process is ended when its command line contains the root directory. One
                    // that exits between listing and reading throws, and the catch ignores it.
                    try { if (File.ReadAllText(d + "/cmdline").Contains(Root.Dir)) using (var p = Process.GetProcessById(pid)) { p.Kill(); p.WaitForExit(5000); } }
                    catch (Exception) { }
                }
                // The form is disposed before the root, and after the note processes that may
                // still hold its files.
                F.Dispose();
                Root.Dispose();
            }
        }

        [Fact]
        public void Start_MakesNotes_PublishesItsHandle_StartsTheShownNotes_AndHidesToTheTray_ShowCheckedStartsANote()
        {
            using (var m = new Manager(Notes, withNotes: true))
            {
                Assert.True(Directory.Exists(m.Root.P("Notes")));
                Assert.False(m.F.Visible);
                int handle;
                // MainHandle must parse to a non-zero int.
                Assert.True(int.TryParse(m.Read("MAIN", "MainHandle"), out handle) && handle != 0);
                Assert.Equal(new[] { "Shopping", "Work" }, m.List.L_AllList);
                // Desktop2.exe <guid> writes its window handle into its section
                WaitFor(() => m.Read(A, "Handle") != "", 60);
                Assert.NotEqual("", m.Read(A, "Handle"));
                // B is not launched because its Show is 0.
                Assert.Equal("", m.Read(B, "Handle"));

                m.Select(1);
                // Checking the box saves Show=1 for the selected note B and launches it.
                m.Get<CheckBox>("cBox_Show").Checked = true;
                Assert.Equal("1", m.Read(B, "Show"));
                WaitFor(() => m.Read(B, "Handle") != "", 60);
                Assert.NotEqual("", m.Read(B, "Handle"));
            }
        }

        [Fact]
        public void Add_AsksForATitle_AndAppendsANoteWithTheDefaults()
        {
            // Empty INI, so the added note is the only one.
            using (var m = new Manager(""))
            using (var a = new Answers(f =>
            {
                // The title dialog holds exactly one text box and one "确定" button; Single fails
                // otherwise.
                f.Controls.OfType<TextBox>().Single().Text = "Shopping";
                f.Controls.OfType<Button>().Single(b => b.Text == "确定").PerformClick();
            }))
            {
                // Returns only after the modal title dialog has been answered and closed.
                m.Button("tBtn_Add");
                Assert.Equal(new[] { "Frm_New" }, a.Seen);
                string g = VELLATRA_INI_GENERAL.L_pGetGuids(m.Ini).Single();
                Assert.Equal(new[] { "Shopping" }, m.List.L_AllList);
                Assert.Equal("Shopping", m.Read(g, "NAME"));
                // White, Black, 80, Show 0 and Topmost 1 are the defaults a new note gets.
                Assert.Equal("White", m.Read(g, "Backcolor"));
                Assert.Equal("Black", m.Read(g, "Forecolor"));
                Assert.Equal("80", m.Read(g, "Opacity"));
                Assert.Equal("0", m.Read(g, "Show"));
                Assert.Equal("1", m.Read(g, "Topmost"));
            }
        }

        [Fact]
        public void Rename_ByTheTitleBox_SavesTheName_AndKeepsTheOtherKeys()
        {
            using (var m = new Manager(Notes))
            {
                m.Select(0);
                // Setting Text raises TextChanged synchronously, so the name is saved before the
                // next line reads it.
                m.Get<TextBox>("tBox_Title").Text = "Groceries";
                Assert.Equal("Groceries", m.Read(A, "NAME"));
                // A's other keys and B's name stay as they were.
                Assert.Equal("70", m.Read(A, "Opacity"));
                Assert.Equal("Work", m.Read(B, "NAME"));
            }
        }

        [Fact]
        public void Select_FillsTheDetailsAndPreview_EachChangeIsSaved()
        {
            using (var m = new Manager(Notes))
            {
                Directory.CreateDirectory(m.Root.P("Notes"));
                // A note's text lives in Notes\<guid>.txt, and selecting the note loads it.
                File.WriteAllText(m.Root.P("Notes", A + ".txt"), "milk");
                m.Select(0);
                Assert.Equal("Shopping", m.Get<TextBox>("tBox_Title").Text);
                Assert.Equal("milk", m.Get<TextBox>("tBox_String").Text);
                Assert.Equal(70, m.Get<TrackBar>("tBar_Opacity").Value);
                Assert.True(m.Get<CheckBox>("cBox_Topmost").Checked);
                // The invariant converter renders a known named colour by name, here "Navy".
                Assert.Equal("Navy", new System.Drawing.ColorConverter().ConvertToInvariantString(m.Get<Label>("lbl_FC").BackColor));
                Assert.NotNull(m.Get<SplitContainer>("splitContainer1").Panel2.BackgroundImage);

                // Each change below is saved on the spot, with no save button.
                m.Get<CheckBox>("cBox_Topmost").Checked = false;
                m.Get<CheckBox>("cBox_Fix").Checked = true;
                m.Get<TextBox>("tBox_String").Text = "milk and eggs";
                Assert.Equal("0", m.Read(A, "Topmost"));
                Assert.Equal("1", m.Read(A, "Fix"));
                Assert.Equal("milk and eggs", File.ReadAllText(m.Root.P("Notes", A + ".txt")));
                // Only the selected note A is touched.
                Assert.Equal("0", m.Read(B, "Fix"));
            }
        }

        [Fact]
        public void Delete_WithoutASelection_ShowsATip_ElseAsksAndRemovesTheNote()
        {
            using (var m = new Manager(Notes))
            {
                // Nothing is selected yet, so Delete shows a tip and removes nothing.
                m.Button("tBtn_Delete");
                bool tip = false;
                // The assignment inside the lambda keeps the last result, so tip tells whether the
                // tip window appeared before the timeout.
                WaitFor(() => tip = Application.OpenForms.OfType<VellatraWindow>().Any());
                Assert.True(tip);
                Assert.Equal(2, VELLATRA_INI_GENERAL.L_pGetGuids(m.Ini).Count);
                // Waits until the tip window has gone before going on.
                WaitFor(() => !Application.OpenForms.OfType<VellatraWindow>().Any());

                m.Select(0);
                // Setting DialogResult on a modal dialog closes it, so the confirm dialog returns
                // Yes.
                using (var a = new Answers(f => f.DialogResult = DialogResult.Yes))
                    m.Button("tBtn_Delete");
                Assert.Equal(new[] { B }, VELLATRA_INI_GENERAL.L_pGetGuids(m.Ini));
                Assert.Equal(new[] { "Work" }, m.List.L_AllList);
            }
        }
    }
}
