/*
 * Tests installing a plug-in editor package with the manager program and then using it in the
 * notes program, driving both through reflection on their private fields. The Programs fixture
 * puts both executables in one shared folder and loads the manager from there. Each test instance
 * then empties that folder of everything but the executables and starts an Answers timer. Install
 * starts the notes program once, adds the package in the manager and usually starts the notes
 * program again. Modal dialogs block the test's call until the timer answers them on the same
 * thread, so every click that opens a dialog returns only after the dialog is answered.
 */
using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using FENDEDOR;
using LNInterface;
using Microsoft.CSharp;
using VellaRio.SQL;
using VellaRio.ZIP;
using Xunit;
using static Suite.Tests.FendedorTests;

namespace Suite.Tests
{
    /// <summary>
    /// Editor plug-ins: the example package (bin/examples/LNEditorExample.editor) installed with LNEditorManager (011) and used
    /// by the notes program (004). Both programs take their root from the folder their assembly is loaded from, so both run
    /// from the notes program's temporary copy; the dialogs are answered by a Timer as a user would.
    /// </summary>
    public class EditorPluginTests : IClassFixture<EditorPluginTests.Programs>, IDisposable
    {
        /// <summary>The notes program's shared copy (ElvotroTests) and a copy of LNEditorManager.exe beside it.</summary>
        public sealed class Programs
        {
            /// <summary>
            /// The folder holding the test assembly (its CodeBase URI turned into a local path),
            /// then three folders up; bin and examples are read from there.
            /// </summary>
            public static readonly string Repo = Path.GetFullPath(Path.Combine(Path.GetDirectoryName(new Uri(typeof(EditorPluginTests).Assembly.CodeBase).LocalPath), "..", "..", ".."));
            /// <summary>
            /// Notes is the assembly loaded by the other test class, so its folder decides Root;
            /// Manager is set in the constructor once its copy exists.
            /// </summary>
            public readonly Assembly Notes = ElvotroTests.TempProgram.SharedExe, Manager;
            public readonly string Root;
            public Programs()
            {
                // The manager copy goes into this same folder, so both programs work on one root
                // and the manager sees what the notes program wrote.
                Root = Path.GetDirectoryName(new Uri(Notes.CodeBase).LocalPath);
                // another test class may have removed the shared folder when it ended
                Directory.CreateDirectory(Root);
                // Copied only when missing, because File.Copy without the overwrite flag throws if
                // the target already exists.
                if (!File.Exists(Path.Combine(Root, "VELLATRA NOTE.exe"))) File.Copy(Path.Combine(Repo, "bin", "VELLATRA NOTE.exe"), Path.Combine(Root, "VELLATRA NOTE.exe"));
                // Overwrite is true here, so a manager copy left from an earlier run is replaced.
                File.Copy(Path.Combine(Repo, "bin", "LNEditorManager.exe"), Path.Combine(Root, "LNEditorManager.exe"), true);
                // Loaded from the copy, not from bin, so the manager takes Root as its own folder.
                Manager = Assembly.LoadFrom(Path.Combine(Root, "LNEditorManager.exe"));
            }
        }

