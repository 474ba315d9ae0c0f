using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using FENDEDOR;
using VellaRio.SQL;
using Xunit;
using static Suite.Tests.FendedorTests;

namespace Suite.Tests
{
    /// <summary>
    /// The notes program (004) started through Frm_Main as a user starts it. Its install root is the folder its assembly
    /// is loaded from (VELLATRA_FILE.Path(0)), so the tests load one copy of VELLATRA NOTE.exe from a temporary folder and
    /// empty that folder (all but the copy) before each start. The picker is answered as a user would: on the first start
    /// a notebook is added, then it is opened with its password.
    /// </summary>
    public class ElvotroTests : IClassFixture<ElvotroTests.TempProgram>, IDisposable
    {
        public sealed class TempProgram : IDisposable
        {
            // one copy for the whole run, the dialog tests' too (Mono's LoadFrom gives back the first copy loaded, whatever the path)
            static readonly TempRoot Shared = new TempRoot();
            internal static readonly string Built = Path.Combine(Path.GetDirectoryName(new Uri(typeof(ElvotroTests).Assembly.CodeBase).LocalPath), "..", "..", "..", "bin", "VELLATRA NOTE.exe");
            internal static readonly Assembly SharedExe = Load();
            public readonly TempRoot Root = Shared;
            public readonly Assembly Exe = SharedExe;
            static Assembly Load()
            {
                File.Copy(Built, Shared.P("VELLATRA NOTE.exe"));
                return Assembly.LoadFrom(Shared.P("VELLATRA NOTE.exe"));
            }
            public void Dispose() { Root.Dispose(); }
        }

        /// <summary>
        /// Answers the modal dialogs of the start and of the jobs: the picker (add a notebook when it lists none, else
        /// open the first), the new-notebook and password dialogs, and every MessageBox (with Yes; its caption and, under Mono, its text are kept).
        /// </summary>
        internal sealed class Answers : IDisposable
        {
            readonly Timer timer = new Timer { Interval = 50 };
            readonly HashSet<Form> busy = new HashSet<Form>();
            public readonly List<string> Boxes = new List<string>();
            /// <summary>Answers for other dialogs, by full type name; they come before the ones below.</summary>
            public readonly Dictionary<string, Action<Form>> On = new Dictionary<string, Action<Form>>();
            public Answers()
            {
                TempRoot.ForgetGoneDialogFolder();
                // Mono runs no Tick while one is running, so the answer is posted: it may open the next dialog itself.
                timer.Tick += (s, e) =>
                {
                    var f = Application.OpenForms.Cast<Form>().LastOrDefault(x => x.Modal && x.Visible && !busy.Contains(x));
                    // a form is answered once its Load has returned: a dialog its Load shows (Frm_Msg's progress dialog) leaves
                    // OpenForms on closing while Mono still runs ticks and posted calls in its loop, before the form has its content
                    if (f == null || f.DialogResult != DialogResult.None || !(bool)typeof(Form).GetField("is_loaded", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(f)) return;
                    Action answer = null;
                    if (On.TryGetValue(f.GetType().FullName, out var on)) answer = () => on(f);
                    else switch (f.GetType().Name)
                    {
                        case "Frm_StartUp":
                            var cells = Field<Panel>(Field<LListBoxPlus>(f, "lesliE_ListBoxPlusNew1"), "panel_List").Controls.Cast<Control>().ToList();
                            if (cells.Count == 0) answer = () => Raise(Field<Panel>(f, "panel_Add"), "OnClick", EventArgs.Empty);
                            else answer = () => Raise(cells[0], "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0));
                            break;
                        case "Frm_NewUser":
                            answer = () =>
                            {
                                Box(f, "tBox_Name").Text = "A";
                                Box(f, "tBox_Psw").Text = Box(f, "tBox_Psw2").Text = Psw;
                                ((Button)f.Controls.Find("btn_OK", true)[0]).PerformClick();
                            };
                            break;
                        case "Frm_Psw":
                            answer = () =>
                            {
                                Box(f, "tBox_Psw").Text = Psw;
                                ((Button)f.Controls.Find("btn_OK", true)[0]).PerformClick();
                            };
                            break;
                        case "MessageBoxForm":
                            Boxes.Add(f.Text + "：" + f.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic)?.GetValue(f));
                            f.DialogResult = DialogResult.Yes;
                            break;
                    }
                    if (answer == null) return;
                    busy.Add(f);
                    f.BeginInvoke(new Action(() => { try { answer(); } finally { busy.Remove(f); } }));
                };
                timer.Start();
            }
            static TextBox Box(Form f, string name) => (TextBox)f.Controls.Find(name, true)[0];
            public void Dispose() { timer.Stop(); timer.Dispose(); }
        }

