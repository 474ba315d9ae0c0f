/*
 * Runs the notes program's organising and settings features end to end through a live Frm_Main.
 * Each test registers dialog answers with On, clicks a menu item, toolbar button or tree command,
 * and then checks the notebook database, the configuration database and the main form's private
 * fields. On wraps every answer so that a throwing answer closes its dialog and is stored in
 * failed, and Menu rethrows that stored exception once the click returns. C reads private fields
 * by reflection so that answers can fill boxes and press buttons as a user would. Answers must be
 * registered before the click that opens their dialog.
 */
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
using VellaRio.TEXT;
using Xunit;
using static Suite.Tests.FendedorTests;

namespace Suite.Tests
{
    /// <summary>
    /// The notes program's organising and settings jobs, each run from its menu, list or tree through Frm_Main as
    /// ElvotroTests starts it; the dialogs they open are answered through their own controls and public members.
    /// </summary>
    public class ElvotroOrganiseTests : IClassFixture<ElvotroTests.TempProgram>, IDisposable
    {
        /// <summary>
        /// GUID of the category tree's root node: top-level categories get it as GUIDPARENT, and
        /// the built tree's single root node is keyed by it.
        /// </summary>
        const string Root = "RootNode0000Author0000IsExampleUser";
        /// <summary>
        /// Built anew for each test, because xUnit makes a new class instance per test; its
        /// constructor starts Frm_Main on an emptied install folder.
        /// </summary>
        readonly ElvotroTests app;

        public ElvotroOrganiseTests(ElvotroTests.TempProgram program) { app = new ElvotroTests(program); }
        public void Dispose() { app.Dispose(); }

        /// <summary>
        /// First exception thrown by any answer in this test; later ones are dropped so the
        /// earliest cause is reported.
        /// </summary>
        Exception failed;
        /// <summary>
        /// Answers the notes program's dialog of this type (each time it opens) with the action. A failing answer
        /// closes its dialog, so the job returns, and Menu reports it.
        /// </summary>
        void On(string type, Action<Form> answer)
        {
            // The key is a full type name; a bare name such as "Frm_Mgr" becomes
            // "ELVOTRO.Frm_Mgr", while dotted names such as "FENDEDOR.VELLATRA_YZM" stay as given.
            // Registering the same type again replaces the earlier answer, which several tests
            // rely on.
            app.answers.On[(type.Contains(".") ? "" : "ELVOTRO.") + type] = f =>
            {
                // Closing the form ends its modal loop, so the job's code returns to Menu instead
                // of waiting on a dialog nobody will answer.
                try { answer(f); }
                catch (Exception e) { failed = failed ?? e; f.Close(); }
            };
        }
        /// <summary>
        /// Clicks a main-form item and turns a stored answer failure into a test failure, with the
        /// original exception kept as the inner one.
        /// </summary>
        void Menu(string item)
        {
            // PerformClick runs the handler synchronously, including any modal dialog it shows, so
            // the registered answers have run by the time it returns.
            app.F<ToolStripItem>(item).PerformClick();
            if (failed != null) throw new Exception("a dialog's answer failed", failed);
        }
        /// <summary>A field of the dialog, also one its base class declares.</summary>
        static T C<T>(object f, string name)
        {
            // GetField with NonPublic does not return private fields declared on a base type,
            // hence the walk up BaseType; a name no type declares ends with t null and a
            // NullReferenceException.
            for (var t = f.GetType(); ; t = t.BaseType)
            {
                var fi = t.GetField(name, BindingFlags.Instance | BindingFlags.NonPublic);
                if (fi != null) return (T)fi.GetValue(f);
            }
        }
        static void Ok(Form f) { C<Button>(f, "btn_OK").PerformClick(); }
        /// <summary>
        /// The manager's buttons act on the selected list row, so a non-negative index selects that
        /// row first; the default of -1 keeps the current selection.
        /// </summary>
        static void Tool(Form f, string button, int select = -1)
        {
            if (select >= 0) C<ListBox>(f, "lBox_List").SelectedIndex = select;
            C<ToolStripButton>(f, button).PerformClick();
        }
        /// <summary>A table of the configuration database, through the program's own connection.</summary>
        DataTable Config(string sql)
        {
            // Uses the program's own lsql_Config connection, so the query sees exactly the
            // configuration database the program writes; a non-empty error string fails the test.
            var dt = app.F<VELLATRA_SQLITE_NEW>("lsql_Config").GetDataTable(sql, out string error);
            Assert.Equal("", error);
            return dt;
        }
        /// <summary>
        /// Column i of every row as text; a DBNull cell yields "" through ToString.
        /// </summary>
        static List<string> Col(DataTable dt, int i = 0) => dt.Rows.Cast<DataRow>().Select(r => r[i].ToString()).ToList();
        /// <summary>
        /// Tree nodes are keyed by their GUIDMINE, so Find with searchAllChildren locates one at
        /// any depth; indexing [0] throws if none matches.
        /// </summary>
        TreeNode Node(string guid) => app.F<TreeView>("treeView_Mode").Nodes.Find(guid, true)[0];
        /// <summary>
        /// PerformButtonClick presses the split button's main part, not its drop-down.
        /// </summary>
        void Save() { app.F<ToolStripSplitButton>("toolBtn_Save").PerformButtonClick(); }
        void Edit(string guid) { app.Pick(guid); Menu("cMenu_T_Edit"); }
        VELLATRA_Popup Popup() => app.F<VELLATRA_Popup>("lpopup");