        /// <summary>
        /// Answers the modal dialogs: the notebook picker (add a notebook, then open it), the add-editor dialog (open the
        /// package in <see cref="File"/>, then add it), the file and folder dialogs, forms named in <see cref="On"/>, and every
        /// MessageBox (Yes, but No to starting another program or opening a folder; its caption and text are kept).
        /// </summary>
        sealed class Answers : IDisposable
        {
            /// <summary>
            /// A Windows Forms timer ticks on the creating thread while that thread pumps messages,
            /// including inside a dialog's modal loop, which is how it reaches dialogs that block
            /// the test.
            /// </summary>
            readonly Timer timer = new Timer { Interval = 50 };
            /// <summary>
            /// Forms whose answer is posted but has not finished; later ticks skip them so one
            /// dialog is not answered twice.
            /// </summary>
            readonly HashSet<Form> busy = new HashSet<Form>();
            /// <summary>
            /// Each message box as caption plus full-width colon plus text, and each failure of an
            /// On handler with an error prefix; tests search this list.
            /// </summary>
            public readonly List<string> Boxes = new List<string>();
            /// <summary>
            /// Handlers for other modal forms, keyed by the form's type name; each runs on one
            /// appearance and the form is then closed.
            /// </summary>
            public readonly Dictionary<string, Action<Form>> On = new Dictionary<string, Action<Form>>();
            /// <summary>
            /// The package path typed into the file dialog; tests replace it before clicking when
            /// they need another package.
            /// </summary>
            public string File = Package;
            public Answers()
            {
                TempRoot.ForgetGoneDialogFolder();
                // Mono runs no Tick while one is running, so the answer is posted: it may open the next dialog itself.
                timer.Tick += (s, e) =>
                {
                    // The last visible modal form in OpenForms that is not being answered: with
                    // nested dialogs, this is the innermost one.
                    var f = Application.OpenForms.Cast<Form>().LastOrDefault(x => x.Modal && x.Visible && !busy.Contains(x));
                    // Mono keeps a file dialog's form, with the last DialogResult, for its next run
                    if (f == null || f.DialogResult != DialogResult.None && f.GetType().Name != "DialogForm") return;
                    Action answer = null;
                    switch (f.GetType().Name)
                    {
                        case "Frm_StartUp":
                            // The notebook picker's rows are the controls in its list box's
                            // private list panel.
                            var cells = Field<Panel>(Field<LListBoxPlus>(f, "lesliE_ListBoxPlusNew1"), "panel_List").Controls.Cast<Control>().ToList();
                            // First tick: no rows, so the add panel opens the new-notebook dialog;
                            // once that is answered, a later tick finds one row and a left
                            // mouse-down on it opens that notebook.
                            if (cells.Count == 0) answer = () => Raise(Field<Panel>(f, "panel_Add"), "OnClick", EventArgs.Empty);
                            else answer = () => Raise(cells[0], "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0));
                            break;
                        case "Frm_NewUser":
                        case "Frm_Psw":
                            answer = () =>
                            {
                                // Find with searchAllChildren returns an empty array for an absent
                                // name, so the same loop fills a dialog with fewer boxes; the name
                                // box gets "A" and each password box gets Psw.
                                foreach (string name in new[] { "tBox_Name", "tBox_Psw", "tBox_Psw2" })
                                    foreach (Control c in f.Controls.Find(name, true)) c.Text = name == "tBox_Name" ? "A" : Psw;
                                Button(f, "btn_OK").PerformClick();
                            };
                            break;
                        case "Frm_Editors":
                            // An empty label1 means no package is loaded yet, so Open (which shows
                            // the file dialog); a later tick sees the label filled and presses
                            // Add.
                            answer = () => Button(f, Field<Label>(f, "label1").Text == "" ? "btn_Open" : "btn_Add").PerformClick();
                            break;
                        case "DialogForm":
                            // A dialog with an Open button is taken as a file dialog; any other is
                            // a folder dialog.
                            if (All(f).OfType<Button>().Any(b => b.Text == "Open")) answer = () =>
                            {
                                // The path box is the plain ComboBox (not a subclass) with
                                // DropDown style, the only editable one among the dialog's combos.
                                All(f).OfType<ComboBox>().First(c => c.GetType() == typeof(ComboBox) && c.DropDownStyle == ComboBoxStyle.DropDown).Text = File;
                                All(f).OfType<Button>().First(b => b.Text == "Open").PerformClick();
                            };
                            else f.DialogResult = DialogResult.OK;      // folder dialog: the path the test set
                            break;
                        case "MessageBoxForm":
                            // The message is read from the private msgbox_text field, since the
                            // form shows it only as drawn text.
                            string text = f.Text + "：" + f.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(f);
                            Boxes.Add(text);
                            // No when the text contains either of the two phrases, Yes for every
                            // other box.
                            f.DialogResult = text.Contains("是否启动") || text.Contains("资源管理器") ? DialogResult.No : DialogResult.Yes;
                            break;
                        default:
                            // a failing handler still closes its form, so the test fails instead of waiting
                            if (On.TryGetValue(f.GetType().Name, out Action<Form> a)) answer = () =>
                            {
                                // A handler's exception goes into Boxes with the same error prefix
                                // that NewPluginNote asserts against.
                                try { a(f); }
                                catch (Exception ex) { Boxes.Add("错误：" + ex); }
                                finally { f.Close(); }
                            };
                            break;
                    }
                    // Forms this switch has no answer for are left for the test to handle.
                    if (answer == null) return;
                    // Marked busy before posting, so the ticks that come before the posted answer
                    // runs do not answer the form again.
                    busy.Add(f);
                    // BeginInvoke queues the answer on the form's thread and returns, so Tick ends
                    // first; finally frees the form even when the answer throws.
                    f.BeginInvoke(new Action(() => { try { answer(); } finally { busy.Remove(f); } }));
                };
                timer.Start();
            }
            /// <summary>
            /// Searches nested controls; indexing [0] throws when no control has that name.
            /// </summary>
            static Button Button(Form f, string name) => (Button)f.Controls.Find(name, true)[0];
            /// <summary>
            /// Depth-first: each child comes right before its own descendants, down to any depth.
            /// </summary>
            static IEnumerable<Control> All(Control c) => c.Controls.Cast<Control>().SelectMany(x => new[] { x }.Concat(All(x)));
            /// <summary>
            /// The timer stops before it is disposed, so no tick runs against a disposed timer.
            /// </summary>
            public void Dispose() { timer.Stop(); timer.Dispose(); }
        }