        const string Psw = "pw1";
        internal readonly TempRoot root;
        internal readonly Form main;
        internal readonly Answers answers = new Answers();

        public ElvotroTests(TempProgram program)
        {
            root = program.Root;
            Directory.CreateDirectory(root.Dir);   // another class's fixture may have removed it
            foreach (string d in Directory.GetDirectories(root.Dir)) Directory.Delete(d, true);
            foreach (string f in Directory.GetFiles(root.Dir).Where(f => Path.GetFileName(f) != "VELLATRA NOTE.exe")) File.Delete(f);
            if (!File.Exists(root.P("VELLATRA NOTE.exe"))) File.Copy(TempProgram.Built, root.P("VELLATRA NOTE.exe"));   // the update check and the backup read it
            main = (Form)Activator.CreateInstance(program.Exe.GetType("ELVOTRO.Frm_Main"));
            main.Show();
            // the fonts and the editors load on their own threads and post their lists back: wait for both
            JalraZoTests.WaitFor(() => F<bool>("bTCBoxSecondUpdated") && F<ComboBox>("cbBox_Font").Items.Count > 0);
        }

        public void Dispose()
        {
            F<ToolStripMenuItem>("cMenu_N_Exit").PerformClick();
            main.Dispose();
            answers.Dispose();
            DrareTecTests.DrainTips();
        }

        internal T F<T>(string name) => Field<T>(main, name);
        internal object Call(string method, params object[] args) => main.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(main, args);
        internal VELLATRA_RichTextBox Body => F<VELLATRA_RichTextBox>("tBox_Body");
        internal LListBoxPlus Titles => F<LListBoxPlus>("llBox_Title");

        /// <summary>The open notebook's database, with the key the picker returned.</summary>
        internal DataTable Notebook(string sql)
        {
            var dt = new VELLATRA_SQLITE_NEW("data source=" + F<string>("sUserSqlite") + ";password=" + F<string>("sUserSqliteP")).GetDataTable(sql, out string error);
            Assert.Equal("", error);
            return dt;
        }

        internal void Exec(string sql)
        {
            Assert.Equal("", new VELLATRA_SQLITE_NEW("data source=" + F<string>("sUserSqlite") + ";password=" + F<string>("sUserSqliteP")).ExecSql(sql));
        }

        /// <summary>New note, title and body, saved with the save button; returns its GUID.</summary>
        internal string NewNote(string title, string body, Action<VELLATRA_RichTextBox> edit = null)
        {
            F<ToolStripButton>("toolBtn_Add").PerformClick();
            F<TextBox>("tBox_Title").Text = title;
            Body.Text = body;
            edit?.Invoke(Body);
            F<ToolStripSplitButton>("toolBtn_Save").PerformButtonClick();
            Assert.DoesNotContain(answers.Boxes, b => b.StartsWith("错误"));
            return F<string>("sGUID_Now");
        }

        /// <summary>Clicks the note in the list, as the user picks it.</summary>
        internal void Pick(string guid)
        {
            Titles.L_ClickedGuid = guid;
            var cell = Field<Panel>(Titles, "panel_List").Controls.Cast<LListBoxCell>().Single(c => (string)c.L_Argument == guid);
            Raise(cell, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0));
        }