        [Fact]
        public void CategoryTree_AddEditSortMoveDelete_NotesStayUnderAllNotes()
        {
            var tree = app.F<TreeView>("treeView_Mode");
            // Each opening of Frm_ModeLevelAdd takes the next name: the two adds take "工作" and
            // "生活", and the later edit, which opens the same dialog type, takes "工作2".
            var names = new Queue<string>(new[] { "工作", "生活", "工作2" });
            On("Frm_ModeLevelAdd", f => { C<TextBox>(f, "tBox_Name").Text = names.Dequeue(); C<TextBox>(f, "tBox_Note").Text = "n"; C<Panel>(f, "panel_Color").BackColor = Color.Red; Ok(f); });
            // AddChild adds under the selected node, so the root is reselected before each of the
            // two adds.
            foreach (int i in new[] { 0, 1 }) { tree.SelectedNode = tree.Nodes[0]; Menu("cmTreeMode_AddChild"); }
            // The root row is left out and AUTO gives the order the sort dialog writes.
            Func<DataTable> modes = () => app.Notebook("SELECT NAME, GUIDPARENT, GUIDMINE, COLOR, NOTE FROM MODE WHERE GUIDPARENT<>'ROOT' ORDER BY AUTO");
            Assert.Equal(new[] { "工作", "生活" }, Col(modes()));
            Assert.Equal(new[] { Root, Root }, Col(modes(), 1));
            string work = Col(modes(), 2)[0], life = Col(modes(), 2)[1];

            tree.SelectedNode = Node(work);
            Menu("cmTreeMode_Edit");
            // The edit keeps GUIDMINE and GUIDPARENT and stores the colour by its name.
            Assert.Equal(new object[] { "工作2", Root, work, "Red", "n" }, modes().Rows[0].ItemArray);
            Assert.Equal(Color.Red, Node(work).ForeColor);

            tree.SelectedNode = tree.Nodes[0];
            // Moving index 1 up swaps the two children, which must change both the stored AUTO
            // order and the tree.
            On("Frm_ModeSort", f => { C<ListBox>(f, "lBox_Names").SelectedIndex = 1; C<Button>(f, "btn_Up").PerformClick(); Ok(f); });
            Menu("cmTreeMode_Sort");
            Assert.Equal(new[] { "生活", "工作2" }, Col(modes()));
            Assert.Equal(new[] { "生活", "工作2" }, tree.Nodes[0].Nodes.Cast<TreeNode>().Select(n => n.Text));

            tree.SelectedNode = Node(life);
            On("Frm_ModeMove", f =>
            {
                // The move dialog embeds a tree control with its own OK button; the target is
                // picked inside that control, not on the dialog.
                var lc = C<Control>(f, "lc_ModeTree");
                var tv = C<TreeView>(lc, "treeView1");
                tv.SelectedNode = tv.Nodes.Find(work, true)[0];
                C<Button>(lc, "btn_OK").PerformClick();
            });
            Menu("cmTreeMode_Move");
            // DataTable.Select filters the loaded rows, so this checks the stored parent of "生活"
            // is now "工作2".
            Assert.Equal(work, modes().Select("GUIDMINE='" + life + "'")[0]["GUIDPARENT"]);
            Assert.Same(Node(work), Node(life).Parent);

            tree.SelectedNode = Node(life);
            // With the category selected, NewNote files the note under it, as the next check
            // shows.
            string note = app.NewNote("在生活下", "1");
            Assert.Equal(life, app.Notebook("SELECT MODE FROM MAIN").Rows[0][0]);
            tree.SelectedNode = Node(life);
            Menu("cmTreeMode_Del");
            Assert.Equal(new[] { "工作2" }, Col(modes()));
            // After the delete, the note's MODE column holds the deleted category's name rather
            // than its GUID, and the note is still listed under the root.
            Assert.Equal("生活", app.Notebook("SELECT MODE FROM MAIN").Rows[0][0]);
            tree.SelectedNode = tree.Nodes[0];
            Assert.Equal(new[] { note }, app.Titles.L_AllItems.Select(i => i.Guid));
        }

        [Fact]
        public void CategoryTree_IsBuiltFromGuidParent_ChildrenInTheirColour()
        {
            // The rows are inserted out of AUTO order and the grandchild comes before its parent,
            // so the tree must be ordered by AUTO and linked by GUIDPARENT rather than by
            // insertion order.
            app.Exec("INSERT INTO MODE (GUID, AUTO, GUIDPARENT, GUIDMINE, NAME, COLOR, NOTE) VALUES " +
                "('1', 3, 'b', 'b1', '孙', 'Blue', 'x'), ('2', 2, '" + Root + "', 'b', '乙', '', ''), ('3', 1, '" + Root + "', 'a', '甲', 'Red', '')");
            // pLoadMode returns an error string; "" means the categories loaded.
            Assert.Equal("", app.Call("pLoadMode"));
            app.Call("pLoadModeTree");
            var root = app.F<TreeView>("treeView_Mode").Nodes.Cast<TreeNode>().Single();
            Assert.Equal(Root, root.Name);
            Assert.Equal(new[] { "甲", "乙" }, root.Nodes.Cast<TreeNode>().Select(n => n.Text));
            Assert.Equal(Color.Red, root.Nodes[0].ForeColor);
            // An empty COLOR gives black, and the grandchild's NOTE becomes its tooltip.
            Assert.Equal(Color.Black, root.Nodes[1].ForeColor);
            Assert.Equal("孙", root.Nodes[1].Nodes.Cast<TreeNode>().Single().Text);
            Assert.Equal("x", root.Nodes[1].Nodes[0].ToolTipText);
            Assert.Equal(Color.Blue, root.Nodes[1].Nodes[0].ForeColor);
        }