        /// <summary>
        /// The password typed into every password box of the notebook dialogs.
        /// </summary>
        const string Psw = "pw1";
        /// <summary>
        /// The internal name of the example editor, expected in the manager's NAME column and list.
        /// </summary>
        const string Module = "LNEditorExample.Text";
        /// <summary>
        /// The prebuilt example package in the repository's bin folder.
        /// </summary>
        static readonly string Package = Path.Combine(Programs.Repo, "bin", "examples", "LNEditorExample.editor");
        readonly Programs programs;
        /// <summary>
        /// A new Answers per test, so its timer runs from the start and Boxes and On start empty.
        /// </summary>
        readonly Answers answers = new Answers();
        /// <summary>
        /// The open notes window, or null when none is running.
        /// </summary>
        Form main;

        public EditorPluginTests(Programs programs)
        {
            this.programs = programs;
            // Subfolders and non-.exe files are deleted, so each test starts with no notebooks and
            // no installed editors while the program copies stay.
            foreach (string d in Directory.GetDirectories(programs.Root)) Directory.Delete(d, true);
            foreach (string f in Directory.GetFiles(programs.Root).Where(f => !f.EndsWith(".exe"))) File.Delete(f);
            // Called after the deletes, because the package folder an earlier test used was among
            // them.
            TempRoot.ForgetGoneDialogFolder();   // an earlier test's package folder, just removed
        }

        public void Dispose()
        {
            // The notes program is closed while the timer still runs, so any prompt on exit is
            // answered; the timer is stopped after that, and then lingering tips are pumped away.
            CloseNotes();
            answers.Dispose();
            DrareTecTests.DrainTips();
        }

        /// <summary>
        /// For example, Root("Editor", folder, "LNEditorExample.dll") gives
        /// Editor\folder\LNEditorExample.dll under the shared folder.
        /// </summary>
        string Root(params string[] parts) => Path.Combine(programs.Root, Path.Combine(parts));

        void StartNotes()
        {
            // The main form is made by reflection from the loaded notes assembly.
            main = (Form)Activator.CreateInstance(programs.Notes.GetType("ELVOTRO.Frm_Main"));
            main.Show();
            // The notebook dialogs run and are answered during Show; the assert checks that the
            // window is still alive afterwards.
            Assert.False(main.IsDisposed);
        }

        void CloseNotes()
        {
            // Does nothing when no window is open, so Dispose also works after tests that never
            // start the notes program.
            if (main == null) return;
            // The program's own exit item runs first; Dispose then frees the form either way.
            F<ToolStripMenuItem>("cMenu_N_Exit").PerformClick();
            main.Dispose();
            // Cleared so a later StartNotes makes a new window and CloseNotes does not act on the
            // old one.
            main = null;
        }

        /// <summary>LNEditorManager's window, loaded; its LNEditor.dll is the one the notes program made on its first start.</summary>
        Form Manager()
        {
            // Made by reflection from the manager copy.
            var m = (Form)Activator.CreateInstance(programs.Manager.GetType("LNEditorManager.Frm_Mgr2"));
            m.Show();
            return m;
        }

