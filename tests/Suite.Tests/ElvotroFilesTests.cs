/*
 * Runs the notes program's attachment, inner-link, view board, share, export, backup, statistics,
 * update and about jobs from its main form's menus, and checks what they leave in the notebook
 * database, on disk and on the clipboard. Each test starts a fresh ElvotroTests on the shared
 * program copy; its constructor empties the install folder, and Dispose closes the program again.
 * Dialog answers are registered by form type in app.answers.On before the menu click that shows
 * the dialog. The answer timer uses these ahead of its built-in answers. File and folder dialogs
 * go through Dialogs, and a job that would open a path ends in a message that Opened reads.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using FENDEDOR;
using VellaRio.INI;
using VellaRio.SQL;
using VellaRio.ZIP;
using Xunit;
using static Suite.Tests.FendedorTests;

namespace Suite.Tests
{
    /// <summary>
    /// The notes program's attachment, view board, share, export, backup, statistics and help jobs, each run from its
    /// menu through Frm_Main as ElvotroTests starts it. Files and folders are picked in Mono's own file dialogs; what the
    /// program opens for the user ends in a message, since no opener (xdg-open) is installed here.
    /// </summary>
    public class ElvotroFilesTests : IClassFixture<ElvotroTests.TempProgram>, IDisposable
    {
        /// <summary>
        /// The fixture is kept so the share test can start a second program on the same copy.
        /// </summary>
        readonly ElvotroTests.TempProgram program;
        /// <summary>
        /// Not readonly: the share test disposes this instance and starts another, and Dispose then
        /// closes whichever instance is current.
        /// </summary>
        ElvotroTests app;

        public ElvotroFilesTests(ElvotroTests.TempProgram program) { this.program = program; app = new ElvotroTests(program); }
        public void Dispose() { app.Dispose(); }

        /// <summary>
        /// A type name without a dot gets the program's ELVOTRO. namespace, so "Frm_Filter" becomes
        /// "ELVOTRO.Frm_Filter". Names such as "FENDEDOR.VELLATRA_RenamePlus" or Mono's dialog form
        /// type are kept whole. A later registration for the same type replaces the earlier answer.
        /// </summary>
        void On(string type, Action<Form> answer) { app.answers.On[(type.Contains(".") ? "" : "ELVOTRO.") + type] = answer; }
        void Menu(string item) { app.F<ToolStripItem>(item).PerformClick(); }
        /// <summary>
        /// PerformButtonClick presses the split button's button part, not its drop-down.
        /// </summary>
        void Save() { app.F<ToolStripSplitButton>("toolBtn_Save").PerformButtonClick(); }
        void Edit(string guid) { app.Pick(guid); Menu("cMenu_T_Edit"); }
        /// <summary>
        /// Depth first: each child is followed by all of its descendants. The control itself is not
        /// included, so All(d) searches only what a dialog holds.
        /// </summary>
        static IEnumerable<Control> All(Control c) => c.Controls.Cast<Control>().SelectMany(k => new[] { k }.Concat(All(k)));
        static void Ok(Form f) { Field<Button>(f, "btn_OK").PerformClick(); }
        LListBoxPlus Attachments => app.F<LListBoxPlus>("llBox_Attach");
        /// <summary>
        /// Attachments kept as files lie under ATTACH, in a folder named by the main form's
        /// sAttachFolderName, each file named by the attachment's GUID.
        /// </summary>
        string AttachDir => app.root.P("ATTACH", app.F<string>("sAttachFolderName"));
        /// <summary>The messages the jobs showed, as "caption：text".</summary>
        List<string> Boxes => app.answers.Boxes;

        /// <summary>
        /// Mono's file and folder dialogs: the file name typed (when given), then the dialog's button. Mono keeps a dialog's
        /// form, and with it the last answer, which would keep the next showing from being answered: it is cleared.
        /// </summary>
        void Dialogs(Func<string> fileName = null)
        {
            // The answer timer skips a modal form whose DialogResult is not None, so a kept form
            // still holding the last button's result would never be answered again. Where the
            // private field is absent, the reflection gives null and nothing is reset.
            foreach (CommonDialog c in new CommonDialog[] { app.F<OpenFileDialog>("openFileDialog1"), app.F<FolderBrowserDialog>("folderBrowserDialog1") })
                if (typeof(CommonDialog).GetField("form", BindingFlags.Instance | BindingFlags.NonPublic)?.GetValue(c) is Form f) f.DialogResult = DialogResult.None;
            // Registered under Mono's dialog form type, this one answer serves both the file and
            // the folder dialog. It must be registered before the menu click, since the dialog is
            // shown inside that click.
            On("System.Windows.Forms.CommonDialog+DialogForm", d =>
            {
                // Only a share package save passes a name. It goes into the first combo box whose
                // text ends in ".share" and holds no "(", and First throws if there is none.
                if (fileName != null) All(d).OfType<ComboBox>().First(c => c.Text.EndsWith(".share") && !c.Text.Contains("(")).Text = fileName();
                // The first button labelled Open, Save or OK closes the dialog with the path the
                // test set beforehand.
                All(d).OfType<Button>().First(b => b.Text == "Open" || b.Text == "Save" || b.Text == "OK").PerformClick();
            });
        }

        /// <summary>The folder the next folder dialog gives.</summary>
        string Folder(string name)
        {
            string dir = app.root.P(name);
            Directory.CreateDirectory(dir);
            // The dialog gives back this preset path; the folder is created first so the job can
            // write into it.
            app.F<FolderBrowserDialog>("folderBrowserDialog1").SelectedPath = dir;
            Dialogs();
            return dir;
        }

        /// <summary>Adds files (name = content) to the note being edited with 添加附件, as picked in the file dialog.</summary>
        void AddFiles(params string[] names)
        {
            string dir = app.root.P("in");
            Directory.CreateDirectory(dir);
            // Each file's content is its name plus " file", so "a.txt" holds "a.txt file", the
            // text the tests read back from copies, exports and backups.
            foreach (string n in names) File.WriteAllText(Path.Combine(dir, n), n + " file");
            var ofd = app.F<OpenFileDialog>("openFileDialog1");
            ofd.InitialDirectory = dir;
            // Several names are quoted and joined with spaces, e.g. "\"a.txt\" \"b.txt\"", the way
            // the dialog's name box holds a multiple choice.
            ofd.FileName = string.Join(" ", names.Select(n => "\"" + n + "\""));
            Dialogs();
            // The add button shows the dialog answered above, and the files it returns are added
            // to the note being edited.
            app.F<ToolStripButton>("tBtn_A_Add").PerformClick();
        }

        /// <summary>A saved note with one attachment a.txt ("a.txt file"), kept as a file unless embedded; returns its GUID.</summary>
        string NoteWithAttachment(string title, bool embedded = false)
        {
            app.F<ToolStripButton>("toolBtn_Add").PerformClick();
            app.F<TextBox>("tBox_Title").Text = title;
            app.Body.Text = "body of " + title;
            AddFiles("a.txt");
            // Embedded storage keeps the content in the database instead of a file once the note
            // is saved, as the storage test shows.
            if (embedded) Menu("嵌入附件ToolStripMenuItem");
            Save();
            // After the save, sGUID_Now holds the saved note's GUID.
            return app.F<string>("sGUID_Now");
        }

        /// <summary>Clicks the attachment in its list, as the user picks it.</summary>
        static void PickIn(LListBoxPlus box, string guid)
        {
            // The clicked GUID is set before the mouse-down is raised on the cell, as
            // ElvotroTests.Pick does for the note list. Single throws unless exactly one cell
            // carries that GUID.
            box.L_ClickedGuid = guid;
            var cell = Field<Panel>(box, "panel_List").Controls.Cast<LListBoxCell>().Single(c => (string)c.L_Argument == guid);
            Raise(cell, "OnMouseDown", new System.Windows.Forms.MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0));
        }

        /// <summary>The path in the message shown when no program opens a file or folder.</summary>
        string Opened() => Boxes.Last(b => b.Contains("没有能打开它的程序")).Split('\n').Last();

        /// <summary>
        /// Two files are added; the first is renamed and given a note, and the second is removed
        /// before the save. The stored row keeps the attachment's GUID, splits the name into LNAME
        /// "alpha" and SUFFIX ".txt", and holds LTYPE "1" with an empty LFILE. The content stays,
        /// unchanged by the rename, in the file named by the GUID.
        /// </summary>
        [Fact]
        public void Attachments_AddRenameAndRemove_AreSavedAsFilesUnderATTACH()
        {
            app.F<ToolStripButton>("toolBtn_Add").PerformClick();
            app.F<TextBox>("tBox_Title").Text = "att";
            AddFiles("a.txt", "b.txt");
            Assert.Equal(new[] { "a.txt", "b.txt" }, Attachments.L_AllItems.Select(i => i.Title));
            string a = Attachments.L_AllItems[0].Guid, b = Attachments.L_AllItems[1].Guid;

            // The typed name has no extension, and the list then shows "alpha.txt".
            On("FENDEDOR.VELLATRA_RenamePlus", f => { Field<TextBox>(f, "tBox_Name").Text = "alpha"; Field<TextBox>(f, "tBox_Note").Text = "my note"; Ok(f); });
            PickIn(Attachments, a);
            Menu("cMenu_A_Edit");
            PickIn(Attachments, b);
            Menu("cMenu_A_Del");
            Assert.Equal(new[] { "alpha.txt" }, Attachments.L_AllItems.Select(i => i.Title));
            Save();

            // Single also proves that the removed attachment left no row behind.
            DataRow r = app.Notebook("SELECT * FROM LATTACH").Rows.Cast<DataRow>().Single();
            Assert.Equal(new object[] { a, "1", "alpha", ".txt", "my note", DBNull.Value }, new[] { "GUID", "LTYPE", "LNAME", "SUFFIX", "NOTE", "LFILE" }.Select(c => r[c]));
            Assert.Equal("a.txt file", File.ReadAllText(Path.Combine(AttachDir, a)));
            // ATTACHHAS "1" goes with file-kept attachments; the storage test shows "0" once the
            // attachment is embedded.
            Assert.Equal("1", app.Notebook("SELECT ATTACHHAS FROM MAIN").Rows[0][0]);
        }

        /// <summary>
        /// Open copies the attachment to TEMP/ATTACH under its shown name. Save As writes it into
        /// the folder the dialog gives and then shows that folder. The two copy items put its inner
        /// link and its name on the clipboard.
        /// </summary>
        [Fact]
        public void Attachment_OpenSaveAsAndCopy_TakeItFromItsStore()
        {
            string note = NoteWithAttachment("n");
            string a = Attachments.L_AllItems.Single().Guid;
            // Picking the note and then its attachment sets the selection the attachment menu
            // items act on.
            app.Pick(note);
            PickIn(Attachments, a);

            Menu("cMenu_A_Open");   // copied to TEMP\ATTACH, then handed to the opener
            // Opened takes the last message about a path no program opens, so both asserts read
            // this Open's message.
            Assert.Equal(app.root.P("TEMP", "ATTACH", "a.txt"), Opened());
            Assert.Equal("a.txt file", File.ReadAllText(Opened()));

            string dir = Folder("out");
            Menu("cMenu_A_Save");   // answered Yes: show it in its folder
            Assert.Equal("a.txt file", File.ReadAllText(Directory.GetFiles(dir).Single(f => f.EndsWith("a.txt"))));
            // The Yes to the question after saving has the folder opened, which ends in the
            // no-opener message carrying the folder's path.
            Assert.Equal(dir, Opened());

            Menu("cMenu_A_CopyInnerLink");
            // An attachment inner link is "{ILAF", the GUID and "}", the same form the body link
            // test writes into a note.
            Assert.Equal("{ILAF" + a + "}", Clipboard.GetText());
            Menu("cMenu_A_CopyName");
            Assert.Equal("a.txt", Clipboard.GetText());
        }

        /// <summary>
        /// The body holds five lines: a valid attachment link, a valid note link ("{ILTL"), an
        /// unknown kind ("ILXX"), a GUID one character short, and the attachment link in square
        /// brackets. While the note is viewed, only the first two show a menu. While it is edited,
        /// the attachment link shows none and the note link's edit item is disabled.
        /// </summary>
        [Fact]
        public void InnerLinks_InTheBody_OpenTheLinkedAttachmentAndNote_OtherTextIsRefused()
        {
            string target = NoteWithAttachment("target");
            // The target's attachment is the only row in LATTACH.
            string a = app.Notebook("SELECT GUID FROM LATTACH").Rows[0][0].ToString();
            // The note is set straight in the database so the menu's note item has a known text to
            // show.
            app.Exec("UPDATE LATTACH SET NOTE='my note'");
            string[] lines = { "{ILAF" + a + "}", "{ILTL" + target + "}", "{ILXX" + a + "}", "{ILAF" + a.Substring(1) + "}", "[ILAF" + a + "]" };
            string links = app.NewNote("links", string.Join("\n", lines));
            var attachMenu = app.F<ContextMenuStrip>("cMenu_Link_Attach");
            var titleMenu = app.F<ContextMenuStrip>("cMenu_Link_Title");
            // Selects line i in the body, runs the open-inner-link item and returns whichever of
            // the two link menus became visible, or null when none did. The shown menu is closed
            // so the next call starts with neither visible.
            Func<int, ContextMenuStrip> open = i =>
            {
                app.Body.Select(app.Body.Text.IndexOf(lines[i]), lines[i].Length);
                Menu("cMenu_Body_OpenIL");
                var shown = new[] { attachMenu, titleMenu }.SingleOrDefault(m => m.Visible);
                shown?.Close();
                return shown;
            };
            // The links note is picked, so it is shown and not edited.
            app.Pick(links);

            Assert.Same(attachMenu, open(0));
            Menu("cMenu_LA_Note");
            Assert.Equal("附件备注：my note", Boxes.Last());
            Assert.Same(titleMenu, open(1));
            Assert.True(app.F<ToolStripMenuItem>("cMenu_LT_Edit").Enabled);
            Menu("cMenu_LT_View");
            // The viewer opened for the target is found by type name and disposed after its
            // caption is checked.
            using (Form view = Application.OpenForms.Cast<Form>().Single(f => f.GetType().Name == "Frm_BodyView"))
                Assert.Equal("target - 查看器", view.Text);
            // Indexes 2 to 4 are the unknown kind, the short GUID and the square brackets.
            foreach (int bad in new[] { 2, 3, 4 }) Assert.Null(open(bad));

            Edit(links);   // while editing: a note link opens without 修改, an attachment link not at all
            Assert.Same(titleMenu, open(1));
            Assert.False(app.F<ToolStripMenuItem>("cMenu_LT_Edit").Enabled);
            Assert.Null(open(0));
        }

        /// <summary>
        /// The attachment's storage follows the menu choice only at save. Embedding sets LTYPE "0",
        /// puts the bytes in LFILE, sets ATTACHHAS "0" and removes the file. Switching back writes
        /// the file again from those bytes, under the same GUID.
        /// </summary>
        [Fact]
        public void AttachmentStorage_SwitchesBetweenFilesAndTheDatabase_AtSave()
        {
            string note = NoteWithAttachment("n");
            string a = Attachments.L_AllItems.Single().Guid;
            // Read anew on each call: LTYPE and LFILE of the single attachment, the single note's
            // ATTACHHAS, and whether the file under the GUID exists.
            Func<object[]> stored = () => new[] { "LTYPE", "LFILE" }.Select(c => app.Notebook("SELECT * FROM LATTACH").Rows[0][c])
                .Append(app.Notebook("SELECT ATTACHHAS FROM MAIN").Rows[0][0]).Append(File.Exists(Path.Combine(AttachDir, a))).ToArray();
            Assert.Equal(new object[] { "1", DBNull.Value, "1", true }, stored());

            Edit(note);
            Menu("嵌入附件ToolStripMenuItem");   // answered Yes: convert
            PickIn(Attachments, a);
            Menu("cMenu_A_Open");   // still a file until the save
            Assert.Equal("a.txt file", File.ReadAllText(Opened()));
            Save();
            // LFILE holds the UTF-8 bytes of "a.txt file", ten bytes.
            Assert.Equal(new object[] { "0", System.Text.Encoding.UTF8.GetBytes("a.txt file"), "0", false }, stored());

            Edit(note);
            Menu("普通附件ToolStripMenuItem");
            Save();
            Assert.Equal(new object[] { "1", DBNull.Value, "1", true }, stored());
            Assert.Equal("a.txt file", File.ReadAllText(Path.Combine(AttachDir, a)));
        }

        /// <summary>
        /// While a new note is being edited, the view board shows another note's body and its
        /// embedded attachment. Opening that attachment from the board writes its content over an
        /// older file of the same name in TEMP/ATTACH. The save button stays enabled, so the edit
        /// in the main form goes on.
        /// </summary>
        [Fact]
        public void ViewBoard_ShowsAnotherNoteWithItsAttachments_WhileOneIsEdited()
        {
            string other = NoteWithAttachment("other", embedded: true);
            Directory.CreateDirectory(app.root.P("TEMP", "ATTACH"));
            // A stale copy under the same name; the assert after the open shows it was
            // overwritten.
            File.WriteAllText(app.root.P("TEMP", "ATTACH", "a.txt"), "stale copy of another a.txt");
            app.F<ToolStripButton>("toolBtn_Add").PerformClick();
            app.Pick(other);
            Menu("查看板ToolStripMenuItem");

            using (Form view = Application.OpenForms.Cast<Form>().Single(f => f.GetType().Name == "Frm_BodyView"))
            {
                Assert.Equal("body of other", Field<RichTextBox>(view, "richTextBox1").Text);
                var box = Field<LListBoxPlus>(view, "llBox_Attach");
                Assert.Equal(new[] { "a.txt" }, box.L_AllItems.Select(i => i.Title));
                PickIn(box, box.L_AllItems[0].Guid);
                Field<ToolStripMenuItem>(view, "cMenu_A_Open").PerformClick();
                Assert.Equal("a.txt file", File.ReadAllText(Opened()));
            }
            Assert.True(app.F<ToolStripSplitButton>("toolBtn_Save").Enabled);
        }

        /// <summary>
        /// The share package holds only the note chosen from the notes the filter leaves, with its
        /// attachment but without history or mailbox rows. Imported into a fresh notebook with a
        /// title prefix, the note and its attachment file come back.
        /// </summary>
        [Fact]
        public void Share_OfTheChosenNote_IsImportedIntoAnotherNotebook_WithItsAttachment()
        {
            using (var t = new TempRoot())
            {
                string pkg = t.P("s.share");
                string shared = NoteWithAttachment("shared");
                app.NewNote("kept", "k");
                string locked = app.NewNote("locked", "l");
                app.Exec("UPDATE MAIN SET TYPE='1', EDIT='2999-01-01 00:00:00' WHERE GUID='" + locked + "'");   // listed first, not offered
                // The title filter "ed" keeps "shared" and "locked" but hides "kept".
                On("Frm_Filter", f => { Field<CheckBox>(f, "checkBox_Title").Checked = true; Field<TextBox>(f, "tBox_Title").Text = "ed"; Ok(f); });
                Menu("设置过滤器ToolStripMenuItem");   // "kept" is hidden from the list, and stays out of the package
                On("Frm_SelectMulti", f =>
                {
                    var list = Field<CheckedListBox>(f, "clBox_All");
                    // "locked" passes the title filter, so its absence here comes from its TYPE.
                    Assert.DoesNotContain("locked", list.Items.Cast<string>());
                    list.SetItemChecked(list.Items.IndexOf("shared"), true);
                    Ok(f);
                });
                // The share password is typed twice here; the import below gives only tBox_Psw.
                On("Frm_Share", f => { Field<TextBox>(f, "tBox_Psw").Text = Field<TextBox>(f, "tBox_Psw2").Text = "sh1"; Ok(f); });
                // The save dialog gets the package path typed into its name box.
                Dialogs(() => pkg);
                Menu("分享ToolStripMenuItem");

                // the package: the chosen note and its attachment, no history and no mailbox
                Assert.Equal("", VELLATRA_ZIP.UnZip(pkg, t.P("in"), "<SHARE_ZIP_PASSWORD>"));
                var db = new VELLATRA_SQLITE_NEW("data source=" + t.P("in", "share.db") + ";password=sh1<PSW_SUFFIX>;");
                // Counts a query's rows, failing on any error text.
                Func<string, int> count = sql => { var dt = db.GetDataTable(sql, out string e); Assert.Equal("", e); return dt.Rows.Count; };
                Assert.Equal(1, count("SELECT * FROM MAIN WHERE GUID='" + shared + "'"));
                Assert.Equal(new[] { 1, 1, 0, 0 }, new[] { "MAIN", "LATTACH", "EDIT", "EMAIL" }.Select(tb => count("SELECT * FROM " + tb)));
                // "A" is the notebook name that the built-in answer to Frm_NewUser types.
                Assert.Equal("A", VELLATRA_INI.Read("MAIN", "NAME", t.P("in", "share.ini")));
                // The share folder holds one file, the attachment's.
                Assert.Single(Directory.GetFiles(t.P("in", "share")));

                // The new instance's constructor empties the install folder, so the import goes
                // into a newly added notebook. The package in t lies outside that folder and
                // survives.
                app.Dispose();
                app = new ElvotroTests(program);   // a new install with its own notebook
                var ofd = app.F<OpenFileDialog>("openFileDialog1");
                ofd.InitialDirectory = t.Dir;
                ofd.FileName = pkg;
                Dialogs();
                On("Frm_Share", f => { Field<TextBox>(f, "tBox_Psw").Text = "sh1"; Ok(f); });
                On("Frm_SelectMulti", f => { Field<Button>(f, "btn_All").PerformClick(); Ok(f); });
                On("Frm_Append", f => { Field<TextBox>(f, "tBox_Prefix").Text = "imp-"; Ok(f); });
                Menu("导入ToolStripMenuItem");

                Assert.Contains("导入结果：全部导入成功！\r\n", Boxes);
                // Single: the new notebook held no note before the import.
                DataRow r = app.Notebook("SELECT * FROM MAIN").Rows.Cast<DataRow>().Single();
                Assert.Equal(new object[] { "imp-shared", "body of shared" }, new[] { "TITLE", "BODY" }.Select(c => r[c]));
                // The imported attachment is found through the new note's GUID and read from the
                // file named by its own GUID.
                string a = app.Notebook("SELECT GUID FROM LATTACH WHERE MAINGUID='" + r["GUID"] + "'").Rows[0][0].ToString();
                Assert.Equal("a.txt file", File.ReadAllText(Path.Combine(AttachDir, a)));
            }
        }

        /// <summary>
        /// Exporting the shown note writes its header and body to title.txt and its attachment into
        /// a folder of the same name. The batch export names the note's file title_GUID.txt and its
        /// attachment folder title_GUID.
        /// </summary>
        [Fact]
        public void Export_OfTheSelectedNote_AndABatch_WriteTheHeadersBodiesAndAttachments()
        {
            string n = NoteWithAttachment("exp");
            app.NewNote("plain", "p");
            app.Pick(n);
            string dir = Folder("out");
            Menu("导出所选ToolStripMenuItem");   // answered Yes: show the folder
            Assert.Equal(dir, Opened());
            string head = File.ReadAllText(Path.Combine(dir, "exp.txt"));
            Assert.StartsWith("标题：exp\r\n", head);
            // The attachment line "a：存在" lies between the title line and the body.
            Assert.Contains("a：存在", head);
            Assert.EndsWith("正文：\r\nbody of exp", head);
            Assert.Equal("a.txt file", File.ReadAllText(Path.Combine(dir, "exp", "a.txt")));

            Menu("toolBtn_Refresh");   // no note shown
            string dir2 = Folder("batch");
            On("Frm_SelectMulti", f => { Field<Button>(f, "btn_All").PerformClick(); Ok(f); });
            Menu("批量导出ToolStripMenuItem");
            // Sorted, the note's file comes before plain's. Plain's name is cut to "plain_"
            // because its GUID was not kept. GetFiles lists only files, not the exp_ folder.
            Assert.Equal(new[] { "exp_" + n + ".txt", "plain_" }, Directory.GetFiles(dir2).Select(Path.GetFileName).OrderBy(x => x).Select(x => x.StartsWith("plain_") ? "plain_" : x));
            // In the batch folder the attachment's file name ends in "]a.txt".
            Assert.EndsWith("]a.txt", Directory.GetFiles(Path.Combine(dir2, "exp_" + n)).Single());
        }

        /// <summary>
        /// Three backups go into three folders: a zip, a plain copy and a password zip. Each holds
        /// the notebook database at the top, the attachment file under ATTACH/folder/GUID,
        /// LNConfig.dll, LNEditor.dll and the program.
        /// </summary>
        [Fact]
        public void Backup_AsZip_PlainCopy_OrPasswordZip_HoldsTheNotebookItsAttachmentsAndTheProgram()
        {
            NoteWithAttachment("b");
            string db = Path.GetFileName(app.F<string>("sUserSqlite")), a = Attachments.L_AllItems.Single().Guid;
            string att = "ATTACH/" + app.F<string>("sAttachFolderName") + "/" + a;
            // Reads the single zip in a folder; Single fails if the job wrote none or more than
            // one.
            Func<string, Ionic.Zip.ZipFile> zip = dir => Ionic.Zip.ZipFile.Read(Directory.GetFiles(dir, "*.zip").Single());

            string z1 = Folder("zip");
            Menu("打包ToolStripMenuItem1");
            // The question after the message is answered Yes by the built-in message answer.
            Assert.Contains("备份结果：备份成功！\r\n是否在资源管理器中打开？", Boxes);
            using (var z = zip(z1))
                Assert.Equal(new[] { db, att, "LNConfig.dll", "LNEditor.dll", "VELLATRA NOTE.exe" }.OrderBy(x => x), z.EntryFileNames.Where(e => !e.EndsWith("/")).OrderBy(x => x));

            string plain = Folder("plain");
            Menu("不打包ToolStripMenuItem");
            Assert.Equal("a.txt file", File.ReadAllText(Path.Combine(plain, att)));
            Assert.True(File.Exists(Path.Combine(plain, db)) && File.Exists(Path.Combine(plain, "LNConfig.dll")));

            // Registered by full type name, this answer comes before the built-in Frm_Psw answer
            // that types the notebook password. "zp" goes into both boxes, and the answer stays
            // for the rest of the test.
            On("Frm_Psw", f => { Field<TextBox>(f, "tBox_Psw").Text = Field<TextBox>(f, "tBox_Psw2").Text = "zp"; Ok(f); });
            string z3 = Folder("pzip");
            Menu("加密打包ToolStripMenuItem");
            using (var z = zip(z3))
            {
                // Without the password the encrypted entry cannot be read; with "zp" it gives the
                // content.
                Assert.ThrowsAny<Exception>(() => z[att].Extract(new MemoryStream()));
                var m = new MemoryStream();
                z[att].ExtractWithPassword(m, "zp");
                Assert.Equal("a.txt file", System.Text.Encoding.UTF8.GetString(m.ToArray()));
            }
        }

        /// <summary>
        /// Two notes each have one attachment, one kept as a file and one embedded. Each note's
        /// save counts as one history version, giving 2. The embedded size of 10 B is the length of
        /// "a.txt file".
        /// </summary>
        [Fact]
        public void Statistics_CountTheNotesHistoryAndAttachmentsByKind()
        {
            NoteWithAttachment("one");
            NoteWithAttachment("two", embedded: true);
            var shown = new Dictionary<string, string>();
            // Each row of the statistics list goes into shown, keyed by its first column with the
            // second as value, and then the form is closed.
            On("Frm_Msg", f =>
            {
                foreach (ListViewItem i in Field<ListView>(f, "listView1").Items) shown[i.Text] = i.SubItems[1].Text;
                f.Close();
            });
            Menu("tMenu_Start_Set_LookDetail");
            Assert.Equal(new[] { "2", "2", "2", "1", "1", "1" }, new[] { "笔记总数量", "历史版本笔记总数量", "附件总数量", "嵌入附件数量", "标准附件数量（理论值）", "标准附件数量（真实值）" }.Select(k => shown[k]));
            Assert.Equal("10 B", shown["嵌入附件体积"]);
        }

        /// <summary>
        /// With UpdateTests.StandIn given 5.6 and a folder holding new.txt, the version dialog
        /// reports 5.6 and is answered Yes. The package is saved to TEMP/update.zip, and the job
        /// then ends in the updater-missing failure message.
        /// </summary>
        [Fact]
        public void UpdateCheck_DownloadsTheNewerPackage_AndStopsWhenTheUpdaterIsMissing()
        {
            using (var pkg = new TempRoot())
            {
                File.WriteAllText(pkg.P("new.txt"), "new");
                using var server = new UpdateTests.StandIn("5.6", pkg.Dir);
                On("FENDEDOR.SOFTWARE.Frm_Soft", f =>
                {
                    Assert.Contains("发现新版本：5.6", All(f).OfType<Label>().Single().Text);
                    // Setting DialogResult closes the modal dialog with Yes.
                    f.DialogResult = DialogResult.Yes;
                });
                Menu("检查更新ToolStripMenuItem");
                Assert.True(File.Exists(app.root.P("TEMP", "update.zip")));
                Assert.Equal("更新：更新失败！\r\n更新器丢失！", Boxes.Last());
            }
        }

        /// <summary>
        /// About shows version 5.5 in its label and a body without the old versions. The history
        /// button then lists the older versions down to v1.0. The author item opens the same form,
        /// with a body containing "推荐软件".
        /// </summary>
        [Fact]
        public void About_ShowsTheVersionAndItsHistory_AndTheAuthorsPage()
        {
            var texts = new List<string>();
            On("FENDEDOR.SOFTWARE.Frm_Soft", f =>
            {
                texts.Add(All(f).OfType<Label>().Single().Text);
                texts.Add(Field<TextBox>(f, "tBox_Body").Text);
                // Where there is no history button, only two texts are kept, which is all the
                // author check reads.
                var history = All(f).OfType<Button>().FirstOrDefault(b => b.Text == "历史版本");
                if (history != null) { history.PerformClick(); texts.Add(Field<TextBox>(f, "tBox_Body").Text); }
                f.DialogResult = DialogResult.OK;
            });
            Menu("关于软件ToolStripMenuItem");
            Assert.StartsWith("VELLATRA NOTE  5.5", texts[0]);
            Assert.Contains("v1.0", texts[2]);
            Assert.DoesNotContain("v1.0", texts[1]);

            // Emptied so the author dialog's texts start again at index 0; the answer stays
            // registered.
            texts.Clear();
            using (var pkg = new TempRoot())
            using (new UpdateTests.StandIn("5.5", pkg.Dir))
                Menu("关于作者ToolStripMenuItem");
            Assert.Equal("http://www.softauthor.example/resourse/recommend/soft/", texts[0]);
            Assert.Contains("推荐软件", texts[1]);
        }
    }
}