        [Fact]
        public void CategoryPicker_SetsTheEditedNotesCategory_AndGivesTheKeyboardBack()
        {
            app.Exec("INSERT INTO MODE (GUID, AUTO, GUIDPARENT, GUIDMINE, NAME, COLOR, NOTE) VALUES ('1', 1, '" + Root + "', 'c1', '工作', '', '')");
            app.Call("pLoadMode");
            app.Call("pLoadModeTree");
            string guid = app.NewNote("t", "b");
            Edit(guid);
            // Clicking the category label opens the picker popup rather than a modal dialog, so no
            // answer is registered.
            app.F<ToolStripLabel>("ttbox_Mode").PerformClick();
            var popup = Popup();
            Assert.True(popup.Visible);
            // The popup must be sized to its hosted control.
            Assert.Equal(popup.L_Control.Size, popup.Size);
            var tv = C<TreeView>(popup.L_Control, "treeView1");
            tv.SelectedNode = tv.Nodes.Find("c1", true)[0];
            C<Button>(popup.L_Control, "btn_OK").PerformClick();
            // DoEvents runs the posted close before the popup's disposal is checked.
            Application.DoEvents();
            Assert.True(popup.IsDisposed);
            // Mono sends every key to the keyboard owner: a closed popup must not stay it
            Assert.Null(typeof(Application).GetProperty("KeyboardCapture", BindingFlags.NonPublic | BindingFlags.Static)?.GetValue(null));
            Assert.Equal("工作", app.F<ToolStripLabel>("ttbox_Mode").Text);
            Save();
            // The label shows the category name, while the saved note stores its GUIDMINE.
            Assert.Equal("c1", app.Notebook("SELECT MODE FROM MAIN").Rows[0][0]);
        }

        [Fact]
        public void LabelAndSummaryPopups_AreSavedWithTheNote()
        {
            string guid = app.NewNote("t", "b");
            Edit(guid);
            // The label popup and the summary popup share one pattern: open with the toolbar
            // button, fill the box, press the hosted OK.
            foreach (var (button, box, text) in new[] { ("tbtn_Label", "tBox_Label", "l1"), ("tbtn_Summary", "tBox_Summary", "摘要一") })
            {
                app.F<ToolStripButton>(button).PerformClick();
                var popup = Popup();
                C<TextBox>(popup.L_Control, box).Text = text;
                C<Button>(popup.L_Control, "btn_OK").PerformClick();
                Application.DoEvents();
                Assert.True(popup.IsDisposed);
            }
            Save();
            Assert.Equal(new object[] { "l1", "摘要一" }, app.Notebook("SELECT LABEL, SUMMARY FROM MAIN").Rows[0].ItemArray);
            // Saving also adds the new label to the program's in-memory label list.
            Assert.Contains("l1", app.F<List<string>>("lsLabel"));
        }

        [Fact]
        public void LevelManager_AddMoveEditDelete_ALevelForANote_AndItsColourInTheList()
        {
            var names = new Queue<string>(new[] { "高", "低", "很高" });
            // Two adds and then one edit take "高", "低" and "很高" in turn.
            On("Frm_ModeLevelAdd", f => { C<TextBox>(f, "tBox_Name").Text = names.Dequeue(); C<Panel>(f, "panel_Color").BackColor = Color.Red; Ok(f); });
            On("Frm_Mgr", f =>
            {
                // Trace: add 高, add 低, move index 1 (低) up giving 低,高, edit index 1 (高) into 很高,
                // delete index 0 (低); one level, 很高, remains.
                Tool(f, "tBtn_Add");
                Tool(f, "tBtn_Add");
                Tool(f, "tBtn_Up", 1);
                Assert.Equal(new[] { "低", "高" }, C<ListBox>(f, "lBox_List").Items.Cast<string>());
                Tool(f, "tBtn_Edit", 1);
                Tool(f, "tBtn_Del", 0);
                f.Close();
            });
            Menu("设置级别ToolStripMenuItem");
            // The level's colour is kept in its NOTE column by name.
            Assert.Equal(new object[] { "很高", "Red" }, app.Notebook("SELECT NAME, NOTE FROM LEVEL").Rows.Cast<DataRow>().Single().ItemArray);
            Assert.Equal(new[] { "很高" }, app.F<ToolStripComboBox>("cBox_Level").Items.Cast<string>());

            string guid = app.NewNote("t", "b", b => app.F<ToolStripComboBox>("cBox_Level").Text = "很高");
            Assert.Equal("很高", app.Notebook("SELECT LEVEL FROM MAIN").Rows[0][0]);
            // The list shows no level colour until a colour position is chosen.
            Assert.Equal("", app.Titles.L_AllItems.Single().Color_Left1);
            On("Frm_ModeLevelSetting", f => { C<RadioButton>(f, "rBtn_Level_Left").Checked = true; Ok(f); });
            Menu("类别级别颜色位置设置ToolStripMenuItem");
            Assert.Equal("Red", app.Titles.L_AllItems.Single().Color_Left1);
            // Sorted by LKEY descending, so ModeLocation comes first with "0", then LevelLocation
            // with "1".
            Assert.Equal(new[] { "0", "1" }, Col(Config("SELECT LVALUE FROM STYLE WHERE LKEY IN ('ModeLocation', 'LevelLocation') ORDER BY LKEY DESC")));
        }