        /// <summary>The rows of a Mgr_Editor (the editor details of both programs) as "key=value".</summary>
        static List<string> Details(Control viewer) => Field<ListView>(viewer, "listView1").Items.Cast<ListViewItem>().Select(i => i.Text + "=" + i.SubItems[1].Text).ToList();

        /// <summary>
        /// Toolbar buttons are private fields, found by their field name.
        /// </summary>
        static void Click(Form f, string button) => Field<ToolStripButton>(f, button).PerformClick();

        /// <summary>
        /// The manager's own SQLite database of installed editors; the error text is discarded.
        /// </summary>
        static DataTable Editors(Form manager) => Field<VELLATRA_SQLITE_NEW>(manager, "lsql_Editor").GetDataTable("SELECT * FROM MAIN", out string _);

        /// <summary>Starts the notes program once (it makes LNEditor.dll), adds the package in LNEditorManager, closes it and starts the notes program again.</summary>
        Form Install(bool startNotes = true)
        {
            // The notes program must have started once before the manager opens, because the
            // manager uses the file it made then.
            StartNotes();
            CloseNotes();
            var m = Manager();
            // Add opens the add-editor dialog; the timer presses Open, types File into the file
            // dialog, then presses Add.
            Click(m, "tBtn_Add");
            // Exactly one row proves the package was added once.
            Assert.Equal(1, Editors(m).Rows.Count);
            // When startNotes is false, the manager stays open and the caller disposes it.
            if (!startNotes) return m;
            m.Close();
            StartNotes();
            var combo = F<ToolStripComboBox>("tcbox_Editor");
            // the plug-ins are composed on a worker thread, which hands the combo's refresh to the UI thread
            var sw = System.Diagnostics.Stopwatch.StartNew();
            // Polls for up to 30 seconds until the plug-in has joined the two built-in entries.
            while (combo.Items.Count < 3 && sw.ElapsedMilliseconds < 30000) { Application.DoEvents(); System.Threading.Thread.Sleep(20); }
            // This order is why tests pick index 2 for the plug-in and index 0 for the plain note.
            Assert.Equal(new object[] { "标准笔记", "富文本笔记", "示例文本" }, combo.Items.Cast<object>());
            // Returns null when the notes program was started again, since the manager is closed
            // by then.
            return null;
        }

        /// <summary>The example built again with another assembly version (its Version) or lowest host version, packed as a .editor.</summary>
        string ExamplePackage(string version, string lowest = "5.0")
        {
            // A folder per version pair, with ">" spelled "gt" because it is not allowed in
            // Windows paths; ("1.0", ">6.0") gives pkg1.0gt6.0.
            string dir = Root("pkg" + version + lowest.Replace(">", "gt"));
            Directory.CreateDirectory(dir);
            // The quoted "5.0" in the source becomes the quoted lowest host version; with the
            // default "5.0" the source stays unchanged.
            string source = File.ReadAllText(Path.Combine(Programs.Repo, "examples", "LNEditorExample", "src", "LNTextEditor.cs")).Replace("\"5.0\"", "\"" + lowest + "\"");
            var cp = new CompilerParameters(new[] { "System.dll", "System.Drawing.dll", "System.Windows.Forms.dll", "System.ComponentModel.Composition.dll", typeof(IEditor).Assembly.Location }, Path.Combine(dir, "LNEditorExample.dll"));
            // A second source unit adds only the AssemblyVersion attribute, so "1.1" builds
            // version 1.1.0.0.
            var result = new CSharpCodeProvider().CompileAssemblyFromSource(cp, source, "[assembly: System.Reflection.AssemblyVersion(\"" + version + "\")]");
            // Only errors fail the build; warnings are ignored.
            Assert.Empty(result.Errors.Cast<CompilerError>().Where(e => !e.IsWarning));
            File.Copy(Path.Combine(Programs.Repo, "examples", "LNEditorExample", "LNEditor.ini"), Path.Combine(dir, "LNEditor.ini"));
            string package = Path.Combine(dir, "LNEditorExample.editor");
            // Zip returns an empty string on success; the ini and the dll both go in, each with
            // false.
            Assert.Equal("", VELLATRA_ZIP.Zip(new Dictionary<string, bool> { { Path.Combine(dir, "LNEditor.ini"), false }, { Path.Combine(dir, "LNEditorExample.dll"), false } }, package, "elvotroeditor"));
            return package;
        }

