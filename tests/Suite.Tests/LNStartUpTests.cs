/*
 * Drives the notebook picker form on a temporary root and checks the encrypted configuration
 * database it keeps there. Start shows the picker pointed at the root. Config and its Table and
 * Value helpers open that database with the password the picker decodes, and fail the test on any
 * SQL error. The picker is worked by raising handlers on its panels and cells through Raise, while
 * Dialogs answers the modal password and notebook dialogs that open meanwhile. Results are checked
 * in the USER table, in files under the root and in the list's cells. The last test uses the list
 * control alone on a plain form.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using FENDEDOR;
using LNStartUp;
using VellaRio.SQL;
using VellaRio.TEXT;
using Xunit;
using static Suite.Tests.FendedorTests;

namespace Suite.Tests
{
    /// <summary>
    /// The notebook picker (013) on a temporary root, set up as the notes program does (L_Root, L_Config).
    /// </summary>
    public class LNStartUpTests
    {
        /// <summary>
        /// Answers the modal dialogs opened on this thread, one step per dialog shown, in order, and
        /// records which dialog each step answered; once the steps are used up, a dialog still open
        /// after 30 s is cancelled.
        /// </summary>
        sealed class Dialogs : IDisposable
        {
            /// <summary>
            /// Ticks every 50 ms on the UI thread, so steps run inside a modal loop.
            /// </summary>
            readonly Timer timer = new Timer { Interval = 50 };
            readonly Queue<Action<Form>> steps;
            /// <summary>
            /// The 30 s limit counts from construction, not from the dialog's opening.
            /// </summary>
            readonly DateTime deadline = DateTime.Now.AddSeconds(30);
            public readonly List<string> Seen = new List<string>();
            public Dialogs(params Action<Form>[] answers)
            {
                steps = new Queue<Action<Form>>(answers);
                timer.Tick += (s, e) =>
                {
                    // No record of answered dialogs is kept, so a dialog still open or shown again
                    // on a later tick takes the next step as well. A refused entry followed by
                    // Cancel therefore records the dialog twice.
                    var f = Application.OpenForms.Cast<Form>().LastOrDefault(x => x.Modal && x.Visible);
                    if (f == null) return;
                    if (steps.Count > 0) { Seen.Add(f.GetType().Name); steps.Dequeue()(f); }
                    else if (DateTime.Now > deadline) f.DialogResult = DialogResult.Cancel;
                };
                timer.Start();
            }
            public void Dispose() { timer.Stop(); timer.Dispose(); }
        }

        /// <summary>
        /// Searches all descendants and takes the first match; a missing name throws instead of
        /// returning null.
        /// </summary>
        static T C<T>(Control f, string name) where T : Control => (T)f.Controls.Find(name, true)[0];

        static Action<Form> Psw(string psw) => f => { C<TextBox>(f, "tBox_Psw").Text = psw; C<Button>(f, "btn_OK").PerformClick(); };

        /// <summary>
        /// A null psw2 repeats psw as the confirmation; pass a different one to make the two
        /// differ.
        /// </summary>
        static Action<Form> NewUser(string name, string note, Color color, string psw, string psw2 = null) => f =>
        {
            C<TextBox>(f, "tBox_Name").Text = name;
            C<TextBox>(f, "tBox_Note").Text = note;
            C<Panel>(f, "panel_Color").BackColor = color;
            C<TextBox>(f, "tBox_Psw").Text = psw;
            C<TextBox>(f, "tBox_Psw2").Text = psw2 ?? psw;
            C<Button>(f, "btn_OK").PerformClick();
        };

        static readonly Action<Form> Yes = f => f.DialogResult = DialogResult.Yes;
        static readonly Action<Form> Cancel = f => f.DialogResult = DialogResult.Cancel;

        static Frm_StartUp Start(TempRoot root, bool isSwitch = false, string guid = null)
        {
            // L_IsSwitch with L_Guid marks the open notebook, which switch mode leaves out of the
            // list.
            var f = new Frm_StartUp { L_Root = root.Dir, L_Config = root.P("LNConfig.dll"), L_IsSwitch = isSwitch, L_Guid = guid };
            f.Show();
            return f;
        }

        /// <summary>The configuration database, opened with the password the picker itself decodes.</summary>
        static VELLATRA_SQLITE_NEW Config(TempRoot root)
        {
            // The first two characters of the resource string are dropped before decoding, as the
            // picker does.
            return new VELLATRA_SQLITE_NEW("data source=" + root.P("LNConfig.dll") + ";password=" + L_Func.DecodeBase64_2(Res_Leslie.s_sql_p.Substring(2)));
        }

        static DataTable Table(TempRoot root, string sql)
        {
            // An empty error string means the query succeeded.
            var dt = Config(root).GetDataTable(sql, out string error);
            Assert.Equal("", error);
            return dt;
        }

        static object Value(TempRoot root, string sql)
        {
            var v = Config(root).GetValue(sql, out string error);
            Assert.Equal("", error);
            return v;
        }

        static LListBoxPlus List(Frm_StartUp f) => Field<LListBoxPlus>(f, "lesliE_ListBoxPlusNew1");

        /// <summary>
        /// The cells are the controls of panel_List, in panel order.
        /// </summary>
        static List<LListBoxCell> Cells(Frm_StartUp f) => Field<Panel>(List(f), "panel_List").Controls.Cast<LListBoxCell>().ToList();

        /// <summary>
        /// A single press at (5,5) raised on the control, which is enough for the list's click
        /// handling.
        /// </summary>
        static void Click(Control c, MouseButtons b = MouseButtons.Left) => Raise(c, "OnMouseDown", new MouseEventArgs(b, 1, 5, 5, 0));

        static void Add(Frm_StartUp f, string name, string psw)
        {
            using (var d = new Dialogs(NewUser(name, "note of " + name, Color.Red, psw)))
            {
                // Raising OnClick on panel_Add opens the new-notebook dialog modally, so this
                // returns after Dialogs has answered it.
                Raise(Field<Panel>(f, "panel_Add"), "OnClick", EventArgs.Empty);
                Assert.Equal(new[] { "Frm_NewUser" }, d.Seen);
            }
        }

        /// <summary>Right-click on the selected notebook, then a command of the bar on the mask.</summary>
        static List<string> Command(Frm_StartUp f, string guid, string panel, params Action<Form>[] answers)
        {
            // The command bar acts on L_ClickedGuid, so it is set before the right-click that
            // shows the mask.
            List(f).L_ClickedGuid = guid;
            Click(Cells(f).Single(c => (string)c.L_Argument == guid), MouseButtons.Right);
            var mask = Field<LESLIE_MaskLayer>(f, "lm");
            Assert.True(mask.Visible);
            using (var d = new Dialogs(answers))
            {
                // Clicking a panel of the command bar runs its command and hides the mask.
                Raise(Field<Panel>(Field<VELLATRA_ListBoxCellCmd>(f, "llbcc"), panel), "OnClick", EventArgs.Empty);
                Assert.False(mask.Visible);
                // Seen is returned as it stands before the timer stops.
                return d.Seen;
            }
        }

        [Fact]
        public void FirstStart_CreatesTheEncryptedConfigDatabaseWithItsDefaults()
        {
            using (var root = new TempRoot())
            using (var f = Start(root))
            {
                Assert.True(File.Exists(root.P("LNConfig.dll")));
                Assert.True(string.IsNullOrEmpty(f.L_Error));
                Assert.Equal("5.3", Value(root, Res_Leslie.s_Sql_Check_GetVersion));
                Assert.Equal(0L, Value(root, "SELECT COUNT(*) FROM USER"));
                // These counts are the rows a new database is seeded with.
                Assert.Equal(11L, Value(root, "SELECT COUNT(*) FROM FONTCOLORLIST"));
                Assert.Equal(6L, Value(root, "SELECT COUNT(*) FROM FONTBACKCOLORLIST"));
                Assert.Equal(10L, Value(root, "SELECT COUNT(*) FROM TEMPLATE"));
                Assert.Equal(0L, Value(root, "SELECT COUNT(*) FROM LINK"));
                var fonts = Table(root, "SELECT NAME, FONT, FORECOLOR FROM FONTTEMPLATE ORDER BY LID").Rows.Cast<DataRow>().ToList();
                Assert.Equal(new[] { "正文", "标题1", "强调1" }, fonts.Select(r => r["NAME"]));
                Assert.Equal("Red", fonts[2]["FORECOLOR"]);
                var style = Table(root, "SELECT LKEY, LVALUE FROM STYLE").Rows.Cast<DataRow>().ToDictionary(r => (string)r["LKEY"], r => (string)r["LVALUE"]);
                Assert.Equal("10|10", style["InOutDent"]);
                Assert.Equal("0", style["ModeLocation"]);
                Assert.Equal("0", style["LevelLocation"]);
                // without its password the file does not open
                new VELLATRA_SQLITE_NEW("data source=" + root.P("LNConfig.dll")).GetValue("SELECT COUNT(*) FROM USER", out string error);
                Assert.NotEqual("", error);
            }
        }

        [Fact]
        public void Add_WritesTheNotebookRowAndListsIt_RefusesNoNameOrUnequalPasswords()
        {
            using (var root = new TempRoot())
            using (var f = Start(root))
            {
                // A blank name and unequal passwords each keep the dialog up; the third step
                // cancels it.
                using (var d = new Dialogs(NewUser(" ", "", Color.Red, "pw"), NewUser("A", "", Color.Red, "pw", "px"), Cancel))
                {
                    Raise(Field<Panel>(f, "panel_Add"), "OnClick", EventArgs.Empty);
                    Assert.Equal(new[] { "Frm_NewUser", "Frm_NewUser", "Frm_NewUser" }, d.Seen);
                }
                Assert.Equal(0L, Value(root, "SELECT COUNT(*) FROM USER"));

                Add(f, "笔记簿A", "pw");
                var row = Table(root, Res_Leslie.s_sql_select_usr).Rows[0];
                Assert.Equal("笔记簿A", row["NAME"]);
                Assert.Equal("note of 笔记簿A", row["NOTE"]);
                Assert.Equal("Red", row["COLOR"]);
                // PSW stores the MD5 form from VELLATRA_PSW.EncryptMD5, not the password.
                Assert.Equal(VELLATRA_PSW.EncryptMD5("pw"), row["PSW"]);
                // The database file name is 32 lowercase hex digits plus .db, differs from the
                // GUID, and is not created by adding.
                Assert.Matches("^[0-9a-f]{32}\\.db$", (string)row["SQLITE"]);
                Assert.NotEqual(row["GUID"], ((string)row["SQLITE"]).Substring(0, 32));
                Assert.False(File.Exists(root.P((string)row["SQLITE"])));
                var cell = Cells(f).Single();
                Assert.Equal("笔记簿A", cell.L_Title);
                Assert.Equal(row["GUID"], cell.L_Argument);
                // Adding leaves the picker open.
                Assert.Equal(DialogResult.None, f.DialogResult);
            }
        }

        [Fact]
        public void Open_WithTheRightPasswordReturnsTheNotebook_AWrongOneIsRefused()
        {
            using (var root = new TempRoot())
            using (var f = Start(root))
            {
                Add(f, "A", "pw1");
                var row = Table(root, Res_Leslie.s_sql_select_usr).Rows[0];
                using (var d = new Dialogs(Psw("wrong"), Cancel))
                {
                    Click(Cells(f).Single());
                    Assert.Equal(new[] { "Frm_Psw", "Frm_Psw" }, d.Seen);
                }
                Assert.NotEqual(DialogResult.OK, f.DialogResult);
                // After a refused password no notebook is chosen.
                Assert.Null(f.L_Sqlite);

                using (var d = new Dialogs(Psw("pw1")))
                {
                    Click(Cells(f).Single());
                    Assert.Equal(new[] { "Frm_Psw" }, d.Seen);
                }
                Assert.Equal(DialogResult.OK, f.DialogResult);
                Assert.Equal("A", f.L_Name);
                Assert.Equal(row["GUID"], f.L_Guid);
                Assert.Equal(row["SQLITE"], f.L_Sqlite);
                Assert.Equal("", f.L_Error);
                // the notebook key is the password plus four characters (the notes program strips them to check it)
                Assert.Equal("pw1", f.L_Psw.Substring(0, f.L_Psw.Length - 4));
            }
        }

        [Fact]
        public void EditAndDelete_NeedTheNotebookPassword()
        {
            using (var root = new TempRoot())
            using (var f = Start(root))
            {
                Add(f, "A", "pw");
                var row = Table(root, Res_Leslie.s_sql_select_usr).Rows[0];
                string guid = (string)row["GUID"], db = (string)row["SQLITE"];

                // panel_Right edits. A wrong password, then Cancel, leaves the row unchanged.
                Assert.Equal(new[] { "Frm_Psw", "Frm_Psw" }, Command(f, guid, "panel_Right", Psw("bad"), Cancel));
                Assert.Equal("A", Value(root, "SELECT NAME FROM USER"));

                string shownName = null;
                Color shownColor = Color.Empty;
                // With the right password the edit dialog opens filled with the current values.
                // They are captured, then replaced.
                Assert.Equal(new[] { "Frm_Psw", "Frm_NewUser" }, Command(f, guid, "panel_Right", Psw("pw"), f2 =>
                {
                    shownName = C<TextBox>(f2, "tBox_Name").Text;
                    shownColor = C<Panel>(f2, "panel_Color").BackColor;
                    NewUser("B", "new note", Color.Blue, "pw")(f2);
                }));
                Assert.Equal("A", shownName);
                // Color equality also compares how the colour was named, so only ARGB values are
                // compared.
                Assert.Equal(Color.Red.ToArgb(), shownColor.ToArgb());
                row = Table(root, Res_Leslie.s_sql_select_usr).Rows[0];
                Assert.Equal("B", row["NAME"]);
                Assert.Equal("new note", row["NOTE"]);
                Assert.Equal("Blue", row["COLOR"]);
                // Editing keeps the notebook's database file name.
                Assert.Equal(db, row["SQLITE"]);
                Assert.Equal("B", Cells(f).Single().L_Title);

                File.WriteAllText(root.P(db), "x");
                Directory.CreateDirectory(root.P("ATTACH", db.Substring(0, 32)));
                File.WriteAllText(root.P("ATTACH", db.Substring(0, 32), "a.txt"), "x");
                // panel_Left deletes, after the same password check.
                Assert.Equal(new[] { "Frm_Psw", "Frm_Psw" }, Command(f, guid, "panel_Left", Psw("bad"), Cancel));
                Assert.True(File.Exists(root.P(db)));

                // After the password a message box asks to confirm, and Yes removes the file, the
                // ATTACH folder named by the first 32 characters and the row.
                Assert.Equal(new[] { "Frm_Psw", "MessageBoxForm" }, Command(f, guid, "panel_Left", Psw("pw"), Yes));
                Assert.False(File.Exists(root.P(db)));
                Assert.False(Directory.Exists(root.P("ATTACH", db.Substring(0, 32))));
                Assert.Equal(0L, Value(root, "SELECT COUNT(*) FROM USER"));
                Assert.Empty(Cells(f));
            }
        }

        [Fact]
        public void SwitchMode_HidesTheOpenNotebook()
        {
            using (var root = new TempRoot())
            {
                // The first picker adds two notebooks and is closed. The second starts in switch
                // mode with A open and lists only B.
                using (var f = Start(root))
                {
                    Add(f, "A", "pw");
                    Add(f, "B", "pw");
                    Assert.Equal(2, Cells(f).Count);
                }
                string guidA = (string)Value(root, "SELECT GUID FROM USER WHERE NAME='A'");
                using (var f = Start(root, true, guidA))
                {
                    Assert.Equal(new[] { "B" }, Cells(f).Select(c => c.L_Title));
                }
            }
        }

        [Fact]
        public void ADatabaseFromBefore5_1_IsUpgradedOnce()
        {
            using (var root = new TempRoot())
            {
                // 5.0: notebooks without note and colour, no launcher table, no version recorded
                Assert.Equal("", Config(root).ExecSql(new List<string>
                {
                    "CREATE TABLE USER (GUID TEXT PRIMARY KEY, LID INTEGER, NAME TEXT, PSW TEXT, SQLITE TEXT, LCREATE TEXT)",
                    Res_Leslie.s_sql_create_02, Res_Leslie.s_sql_create_03, Res_Leslie.s_sql_create_04,
                    Res_Leslie.s_sql_create_05, Res_Leslie.s_sql_create_06, Res_Leslie.s_sql_create_07,
                    Res_Leslie.s_sql_insert_01,
                    "INSERT INTO USER VALUES ('g1', 1, 'old', '', 'f1.db', '2020-01-01 00:00:00')",
                }));
                // Opening the old file upgrades it and still lists its notebook.
                using (var f = Start(root))
                {
                    Assert.True(string.IsNullOrEmpty(f.L_Error));
                    Assert.Equal(new[] { "old" }, Cells(f).Select(c => c.L_Title));
                }
                Assert.Equal("5.1", Value(root, Res_Leslie.s_Sql_Check_GetVersion));
                Assert.Equal(0L, Value(root, "SELECT COUNT(*) FROM LINK"));
                Assert.Equal(3L, Value(root, "SELECT COUNT(*) FROM STYLE WHERE LKEY IN ('InOutDent', 'ModeLocation', 'LevelLocation')"));
                // at 5.1 the next start changes nothing
                using (var f = Start(root))
                {
                    Assert.True(string.IsNullOrEmpty(f.L_Error));
                    Assert.Single(Cells(f));
                }
                // One LVERSION row after two starts, so the second start added no version.
                Assert.Equal(1L, Value(root, "SELECT COUNT(*) FROM LVERSION"));
            }
        }

        [Fact]
        public void LListBoxPlus_FiltersPagesReplacesAndRemovesTheSelectedItem()
        {
            using (var f = new Form { ClientSize = new Size(260, 400) })
            {
                // Page size 3 splits seven items into pages g1–g3, g4–g6 and g7.
                var lb = new LListBoxPlus { Dock = DockStyle.Fill, L_FilterVisible = true, L_PageCtlBarVisible = true, L_PageSize = 3 };
                f.Controls.Add(lb);
                f.Show();
                var filtered = new List<object>();
                lb.L_Filtered += (s, e) => filtered.Add(e.Argument);
                // Odd i gets an "odd" title, so g1, g3, g5 and g7 match the filter below.
                lb.L_AllItems = Enumerable.Range(1, 7).Select(i => new L_ListBoxItem("g" + i, (i % 2 == 0 ? "even " : "odd ") + i, "", "", "", "")).ToList();
                var panel = Field<Panel>(lb, "panel_List");
                string Shown() => string.Join(",", panel.Controls.Cast<LListBoxCell>().Select(c => c.L_Argument));
                Assert.Equal("g1,g2,g3", Shown());
                lb.L_PageNowIndex = 3;
                Assert.Equal("g7", Shown());

                // "ODD" matches "odd" titles regardless of case. It raises L_Filtered once with
                // the text and returns to page 1. The four matches make two pages: g1,g3,g5 then
                // g7.
                Field<TextBox>(lb, "tBox_Filter").Text = "ODD";
                Assert.Equal(new object[] { "ODD" }, filtered);
                Assert.Equal(1, lb.L_PageNowIndex);
                Assert.Equal("g1,g3,g5", Shown());
                Field<ToolStrip>(lb, "tStrip_Page").Items["tBtn_ToEnd"].PerformClick();
                Assert.Equal("g7", Shown());

                Click(panel.Controls[0]);
                Assert.Equal("odd 7", lb.L_Selected.Title);
                // Assigning L_Selected replaces the selected item both in its cell and in
                // L_AllItems, where g7 is index 6.
                lb.L_Selected = new L_ListBoxItem("g7", "odd seven", "", "", "", "");
                Assert.Equal("odd seven", ((LListBoxCell)panel.Controls[0]).L_Title);
                Assert.Equal("odd seven", lb.L_AllItems[6].Title);

                // Removing g7 leaves 6 items, and the three odd ones left fit on page 1.
                lb.L_pRemoveSelected();
                Assert.Equal(6, lb.L_AllItems.Count);
                Assert.Equal(1, lb.L_PageNowIndex);
                Assert.Equal("g1,g3,g5", Shown());
                // An empty filter shows the first page of all items again.
                lb.L_FilterString = "";
                Assert.Equal("g1,g2,g3", Shown());
            }
        }
    }
}