        [Fact]
        public void FontTemplates_EditTheirFontAndColours_AndRestoreDefaults()
        {
            On("Frm_ColorMgr", f =>
            {
                // dynamic reaches the dialog's public properties without a compile-time reference
                // to its type, which lives in the loaded exe.
                var d = (dynamic)f;
                // The third template, opened for editing, starts with a red foreground.
                Assert.Equal(Color.Red, d.L_ForeColor);
                d.L_ForeColor = Color.Blue;
                d.L_Font = new Font("微软雅黑", 20);
                C<TextBox>(f, "tBox_Name").Text = "强调2";
                Ok(f);
            });
            On("Frm_Mgr", f =>
            {
                Tool(f, "tBtn_Edit", 2);
                // LID is cast so ids order numerically rather than as text.
                var row = Config("SELECT NAME, FORECOLOR, FONT FROM FONTTEMPLATE ORDER BY CAST(LID AS INTEGER)").Rows[2].ItemArray;
                Assert.Equal("强调2", row[0]);
                Assert.Equal("Blue", row[1]);
                // The font is stored as a FontConverter invariant string, so parsing it back
                // checks the size.
                Assert.Equal(20, ((Font)new FontConverter().ConvertFromInvariantString((string)row[2])).Size);
                Tool(f, "tBtn_Default");
                f.Close();
            });
            Menu("字体模板设置ToolStripMenuItem");
            // After tBtn_Default the three default templates are back, in the table and in the
            // main form's style box alike.
            Assert.Equal(new[] { "正文", "标题1", "强调1" }, Col(Config("SELECT NAME FROM FONTTEMPLATE ORDER BY CAST(LID AS INTEGER)")));
            Assert.Equal(new[] { "正文", "标题1", "强调1" }, app.F<ComboBox>("cbBox_TextStyle").Items.Cast<string>());
        }

        [Fact]
        public void FontTemplateDropDown_HoldsEveryTemplate_TheOneJustAddedToo()
        {
            // A 20-point template is added so that the list has an item taller than the others.
            On("Frm_ColorMgr", f => { ((dynamic)f).L_Font = new Font("微软雅黑", 20); C<TextBox>(f, "tBox_Name").Text = "大"; Ok(f); });
            On("Frm_Mgr", f => { Tool(f, "tBtn_Add"); f.Close(); });
            Menu("字体模板设置ToolStripMenuItem");
            app.F<ToolStripButton>("toolBtn_Add").PerformClick();
            app.F<ToolStripComboBox>("tcbox_Editor").SelectedIndex = 1;     // answered Yes: rich text
            var styles = app.F<ComboBox>("cbBox_TextStyle");
            styles.DroppedDown = true;
            var list = C<Control>(styles, "listbox_ctrl");                   // Mono's drop-down list
            // The drop-down's client height must be at least the sum of every item's height, so no
            // template is cut off; GetItemHeight is passed as the per-index selector.
            Assert.True(list.ClientSize.Height >= Enumerable.Range(0, styles.Items.Count).Sum(styles.GetItemHeight));
            styles.DroppedDown = false;
        }

        [Fact]
        public void FontAndHighlightColours_AddDeleteAndRestoreDefaults()
        {
            On("Frm_ColorMgr", f => { ((dynamic)f).L_ForeColor = Color.Blue; C<TextBox>(f, "tBox_Name").Text = "蓝"; Ok(f); });
            On("Frm_Mgr", f => { Tool(f, "tBtn_Add"); f.Close(); });
            Menu("字体颜色设置ToolStripMenuItem");
            Assert.Equal("Blue", Config("SELECT COLOR FROM FONTCOLORLIST WHERE NAME='蓝'").Rows[0][0]);
            // A new font colour is appended at the end of the colour box.
            Assert.Equal("蓝", app.F<ComboBox>("cbBox_TextColor").Items.Cast<string>().Last());

            // This answer replaces the earlier one for Frm_Mgr, since the highlight manager opens
            // the same dialog type.
            On("Frm_Mgr", f =>
            {
                Tool(f, "tBtn_Del", 0);
                // Deleting one entry leaves five, so the list started with six; tBtn_Default
                // brings back six, among them 无颜色 stored as White.
                Assert.Equal(5, C<ListBox>(f, "lBox_List").Items.Count);
                Tool(f, "tBtn_Default");
                f.Close();
            });
            Menu("高亮颜色设置ToolStripMenuItem");
            Assert.Equal(6, app.F<ComboBox>("cbBox_TextBackcolor").Items.Count);
            Assert.Equal("White", Config("SELECT COLOR FROM FONTBACKCOLORLIST WHERE NAME='无颜色'").Rows[0][0]);
        }