        /// <summary>
        /// Reads a private field of the main window by name.
        /// </summary>
        T F<T>(string name) => Field<T>(main, name);
        ToolStripComboBox Combo => F<ToolStripComboBox>("tcbox_Editor");
        /// <summary>
        /// Single throws unless the body panel holds exactly one TextBox, the plug-in's editor.
        /// </summary>
        TextBox PluginBox => F<Panel>("panel_Body").Controls.OfType<TextBox>().Single();

        DataTable Notebook(string sql)
        {
            // Opens the current notebook with the database path and password read from the main
            // window's fields.
            var dt = new VELLATRA_SQLITE_NEW("data source=" + F<string>("sUserSqlite") + ";password=" + F<string>("sUserSqliteP")).GetDataTable(sql, out string error);
            Assert.Equal("", error);
            return dt;
        }

        /// <summary>A new note of the plug-in's type: the editor combo turns the empty plain note into one (answered Yes), the text is typed into the plug-in's editor and saved.</summary>
        string NewPluginNote(string title, string text)
        {
            // Each step acts on the note just added: title, conversion to the plug-in (the prompt
            // is answered Yes), text, then save.
            F<ToolStripButton>("toolBtn_Add").PerformClick();
            F<TextBox>("tBox_Title").Text = title;
            Combo.SelectedIndex = 2;
            PluginBox.Text = text;
            F<ToolStripSplitButton>("toolBtn_Save").PerformButtonClick();
            // Any failure in an On handler would fail here.
            Assert.DoesNotContain(answers.Boxes, b => b.StartsWith("错误"));
            // The GUID of the note just saved, as held by the main window.
            return F<string>("sGUID_Now");
        }

        void Pick(string guid)
        {
            var titles = F<LListBoxPlus>("llBox_Title");
            // The clicked GUID is set before the mouse-down, and the cell is matched by its
            // argument; Single throws unless exactly one cell has that GUID.
            titles.L_ClickedGuid = guid;
            var cell = Field<Panel>(titles, "panel_List").Controls.Cast<LListBoxCell>().Single(c => (string)c.L_Argument == guid);
            Raise(cell, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0));
        }

        [Fact]
        public void Manager_AddsThePackage_ListsItAndShowsItsDetails()
        {
            using (var m = Install(startNotes: false))
            {
                DataRow row = Editors(m).Rows[0];
                // Six columns of the single row are checked in this order.
                Assert.Equal(new object[] { Module, "示例文本", ".ltxt", "1.0", "5.0", "LNEditorExample.dll" }, new[] { "NAME", "SHOWNAME", "SUFFIX", "VERSION", "VERSION_LN_LOWEST", "DLLNAME" }.Select(c => row[c]));
                // The package's dll is unpacked into Editor under the row's FOLDER.
                Assert.True(File.Exists(Root("Editor", (string)row["FOLDER"], "LNEditorExample.dll")));
                var list = Field<ListBox>(m, "lBox_List");
                Assert.Equal(new[] { Module }, list.Items.Cast<string>());
                list.SelectedIndex = 0;
                // Selecting the list entry fills the details viewer that is read here.
                var details = Details(Field<Mgr_Editor>(m, "mgr_Editor1"));
                Assert.Contains("名称=示例文本", details);
                Assert.Contains("作者=VELLATRA", details);
                Assert.Contains("文件格式=UTF-8 纯文本（.ltxt）", details);
                m.Close();
                // Closing the manager asks whether to start the notes program; the timer answers
                // No.
                Assert.Contains(answers.Boxes, b => b.Contains("是否启动“VELLATRA NOTE”"));
            }
        }

        [Fact]
        public void Manager_RefusesAPackageThatNeedsANewerNotesProgram()
        {
            StartNotes();
            CloseNotes();
            // A package built to require a newer host than the notes program.
            answers.File = ExamplePackage("1.0", ">6.0");
            using (var m = Manager())
            {
                Click(m, "tBtn_Add");
                Assert.Contains(answers.Boxes, b => b.Contains("需要运行在v>6.0上"));
                // The refused package leaves the table empty.
                Assert.Equal(0, Editors(m).Rows.Count);
                m.Close();
            }
        }