        [Fact]
        public void FirstStart_CreatesTheDatabases_AndShowsTheNewNotebook()
        {
            Assert.True(main.Visible);
            Assert.Equal("A - VELLATRA NOTE", main.Text);
            Assert.True(File.Exists(root.P("LNConfig.dll")));
            Assert.True(File.Exists(root.P("LNEditor.dll")));
            Assert.True(File.Exists(F<string>("sUserSqlite")));
            Assert.Equal(new[] { "Filter", "TopMost" }, Notebook("SELECT LKEY FROM LSECTION ORDER BY LKEY").Rows.Cast<DataRow>().Select(r => r["LKEY"]));
            Assert.Equal("5.5", Notebook("SELECT VERSION FROM LVERSION").Rows[0][0]);
            Assert.Equal("所有笔记", F<TreeView>("treeView_Mode").SelectedNode.Text);
            Assert.Empty(Titles.L_AllItems);
            Assert.False(F<ToolStripSplitButton>("toolBtn_Save").Enabled);
        }

        [Fact]
        public void NewPlainNote_IsSaved_ListedAndShown()
        {
            string guid = NewNote("t1", "hello");
            Assert.Equal("t1", Titles.L_AllItems.Single().Title);
            Assert.Equal("hello", Notebook("SELECT BODY FROM MAIN WHERE RICHTYPE='0'").Rows[0][0]);
            Assert.False(F<ToolStripSplitButton>("toolBtn_Save").Enabled);
            Assert.Equal("t1", F<TextBox>("tBox_Title").Text);
            Assert.Equal("hello", Body.Text);

            F<ToolStripButton>("toolBtn_Refresh").PerformClick();
            Assert.Equal("", Body.Text);
            Pick(guid);
            Assert.Equal("hello", Body.Text);
        }

        [Fact]
        public void RtfNote_WithBoldColourAndNumbering_IsSavedAndShownAgainAsRtf()
        {
            string guid = NewNote("rich", "", b =>
            {
                F<ToolStripComboBox>("tcbox_Editor").SelectedIndex = 1;     // answered Yes: convert to rich text
                b.Text = "one\ntwo";
                b.Select(0, 3);
                F<Button>("btn_Bold").PerformClick();
                F<ComboBox>("cbBox_TextColor").SelectedIndex = 2;          // 颜色02, red
                b.SelectAll();
                F<ComboBox>("cbBox_BulletType").SelectedIndex = 1;         // A、B、C
            });
            Assert.Equal("1", Notebook("SELECT RICHTYPE FROM MAIN").Rows[0][0]);
            string rtf = System.Text.Encoding.UTF8.GetString((byte[])Notebook("SELECT RICHBODY FROM MAIN").Rows[0][0]);
            Assert.StartsWith("{\\rtf", rtf);
            Assert.Contains("\\red255\\green0\\blue0", rtf);

            F<ToolStripButton>("toolBtn_Refresh").PerformClick();
            Assert.Equal("", Body.Text);
            Pick(guid);
            Assert.Equal(1, F<ToolStripComboBox>("tcbox_Editor").SelectedIndex);
            Assert.Equal("A.\tone\nB.\ttwo", Body.Text.TrimEnd('\n'));
            Body.Select(3, 3);
            Assert.True(Body.SelectionFont.Bold);
            Assert.Equal(Color.Red.ToArgb(), Body.SelectionColor.ToArgb());
            Body.Select(10, 3);
            Assert.False(Body.SelectionFont.Bold);
        }

        [Fact]
        public void FontSizeDown_StopsAtOnePoint_WithAndWithoutASelection()
        {
            F<ToolStripButton>("toolBtn_Add").PerformClick();
            F<ToolStripComboBox>("tcbox_Editor").SelectedIndex = 1;     // answered Yes: convert to rich text
            Body.Text = "ab";
            Body.SelectAll();
            Body.SelectionFont = new Font(Body.Font.FontFamily, 2f);
            Body.Select(0, 1);
            F<Button>("btn_FontSize_Down").PerformClick();
            F<Button>("btn_FontSize_Down").PerformClick();
            Body.Select(0, 1);
            Assert.Equal(1f, Body.SelectionFont.Size);
            Body.SelectAll();
            F<Button>("btn_FontSize_Down").PerformClick();              // "a" stays at 1, "b" goes to 1
            Body.Select(1, 1);
            Assert.Equal(1f, Body.SelectionFont.Size);
        }