        [Fact]
        public void IndentValues_AreSavedForTheIndentButtons()
        {
            On("Frm_InOutDentSetting", f => { C<NumericUpDown>(f, "nud_Indent").Value = 20; C<NumericUpDown>(f, "nud_Outdent").Value = 5; Ok(f); });
            Menu("缩进值设置ToolStripMenuItem");
            // Both values are kept in one STYLE row as "indent|outdent".
            Assert.Equal("20|5", Config("SELECT LVALUE FROM STYLE WHERE LKEY='InOutDent'").Rows[0][0]);
            // the values the indent buttons use (Mono's RichTextBox itself keeps no paragraph indent)
            Assert.Equal(new[] { 20, 5 }, new[] { app.F<int>("iIndent"), app.F<int>("iOutdent") });
        }

        [Fact]
        public void RefreshSystemFonts_RefillsTheFontBox()
        {
            // The box is emptied first, so only the menu can refill it; the check expects DejaVu
            // Sans to be installed on the machine.
            app.F<ComboBox>("cbBox_Font").Items.Clear();
            Menu("刷新系统字体列表ToolStripMenuItem");
            Assert.Contains("DejaVu Sans", app.F<ComboBox>("cbBox_Font").Items.Cast<string>());
        }

        [Fact]
        public void TemplateManager_AddMoveEditDelete_AndInsertAtTheCursor()
        {
            // The first body is used by the add, the second by the edit; [ENTER], [CURSOR] and
            // [TAB] are markers the insert expands.
            var bodies = new Queue<(string, string)>(new[] { ("签名", "Hi[ENTER][CURSOR]!"), ("签名", "Hi[ENTER][CURSOR]!![TAB]") });
            On("Frm_Template", f =>
            {
                var (name, body) = bodies.Dequeue();
                C<TextBox>(f, "tBox_Title").Text = name;
                C<TextBox>(f, "tBox_Body").Text = body;
                Ok(f);
            });
            On("Frm_Mgr", f =>
            {
                var list = C<ListBox>(f, "lBox_List");
                // Trace: the added template lands at index 10, moves up to 9 and is edited there;
                // deleting index 0 leaves ten entries with it at 8, and the removed first entry is
                // 日期, as the last check confirms.
                Tool(f, "tBtn_Add");
                Tool(f, "tBtn_Up", 10);
                Tool(f, "tBtn_Edit", 9);
                list.SelectedIndex = 9;
                // Selecting a row shows its raw body, markers included, in the dialog's viewer.
                Assert.Equal("Hi[ENTER][CURSOR]!![TAB]", ((dynamic)f).L_cViewer.Text);
                Tool(f, "tBtn_Del", 0);
                f.Close();
            });
            Menu("设置模板ToolStripMenuItem");
            var names = app.F<ToolStripComboBox>("tCbox_Template").Items.Cast<string>().ToList();
            Assert.Equal(10, names.Count);
            Assert.Equal("签名", names[8]);
            Assert.DoesNotContain("日期", names);

            app.F<ToolStripButton>("toolBtn_Add").PerformClick();
            app.Body.Text = "ab";
            app.Body.Select(1, 0);
            app.F<ToolStripComboBox>("tCbox_Template").SelectedIndex = 8;
            app.F<ToolStripButton>("tBtn_Insert").PerformClick();
            // From "ab" with the caret at 1, the template inserts "Hi\n!!\t" with [ENTER] as
            // newline and [TAB] as tab, giving "aHi\n!!\tb"; [CURSOR] leaves no text but puts the
            // caret after "aHi\n", at 4.
            Assert.Equal("aHi\n!!\tb", app.Body.Text);
            Assert.Equal(4, app.Body.SelectionStart);
        }

        [Fact]
        public void LauncherManager_AddsAndEditsLinks()
        {
            var texts = new Queue<string[]>(new[] { new[] { "网页", "w", "http://localhost/" }, new[] { "网页2", "w2", "/tmp" } });
            On("Frm_LinkedMgr", f =>
            {
                var t = texts.Dequeue();
                C<TextBox>(f, "tBox_Name").Text = t[0];
                C<TextBox>(f, "tBox_Short").Text = t[1];
                C<TextBox>(f, "tBox_Path").Text = t[2];
                Ok(f);
            });
            // Add creates the link, then editing row 0 overwrites it with the second texts.
            On("Frm_Mgr", f => { Tool(f, "tBtn_Add"); Tool(f, "tBtn_Edit", 0); f.Close(); });
            Menu("启动器管理ToolStripMenuItem");
            Assert.Equal(new object[] { "网页2", "w2", "/tmp", "0" }, Config("SELECT NAME, CODE, PATH, NOTE FROM LINK").Rows.Cast<DataRow>().Single().ItemArray);
            // The main form's cached dtLink is refreshed as well, not only the table.
            Assert.Equal("网页2", app.F<DataTable>("dtLink").Rows[0]["NAME"]);
        }

        [Fact]
        public void Filter_IsSavedAndAppliedToTheList_ThenCleared()
        {
            string apple = app.NewNote("apple", "1");
            app.NewNote("banana", "2");
            On("Frm_Filter", f => { C<CheckBox>(f, "checkBox_Title").Checked = true; C<TextBox>(f, "tBox_Title").Text = "app"; Ok(f); });
            Menu("设置过滤器ToolStripMenuItem");
            Assert.Equal(new[] { apple }, app.Titles.L_AllItems.Select(i => i.Guid));
            string saved = (string)app.Notebook("SELECT LVALUE FROM LSECTION WHERE LKEY='Filter'").Rows[0][0];
            // The saved filter has 40 '|' slots; slot 3 holds the title text in Base64.
            Assert.Equal(40, saved.Split('|').Length);
            Assert.Equal("app", L_Func.DecodeBase64(saved.Split('|')[3]));

            Menu("清除过滤器ToolStripMenuItem");
            Assert.Equal(2, app.Titles.L_AllItems.Count);
            // Clearing leaves the Filter row in place with an empty value.
            Assert.Equal("", app.Notebook("SELECT LVALUE FROM LSECTION WHERE LKEY='Filter'").Rows[0][0]);
        }