        [Fact]
        public void Manager_UpdatesFromANewerPackage_AndRefusesTheSameVersion()
        {
            using (var m = Install(startNotes: false))
            {
                Field<ListBox>(m, "lBox_List").SelectedIndex = 0;
                Click(m, "tbtn_Update");
                // The first update still uses the original package, whose version equals the
                // installed one, so it is refused.
                Assert.Contains(answers.Boxes, b => b.Contains("所选编辑器版本1.0低于当前编辑器版本1.0"));
                answers.File = ExamplePackage("1.1");
                Field<ListBox>(m, "lBox_List").SelectedIndex = 0;
                // The 1.1 package is newer, so this update replaces the installed editor.
                Click(m, "tbtn_Update");
                DataRow row = Editors(m).Rows[0];
                Assert.Equal("1.1", row["VERSION"]);
                // The version is checked on the dll in the editor's folder, not only on the table
                // row.
                Assert.Equal("1.1.0.0", AssemblyName.GetAssemblyName(Root("Editor", (string)row["FOLDER"], "LNEditorExample.dll")).Version.ToString());
                m.Close();
            }
        }

        [Fact]
        public void Manager_Check_PassesAnIntactEditor_AndDeletesOneWithoutItsDll()
        {
            using (var m = Install(startNotes: false))
            {
                Click(m, "tBtn_Check");
                Assert.Contains(answers.Boxes, b => b.Contains("没有发现问题"));
                string folder = (string)Editors(m).Rows[0]["FOLDER"];
                // Removing the dll makes the next check find a broken editor.
                File.Delete(Root("Editor", folder, "LNEditorExample.dll"));
                Click(m, "tBtn_Check");
                Assert.Contains(answers.Boxes, b => b.StartsWith("检查结果") && b.Contains(Module));
                // The check deletes the broken editor's row and its folder.
                Assert.Equal(0, Editors(m).Rows.Count);
                Assert.False(Directory.Exists(Root("Editor", folder)));
                m.Close();
            }
        }

        [Fact]
        public void Manager_DeletesTheSelectedEditor_AndItsFiles()
        {
            using (var m = Install(startNotes: false))
            {
                string folder = (string)Editors(m).Rows[0]["FOLDER"];
                Field<ListBox>(m, "lBox_List").SelectedIndex = 0;
                // The delete confirmation is answered Yes by the timer.
                Click(m, "tBtn_Del");
                Assert.Equal(0, Editors(m).Rows.Count);
                Assert.Empty(Field<ListBox>(m, "lBox_List").Items);
                Assert.False(Directory.Exists(Root("Editor", folder)));
                m.Close();
            }
        }

        [Fact]
        public void PluginNote_IsSavedInThePluginsFormat_AndShownAgain()
        {
            Install();
            string guid = NewPluginNote("p1", "第一行\r\nline 2");
            // The note's row is looked up by the GUID that NewPluginNote returned.
            DataRow row = Notebook("SELECT * FROM MAIN WHERE GUID='" + guid + "'").Rows[0];
            // EDITORMSG holds the show name, version and author, each followed by "|".
            Assert.Equal(new object[] { Module, ".ltxt", "示例文本|1.0|VELLATRA|", "第一行\r\nline 2" }, new[] { "RICHTYPE", "SUFFIX", "EDITORMSG", "BODY" }.Select(c => row[c]));
            // RICHBODY holds the plug-in's own file content as UTF-8 bytes.
            Assert.Equal("第一行\r\nline 2", Encoding.UTF8.GetString((byte[])row["RICHBODY"]));

            // After a refresh the note is picked again, so its body is loaded from the database.
            F<ToolStripButton>("toolBtn_Refresh").PerformClick();
            Pick(guid);
            Assert.Equal(2, Combo.SelectedIndex);
            Assert.Equal("第一行\r\nline 2", PluginBox.Text);
            // A picked note opens read-only until the edit item is used.
            Assert.True(PluginBox.ReadOnly);
        }