        [Fact]
        public void EditAndSaveAgain_UpdatesTheNoteAndWritesAHistoryRow()
        {
            string guid = NewNote("t1", "first");
            Pick(guid);
            F<ToolStripMenuItem>("cMenu_T_Edit").PerformClick();
            Assert.True(F<ToolStripSplitButton>("toolBtn_Save").Enabled);
            Body.Text = "second";
            F<ToolStripSplitButton>("toolBtn_Save").PerformButtonClick();
            Assert.Equal("second", Notebook("SELECT BODY FROM MAIN WHERE GUID='" + guid + "'").Rows[0][0]);
            Assert.Equal(new[] { "first", "second" }, Notebook("SELECT BODY FROM EDIT WHERE MAINGUID='" + guid + "' ORDER BY EDIT, rowid").Rows.Cast<DataRow>().Select(r => r[0]));
            Assert.Single(Titles.L_AllItems);
            Assert.Equal("second", Body.Text);
        }

        [Fact]
        public void PinAndUnpin_AreKeptInTheNotebook()
        {
            NewNote("a", "1");
            string guid = NewNote("b", "2");
            foreach (bool pinned in new[] { true, false })
            {
                Pick(guid);
                var menu = F<ContextMenuStrip>("cMenu_T");
                Call("cMenu_T_Opening", menu, new CancelEventArgs());
                F<ToolStripMenuItem>("cMenu_T_TopMost").PerformClick();
                Assert.Equal(pinned, Titles.L_AllItems.Single(i => i.Guid == guid).TopMost);
                Assert.Equal(pinned, ((string)Notebook("SELECT LVALUE FROM LSECTION WHERE LKEY='TopMost'").Rows[0][0]).Contains(guid));
            }
        }

        [Fact]
        public void Delete_RemovesTheNoteAndItsHistory()
        {
            string keep = NewNote("keep", "1");
            string guid = NewNote("gone", "2");
            Pick(guid);
            F<ToolStripMenuItem>("cMenu_T_Del").PerformClick();
            Assert.Equal(new[] { keep }, Titles.L_AllItems.Select(i => i.Guid));
            Assert.Equal(0, Notebook("SELECT * FROM MAIN WHERE GUID='" + guid + "'").Rows.Count);
            Assert.Equal(0, Notebook("SELECT * FROM EDIT WHERE MAINGUID='" + guid + "'").Rows.Count);
        }

        [Fact]
        public void SelectingACategory_NarrowsTheList()
        {
            Exec("INSERT INTO MODE (GUID, AUTO, GUIDPARENT, GUIDMINE, NAME, COLOR, NOTE) VALUES ('c', 1, 'RootNode0000Author0000IsExampleUser', 'work', '工作', '', '')");
            Assert.Equal("", (string)main.GetType().GetMethod("pLoadMode", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(main, null));
            Call("pLoadModeTree");
            var tree = F<TreeView>("treeView_Mode");
            string all = NewNote("everywhere", "1");
            tree.SelectedNode = tree.Nodes[0].Nodes[0];
            string work = NewNote("at work", "2");
            Assert.Equal("work", Notebook("SELECT MODE FROM MAIN WHERE GUID='" + work + "'").Rows[0][0]);
            Assert.Equal(new[] { work }, Titles.L_AllItems.Select(i => i.Guid));
            tree.SelectedNode = tree.Nodes[0];
            Assert.Equal(new[] { all, work }.OrderBy(g => g), Titles.L_AllItems.Select(i => i.Guid).OrderBy(g => g));
        }

        [Fact]
        public void TheBodysCharacterCounts_ShowInTheStatusBar()
        {
            F<ToolStripButton>("toolBtn_Add").PerformClick();
            Body.Text = "Hello, 世界 123。";
            Assert.Equal("总字符数：14｜中文：2｜英文：5｜数字：3｜中文标点：1｜英文标点：1", F<ToolStripStatusLabel>("tlbl_State_Msg").Text);
        }
    }
}