        /// <summary>A filter string as Frm_Filter writes it: 40 '|' slots, "0" where not set.</summary>
        static string FilterString(params (int slot, string value)[] set)
        {
            // Slots not given stay "0"; a slot given twice keeps the later value.
            var s = Enumerable.Repeat("0", 40).ToArray();
            foreach (var (slot, value) in set) s[slot] = value;
            return string.Join("|", s);
        }

        [Fact]
        public void FilterString_IsParsedIntoTheListQuery()
        {
            string a = app.NewNote("apple", "1"), b = app.NewNote("banana", "2"), c = app.NewNote("cherry", "3");
            // Set-up: a has label red, level 高 and a 2020 creation time; b's label contains a
            // single quote and its TYPE is '1'.
            app.Exec("UPDATE MAIN SET LABEL='red', LEVEL='高', LCREATE='2020-01-02 10:00:00' WHERE GUID='" + a + "'");
            app.Exec("UPDATE MAIN SET LABEL='red it''s', TYPE='1' WHERE GUID='" + b + "'");
            // pParseFilter returns SQL that is run on the notebook; the GUIDs are mapped to a, b
            // and c so expected lists read plainly.
            Func<string, List<string>> run = f => Col(app.Notebook((string)app.Call("pParseFilter", f)), 0).Select(g => g == a ? "a" : g == b ? "b" : g == c ? "c" : g).ToList();
            // title A..Z (slot 1 = 2, slot 0 = 1): all three
            Assert.Equal(new[] { "a", "b", "c" }, run(FilterString((0, "1"), (1, "2"))).Take(3));
            // label contains "red" (quote in the stored text), level not 高, type locked
            Assert.Equal(new[] { "b" }, run(FilterString((6, "1"), (7, L_Func.EncodeBase64("red")), (10, "1"), (11, L_Func.EncodeBase64("高")), (30, "1"))));
            // The searched text itself holds a quote, which must not break the query.
            Assert.Equal(new[] { "b" }, run(FilterString((6, "1"), (7, L_Func.EncodeBase64("it's")))));
            // With slot 28 set, the label match is reversed: only c, whose label lacks "red", is
            // returned.
            Assert.Equal(new[] { "c" }, run(FilterString((6, "1"), (7, L_Func.EncodeBase64("red")), (28, "1"))));
            Assert.Equal(new[] { "b" }, run(FilterString((24, "1"), (25, "1"))));
            // created on a day, and created in the last 30 days
            Assert.Equal(new[] { "a" }, run(FilterString((14, "1"), (15, "0"), (16, "0"), (17, L_Func.EncodeBase64("2020-01-02")))));
            // a was moved back to 2020, so only b and c, created during the test, fall within the
            // last 30 days.
            Assert.Equal(new[] { "b", "c" }, run(FilterString((1, "2"), (0, "1"), (14, "1"), (34, "1"), (35, "0"), (36, "30"))));
        }

        [Fact]
        public void LockedNote_OpensOnlyWithItsPassword_ChecksItBeforeEditing_CaptchaAfterTenMisses()
        {
            // The same text goes into the password and its confirmation; the hint is shown while
            // the note is locked.
            On("Frm_Psw", f => { C<TextBox>(f, "tBox_Psw").Text = C<TextBox>(f, "tBox_Psw2").Text = "k1"; C<TextBox>(f, "tBox_PswNote").Text = "提示"; Ok(f); });
            string guid = app.NewNote("secret", "body", b => Menu("加密笔记ToolStripMenuItem"));
            // TYPE '1' marks the note locked; PSW is EncryptMD5 of the password followed by a
            // fixed suffix.
            Assert.Equal(new object[] { "1", VELLATRA_PSW.EncryptMD5("k1LesX2"), "提示" }, app.Notebook("SELECT TYPE, PSW, PSWNOTE FROM MAIN").Rows[0].ItemArray);

            var title = app.F<TextBox>("tBox_Title");
            // A password is entered by typing it into the title box and calling its KeyPress
            // handler with Enter.
            Action<string> enter = pw => { title.Text = pw; app.Call("tBox_Title_KeyPress", title, new KeyPressEventArgs('\r')); };
            app.Pick(guid);
            Assert.DoesNotContain("body", app.Body.Text);
            Assert.Contains("提示", app.Body.Text);
            enter("k2");
            Assert.DoesNotContain("body", app.Body.Text);
            enter("k1");
            Assert.Equal("body", app.Body.Text);

            // Editing a locked note asks for its password again, and only then enables Save.
            On("Frm_PswCheck", f => { C<TextBox>(f, "tBox_Psw").Text = "k1"; Ok(f); });
            Menu("cMenu_T_Edit");
            Assert.True(app.F<ToolStripSplitButton>("toolBtn_Save").Enabled);
            Assert.Equal("body", app.Body.Text);
            Save();

            int captchas = 0;
            On("FENDEDOR.VELLATRA_YZM", f => { captchas++; f.DialogResult = DialogResult.Cancel; });
            app.Pick(guid);
            // Ten wrong entries show no captcha; the next entry shows it even though its password
            // is right, and cancelling it keeps the body hidden.
            for (int i = 0; i < 10; i++) enter("x");
            Assert.Equal(0, captchas);
            enter("k1");
            Assert.Equal(1, captchas);
            Assert.DoesNotContain("body", app.Body.Text);
            // This answer replaces the cancelling one and copies the form's own code into its box,
            // so the following entry opens the note.
            On("FENDEDOR.VELLATRA_YZM", f => { C<TextBox>(f, "tBox_Code").Text = ((VELLATRA_YZM)f).L_Code; f.DialogResult = DialogResult.OK; });
            enter("k1");
            Assert.Equal("body", app.Body.Text);
        }