        [Fact]
        public void PluginNote_EditedAndSavedAgain_KeepsItsHistory()
        {
            Install();
            string guid = NewPluginNote("p1", "first");
            Pick(guid);
            // The edit item makes the plug-in's box writable.
            F<ToolStripMenuItem>("cMenu_T_Edit").PerformClick();
            Assert.False(PluginBox.ReadOnly);
            Assert.Equal("first", PluginBox.Text);
            PluginBox.Text = "second";
            F<ToolStripSplitButton>("toolBtn_Save").PerformButtonClick();
            Assert.Equal("second", Encoding.UTF8.GetString((byte[])Notebook("SELECT RICHBODY FROM MAIN WHERE GUID='" + guid + "'").Rows[0][0]));
            // The EDIT table keeps each saved body; sorting by EDIT and then rowid puts the old
            // body before the new one.
            Assert.Equal(new[] { "first", "second" }, Notebook("SELECT BODY FROM EDIT WHERE MAINGUID='" + guid + "' ORDER BY EDIT, rowid").Rows.Cast<DataRow>().Select(r => r[0]));
        }

        [Fact]
        public void PluginNote_ShowsInTheViewBoard()
        {
            Install();
            string guid = NewPluginNote("p1", "to view");
            Pick(guid);
            F<ToolStripMenuItem>("查看板ToolStripMenuItem").PerformClick();
            // Single throws unless exactly one view board is open.
            using (var board = Application.OpenForms.Cast<Form>().Single(f => f.GetType().Name == "Frm_BodyView"))
            {
                var box = Field<Panel>(board, "panel_Body").Controls.OfType<TextBox>().Single();
                Assert.Equal("to view", box.Text);
                Assert.True(box.ReadOnly);
                board.Close();
            }
        }

        [Fact]
        public void PluginNote_Edited_KeepsItsBody_WhenAnotherIsViewedInTheBoard()
        {
            Install();
            string a = NewPluginNote("A", "text A"), b = NewPluginNote("B", "text B");
            // Note A stays in edit mode in the main window while note B is shown in the board.
            Pick(a);
            F<ToolStripMenuItem>("cMenu_T_Edit").PerformClick();
            Pick(b);
            F<ToolStripMenuItem>("查看板ToolStripMenuItem").PerformClick();
            var board = Application.OpenForms.Cast<Form>().Single(f => f.GetType().Name == "Frm_BodyView");
            Assert.Equal("text B", Field<Panel>(board, "panel_Body").Controls.OfType<TextBox>().Single().Text);
            Assert.Equal("text A", PluginBox.Text);
            board.Close();
            F<ToolStripSplitButton>("toolBtn_Save").PerformButtonClick();
            // Saving after the board closes must store A's body, not B's.
            Assert.Equal("text A", Encoding.UTF8.GetString((byte[])Notebook("SELECT RICHBODY FROM MAIN WHERE GUID='" + a + "'").Rows[0][0]));
            Assert.Equal("text A", PluginBox.Text);
        }

        /// <summary>A plug-in note saved as "old", then edited and saved as "new": two rows in its history.</summary>
        string PluginNoteSavedTwice()
        {
            Install();
            string guid = NewPluginNote("p1", "old");
            Pick(guid);
            F<ToolStripMenuItem>("cMenu_T_Edit").PerformClick();
            PluginBox.Text = "new";
            F<ToolStripSplitButton>("toolBtn_Save").PerformButtonClick();
            return guid;
        }

        [Fact]
        public void PluginNote_ShowsInItsHistory()
        {
            PluginNoteSavedTwice();
            var shown = new List<string>();
            string dir = Root("out");
            Directory.CreateDirectory(dir);
            // Runs inside the history dialog: selects each version in turn, collects what it
            // shows, then exports the last one shown.
            answers.On["Frm_EditHistory"] = f =>
            {
                var list = Field<ListBox>(f, "listBox1");
                for (int i = 0; i < list.Items.Count; i++)
                {
                    list.SelectedIndex = i;
                    shown.Add(Field<Panel>(f, "panel_Body").Controls.OfType<TextBox>().Single().Text);
                }
                // the version shown last is exported as the plug-in's own file
                Field<FolderBrowserDialog>(f, "folderBrowserDialog1").SelectedPath = dir;
                Field<ToolStripButton>(f, "tBtn_Output").PerformClick();
            };
            F<ToolStripMenuItem>("cMenu_T_His").PerformClick();
            // OrderBy on a bool puts false before true, so "new" sorts last whatever order the
            // list gave.
            Assert.Equal(new[] { "old", "new" }, shown.OrderBy(s => s == "new"));
            // The exported .ltxt must hold the last version shown.
            Assert.Equal(shown.Last(), File.ReadAllText(Directory.GetFiles(dir, "*.ltxt").Single()));
        }