        [Fact]
        public void AdvancedCode_AfterTheNotebookPassword_ForcesTheDeleteOfALockedNote()
        {
            string guid = app.NewNote("secret", "body");
            // PSW is set to a value no entered password will match, so only the advanced delete
            // can remove the note; the refresh reloads the list.
            app.Exec("UPDATE MAIN SET TYPE='1', PSW='unknown'");
            app.F<ToolStripButton>("toolBtn_Refresh").PerformClick();
            // Setting the advanced code first asks for the notebook password, the one the start-up
            // answers use.
            On("Frm_PswCheck", f => { C<TextBox>(f, "tBox_Psw").Text = "pw1"; Ok(f); });
            On("Frm_Advanced", f => { C<TextBox>(f, "tBox_Psw").Text = C<TextBox>(f, "tBox_Psw2").Text = "c0de"; Ok(f); });
            Menu("tMenu_Start_Set_Other_Advanced");
            Assert.Equal("c0de", app.F<string>("sAdvancedCode"));

            app.Pick(guid);
            // The menu is never shown, so its Opening handler is called directly; it decides
            // whether the advanced delete is available.
            app.Call("cMenu_T_Opening", app.F<ContextMenuStrip>("cMenu_T"), new CancelEventArgs());
            Assert.True(app.F<ToolStripMenuItem>("cMenu_T_Advanced_Delete").Available);
            On("Frm_AdvancedCode", f => { C<TextBox>(f, "tBox_Code").Text = "c0de"; Ok(f); });
            Menu("cMenu_T_Advanced_Delete");
            Assert.Equal(0, app.Notebook("SELECT * FROM MAIN").Rows.Count);
            Assert.Empty(app.Titles.L_AllItems);
        }

        [Fact]
        public void BulkManager_ChangesTheLevelOfTheCheckedNotes()
        {
            app.Exec("INSERT INTO LEVEL (GUID, AUTO, NAME, NOTE) VALUES ('l', 1, '高', 'Red')");
            string a = app.NewNote("a", "1"), b = app.NewNote("b", "2");
            On("Frm_NoteMgr", f =>
            {
                // The note is found by the GUID in its item's Tag and checked, so the level change
                // applies to it alone.
                C<ListView>(f, "lv_Notes").Items.Cast<ListViewItem>().Single(i => (string)i.Tag == a).Checked = true;
                C<ComboBox>(f, "cBox_Level").SelectedIndex = 0;
                C<Button>(f, "btn_Level").PerformClick();
                f.Close();
            });
            Menu("批量管理ToolStripMenuItem");
            // Ordered by title, so a gets 高 and b keeps "".
            Assert.Equal(new[] { "高", "" }, Col(app.Notebook("SELECT LEVEL FROM MAIN WHERE GUID IN ('" + a + "','" + b + "') ORDER BY TITLE")));
        }

        [Fact]
        public void EditHistory_ShowsComparesExportsDeletesAndClearsVersions()
        {
            string guid = app.NewNote("h", "v1");
            // Each edit-and-save adds one EDIT row, giving three versions.
            foreach (string v in new[] { "v2", "v3" }) { Edit(guid); app.Body.Text = v; Save(); }
            // substr takes the version digit, so v1, v2 and v3 get seconds 1, 2 and 3 and the
            // newest-first list is v3, v2, v1.
            app.Exec("UPDATE EDIT SET EDIT='2020-01-01 00:00:0' || substr(BODY, 2, 1)");   // listed newest first, saved in one second
            string dir = app.root.P("out");
            Directory.CreateDirectory(dir);
            // Message boxes, such as the export's, are answered with OK.
            On("System.Windows.Forms.MessageBox+MessageBoxForm", f => f.DialogResult = DialogResult.OK);
            On("Frm_EditHistory", f =>
            {
                var list = C<ListBox>(f, "listBox1");
                Assert.Equal(3, list.Items.Count);
                list.SelectedIndex = 2;
                Assert.Equal("v1", C<RichTextBox>(f, "tBox_Body").Text);
                // The compare window is not modal, so it is found among the open forms and driven
                // directly; btn_1 takes the selected version (v1), btn_2 the newly selected one
                // (v3).
                C<ToolStripButton>(f, "tBtn_Diff").PerformClick();
                dynamic diff = Application.OpenForms.Cast<Form>().Single(o => o.GetType().Name == "Frm_Diff");
                C<Button>(diff, "btn_1").PerformClick();
                list.SelectedIndex = 0;
                C<Button>(diff, "btn_2").PerformClick();
                Assert.Equal("v1", diff.L_Body1);
                Assert.Equal("v3", diff.L_Body2);
                diff.Close();
                C<FolderBrowserDialog>(f, "folderBrowserDialog1").SelectedPath = dir;
                // The folder dialog is answered by pressing its OK button, searched among its
                // controls and their direct children.
                On("System.Windows.Forms.CommonDialog+DialogForm", d => d.Controls.Cast<Control>().SelectMany(x => new[] { x }.Concat(x.Controls.Cast<Control>())).OfType<Button>().First(x => x.Text == "OK").PerformClick());
                C<ToolStripButton>(f, "tBtn_Output").PerformClick();
                // The export writes the selected version, v3, as the single file in the folder.
                Assert.EndsWith("v3", File.ReadAllText(Directory.GetFiles(dir).Single()));
                list.SelectedIndex = 1;
                C<ToolStripButton>(f, "tBtn_Delete").PerformClick();
                Assert.Equal(2, list.Items.Count);
                C<ToolStripButton>(f, "tBtn_Clear").PerformClick();
                Assert.Equal(0, list.Items.Count);
                f.Close();
            });
            app.Pick(guid);
            Menu("cMenu_T_His");
            // Clearing in the dialog removes every history row for the note.
            Assert.Equal(0, app.Notebook("SELECT * FROM EDIT").Rows.Count);
        }

        [Fact]
        public void TextCompare_TakesTheBodyForEachSide()
        {
            Menu("文本对比ToolStripMenuItem");
            // The compare window opens without blocking, so the main body can be changed between
            // the two takes.
            dynamic diff = Application.OpenForms.Cast<Form>().Single(o => o.GetType().Name == "Frm_Diff");
            app.F<ToolStripButton>("toolBtn_Add").PerformClick();
            app.Body.Text = "abc";
            C<Button>(diff, "btn_1").PerformClick();
            app.Body.Text = "abd";
            C<Button>(diff, "btn_2").PerformClick();
            Assert.Equal("abc", diff.L_Body1);
            Assert.Equal("abd", diff.L_Body2);
            diff.Close();
        }

        [Fact]
        public void SwitchNotebook_OpensTheOtherNotebook()
        {
            string first = app.F<string>("sUserSqlite");
            app.NewNote("in the first", "1");
            // The picker is answered by the start-up answers; afterwards a second notebook exists
            // and the list starts empty.
            Menu("切换ToolStripMenuItem");
            Assert.NotEqual(first, app.F<string>("sUserSqlite"));
            Assert.True(File.Exists(app.F<string>("sUserSqlite")));
            Assert.Empty(app.Titles.L_AllItems);
            Assert.Equal(2, Config("SELECT * FROM USER").Rows.Count);
        }

        [Fact]
        public void ClearCache_EmptiesTheTempFolder()
        {
            File.WriteAllText(app.root.P("TEMP", "old.txt"), "x");
            Menu("清除缓存ToolStripMenuItem");
            Assert.False(File.Exists(app.root.P("TEMP", "old.txt")));
            // The cache clear empties TEMP but leaves its RICH subfolder.
            Assert.True(Directory.Exists(app.root.P("TEMP", "RICH")));
        }

        [Fact]
        public void Window_StaysOnTop_TakesTheOpacityFromItsPopup_HidesToTheTrayAndBack_Exits()
        {
            var main = app.main;
            app.F<ToolStripButton>("tBtn_Pushpin").PerformClick();
            Assert.True(main.TopMost);
            app.F<ToolStripButton>("tBtn_Pushpin").PerformClick();
            Assert.False(main.TopMost);

            app.F<ToolStripButton>("tBtn_Opacity").PerformClick();
            var popup = Popup();
            var bar = C<VELLATRA_TrackBar>(popup.L_Control, "vellaTra_TrackBar1");
            Assert.Equal(popup.L_Control.Size, popup.Size);
            // Pressing and releasing at half the bar's width sets a middle opacity, expected
            // between 0.4 and 0.7, which the main window copies to two decimals.
            Raise(bar, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, bar.Width / 2, 5, 0));
            Raise(bar, "OnMouseUp", new MouseEventArgs(MouseButtons.Left, 1, bar.Width / 2, 5, 0));
            Raise(C<PictureBox>(popup.L_Control, "pBox_OK"), "OnClick", EventArgs.Empty);
            Assert.InRange(main.Opacity, 0.4, 0.7);
            Assert.Equal(popup.Opacity, main.Opacity, 2);

            // Load runs once: it would empty TEMP again
            File.WriteAllText(app.root.P("TEMP", "mark.txt"), "x");
            var click = new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0);
            // The first tray click hides the window and the second shows it again; DoEvents lets
            // the showing finish.
            app.Call("notifyIcon1_MouseClick", null, click);
            Assert.False(main.Visible);
            app.Call("notifyIcon1_MouseClick", null, click);
            Application.DoEvents();
            Assert.True(main.Visible);
            Assert.True(File.Exists(app.root.P("TEMP", "mark.txt")));

            // Exit hides both the window and the tray icon.
            Menu("退出ToolStripMenuItem");
            Assert.False(main.Visible);
            Assert.False(app.F<NotifyIcon>("notifyIcon1").Visible);
        }
    }
}