        [Fact]
        public void PluginNote_KeepsItsBody_AfterAnOldVersionIsShownInItsHistory()
        {
            string guid = PluginNoteSavedTwice();
            // Selects the history row whose RICHBODY is "old"; FindIndex gives -1 if no row has
            // it.
            answers.On["Frm_EditHistory"] = f => Field<ListBox>(f, "listBox1").SelectedIndex = Field<DataTable>(f, "dtEdit").Rows.Cast<DataRow>().ToList().FindIndex(r => Encoding.UTF8.GetString((byte[])r["RICHBODY"]) == "old");
            F<ToolStripMenuItem>("cMenu_T_His").PerformClick();
            // Viewing an old version in the history must not change the main window's body.
            Assert.Equal("new", PluginBox.Text);
            F<ToolStripMenuItem>("cMenu_T_Edit").PerformClick();
            PluginBox.AppendText(" line");
            F<ToolStripSplitButton>("toolBtn_Save").PerformButtonClick();
            // The appended text is saved onto "new", not onto the version shown in the history.
            Assert.Equal("new line", Encoding.UTF8.GetString((byte[])Notebook("SELECT RICHBODY FROM MAIN WHERE GUID='" + guid + "'").Rows[0][0]));
        }

        [Fact]
        public void TheEditorCombo_ConvertsTextToThePlugin_AndBack()
        {
            Install();
            F<ToolStripButton>("toolBtn_Add").PerformClick();
            var body = F<VELLATRA_RichTextBox>("tBox_Body");
            body.Text = "plain words";
            // Each change of the combo asks before converting; both prompts are answered Yes,
            // which makes the two counted at the end.
            Combo.SelectedIndex = 2;
            Assert.Equal("plain words", PluginBox.Text);
            PluginBox.Text = "plugin words";
            Combo.SelectedIndex = 0;
            // Going back to index 0 puts the original rich text box back as the panel's only
            // control.
            Assert.Same(body, F<Panel>("panel_Body").Controls.Cast<Control>().Single());
            Assert.Equal("plugin words", body.Text);
            Assert.Equal(2, answers.Boxes.Count(b => b.Contains("是否将")));
        }

        [Fact]
        public void PluginNote_IsExported_WithThePluginsFile()
        {
            Install();
            string guid = NewPluginNote("p1", "exported text");
            Pick(guid);
            string dir = Root("out");
            Directory.CreateDirectory(dir);
            // The folder dialog's path is set beforehand; the timer only presses OK.
            F<FolderBrowserDialog>("folderBrowserDialog1").SelectedPath = dir;
            F<ToolStripMenuItem>("导出所选ToolStripMenuItem").PerformClick();
            Assert.Equal("exported text", File.ReadAllText(Path.Combine(dir, "p1.ltxt")));
            // The .txt export also gets a text file that points to the .ltxt file of the same
            // name.
            Assert.Contains("见txt同目录下同名.ltxt文件", File.ReadAllText(Path.Combine(dir, "p1.txt")));
        }

        [Fact]
        public void LoadedEditorsWindow_ShowsThePlugin()
        {
            Install();
            List<string> details = null;
            // The loaded-editors window opens as a dialog from the notes menu; the handler selects
            // the first editor and reads its viewer through the public L_cViewer property.
            answers.On["Frm_Mgr2"] = f =>
            {
                Field<ListBox>(f, "lBox_List").SelectedIndex = 0;
                details = Details((Control)f.GetType().GetProperty("L_cViewer").GetValue(f));
            };
            F<ToolStripMenuItem>("tMenu_Start_Set_LookEditors").PerformClick();
            Assert.Contains("内部名称=" + Module, details);
            Assert.Contains("名称=示例文本", details);
        }
    }
}
