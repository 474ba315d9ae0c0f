/*
 * Runs the notes program's body menu, toolbar, auto-save, layout, tray and keyboard shortcuts
 * through Frm_Main. Each test gets a fresh ElvotroTests started from the shared TempProgram
 * fixture, and Dispose closes it. Click performs a named menu or toolbar item, and Key raises
 * OnKeyDown on the main form. Draft starts a new note, so the body is in edit mode. Modal dialogs
 * are answered by handlers the tests put in app.answers.On under a form's type name, and the texts
 * of message boxes are read back from app.answers.Boxes. Two tests send real key presses and focus
 * changes through xdotool on the X display.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using FENDEDOR;
using VellaRio.INI;
using Xunit;
using static Suite.Tests.FendedorTests;

namespace Suite.Tests
{
    /// <summary>
    /// The notes program's body menu, toolbar buttons, auto-save, layout, tray and shortcuts, each run through
    /// Frm_Main as ElvotroTests starts it.
    /// </summary>
    public class ElvotroMenuTests : IClassFixture<ElvotroTests.TempProgram>, IDisposable
    {
        readonly ElvotroTests app;
        public ElvotroMenuTests(ElvotroTests.TempProgram program) { app = new ElvotroTests(program); }
        public void Dispose() { app.Dispose(); }

        /// <summary>
        /// Type name of the form a common dialog shows; handlers under this key answer both the
        /// file and folder dialogs.
        /// </summary>
        const string CommonDialog = "System.Windows.Forms.CommonDialog+DialogForm";
        Form Main => app.main;
        VELLATRA_RichTextBox Body => app.Body;
        /// <summary>
        /// Edit mode is read from the save button, which is enabled only while a note is being
        /// edited.
        /// </summary>
        bool Editing => app.F<ToolStripSplitButton>("toolBtn_Save").Enabled;
        void Click(string item) { app.F<ToolStripItem>(item).PerformClick(); }
        void Key(Keys keys) { Raise(Main, "OnKeyDown", new KeyEventArgs(keys)); }
        /// <summary>A new note in edit mode with this body, the given range selected.</summary>
        void Draft(string body, int start = 0, int length = 0)
        {
            Click("toolBtn_Add");
            Body.Text = body;
            Body.Select(start, length);
        }

        [Fact]
        public void BodyEditItems_CutCopyPasteSelectAllUndo()
        {
            Draft("abc def");
            // The helpers do not depend on one another's state, so each step sees the body as the
            // previous step left it.
            Click("全选ToolStripMenuItem");
            Assert.Equal("abc def", Body.SelectedText);
            // "abc " (four characters) is cut, leaving "def". Pasting at the end gives "defabc ".
            // Undo then reverts only the paste, back to "def".
            Body.Select(0, 4);
            Click("剪切ToolStripMenuItem");
            Assert.Equal("def", Body.Text);
            Body.Select(3, 0);
            Click("粘贴ToolStripMenuItem");
            Assert.Equal("defabc ", Body.Text);
            Body.Select(0, 3);
            Click("复制ToolStripMenuItem");
            Assert.Equal("def", Clipboard.GetText());
            Click("撤消ToolStripMenuItem");
            Assert.Equal("def", Body.Text);
        }

        [Fact]
        public void FindAndReplace_FindNextAndReplaceAllInTheBody()
        {
            // "two" is selected before the find window opens, so the window starts with the
            // selection as its search text.
            Draft("one two one", 4, 3);
            Click("正文替换ToolStripMenuItem");
            // The find window is the last open form owned by the main window.
            Form f = Application.OpenForms.Cast<Form>().Last(x => x.Owner == Main);
            var boxes = f.Controls[0].Controls.OfType<TextBox>().ToList();
            Func<string, Button> btn = t => f.Controls[0].Controls.OfType<Button>().Single(b => b.Text == t);
            Assert.Equal("two", boxes[0].Text);
            boxes[0].Text = "one";
            btn("查找下一个").PerformClick();
            // The search starts after the selection, so the next "one" is the one at 8, and the
            // label counts both matches.
            Assert.Equal(new[] { 8, 3 }, new[] { Body.SelectionStart, Body.SelectionLength });
            Assert.Equal("共 2 处", f.Controls[0].Controls.OfType<Label>().Single(l => l.Text != "").Text);
            boxes[1].Text = "1";
            // Replace changes the match that is selected now, at 8, and leaves the first "one"
            // alone.
            btn("替换").PerformClick();
            Assert.Equal("one two 1", Body.Text);
            Body.Text = "one two one";
            btn("全部替换").PerformClick();
            Assert.Equal("1 two 1", Body.Text);
            f.Close();
        }

        [Fact]
        public void SelectedCount_ShowsTheSelectionsCharacters()
        {
            Draft("Hello, 世界 123。", 0, 5);
            Click("选中字数统计ToolStripMenuItem");
            // "Hello" is the whole selection: five English letters and nothing else are counted.
            Assert.Contains("选中字数统计：总字符数：5\r\n中文：0\r\n英文：5\r\n数字：0\r\n中文标点：0\r\n英文标点：0", app.answers.Boxes);
        }

        [Fact]
        public void ImportTxt_AndInsertFileAndFolderPaths_GoInAtTheCaret()
        {
            string txt = app.root.P("a.txt");
            // The file is written with a BOM, and the import must not put that mark into the body.
            File.WriteAllText(txt, "第一行\r\n第二行", new UTF8Encoding(true));
            var open = app.F<OpenFileDialog>("openFileDialog1");
            var folder = app.F<FolderBrowserDialog>("folderBrowserDialog1");
            Func<Type, string, object, object> of = (t, name, o) => t.GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(o);
            app.answers.On[CommonDialog] = f =>
            {
                // The open-file dialog is told apart by its form: the file's path goes in and Open
                // is pressed. Any other dialog is the folder browser, whose OK is pressed.
                if (f == of(typeof(CommonDialog), "form", open))
                {
                    ((ComboBox)of(typeof(FileDialog), "fileNameComboBox", open)).Text = txt;
                    ((Button)of(typeof(FileDialog), "openSaveButton", open)).PerformClick();
                }
                else Field<Button>(folder, "okButton").PerformClick();
            };
            // Mono keeps a dialog's last result on its form, which the answers take as already answered
            Action<string> choose = item => { ((Form)of(typeof(CommonDialog), "form", open)).DialogResult = DialogResult.None; Click(item); };
            // The caret sits between the brackets, so the import lands there, with the file's CRLF
            // breaks turned into '\n'.
            Draft("[]", 1);
            choose("将TXT文件导入正文ToolStripMenuItem");
            Assert.Equal("[第一行\n第二行]", Body.Text);
            Body.Text = "";
            choose("文件ToolStripMenuItem");
            Assert.Equal(txt, Body.Text);
            Body.Text = "";
            // The folder browser's OK takes the path set here.
            folder.SelectedPath = app.root.Dir;
            Click("文件夹ToolStripMenuItem");
            Assert.Equal(app.root.Dir, Body.Text);
        }

        [Fact]
        public void ConversionItems_ReplaceTheSelection_OnlyWhileEditing()
        {
            // No Draft has started, so the note is not in edit mode and the conversion must leave
            // the text unchanged.
            Body.Text = "abc";
            Body.SelectAll();
            Click("小写大写ToolStripMenuItem");
            Assert.Equal("abc", Body.Text);
            var cases = new[]
            {
                ("小写大写ToolStripMenuItem", "ab1", "AB1"),
                ("大写小写ToolStripMenuItem", "AbC", "abc"),
                ("大写小写ToolStripMenuItem1", "AbC", "aBc"),
                ("阿拉伯数字中文小写数字ToolStripMenuItem", "第105页", "第一百零五页"),
                ("中文小写数字阿拉伯数字ToolStripMenuItem", "第一百零五页", "第105页"),
                ("阿拉伯数字中文大写数字ToolStripMenuItem", "105", "壹佰零伍"),
                ("中文大写数字阿拉伯数字ToolStripMenuItem", "壹佰零伍", "105"),
                ("中文小写数字中文大写数字ToolStripMenuItem", "一百零五", "壹佰零伍"),
                ("生成中文大写金额ToolStripMenuItem", "1409.50", "壹仟肆佰零玖元伍角"),
                ("生成中文大写票据日期ToolStripMenuItem", "2020-10-20", "贰零贰零年零壹拾月零贰拾日"),
            };
            foreach (var (item, from, to) in cases)
            {
                // The brackets show that only the selection, and nothing beside it, is replaced.
                Draft("<" + from + ">", 1, from.Length);
                Click(item);
                Assert.Equal("<" + to + ">", Body.Text);
                // The converted text stays selected after the replacement.
                Assert.Equal(to, Body.SelectedText);
            }
            Draft("<abc>", 1, 3);
            // A selection that is not an amount is left unchanged.
            Click("生成中文大写金额ToolStripMenuItem");
            Assert.Equal("<abc>", Body.Text);
        }

        [Fact]
        public void ZoomPresets_SetTheButtonAndTheBody_TheButtonGoesBackTo100()
        {
            Draft("x");
            Click("tMenu_Zoom_150");
            Assert.Equal("150%", app.F<ToolStripSplitButton>("tBtn_Zoom").Text);
            Assert.Equal(1.5f, Body.ZoomFactor, 2);
            // A press on the button itself, not on its menu, resets the zoom to 100%.
            app.F<ToolStripSplitButton>("tBtn_Zoom").PerformButtonClick();
            Assert.Equal("100%", app.F<ToolStripSplitButton>("tBtn_Zoom").Text);
            Assert.Equal(1f, Body.ZoomFactor, 2);
        }

        [Fact]
        public void SidePanels_HideAndShow_GoToTopAndBottom()
        {
            // The first clicks collapse both side panels; the second click on the left button
            // shows its panel again.
            Click("tBtn_LeftShow");
            Click("tBtn_RightShow");
            Assert.True(app.F<SplitContainer>("splitContainer1").Panel1Collapsed);
            Assert.True(app.F<SplitContainer>("splitContainer2").Panel2Collapsed);
            Click("tBtn_LeftShow");
            Assert.False(app.F<SplitContainer>("splitContainer1").Panel1Collapsed);

            Draft("one\ntwo\nthree", 4);
            Click("tBtn_GoToDown");
            // The body is 13 characters long, so going to the bottom puts the caret at 13.
            Assert.Equal(13, Body.SelectionStart);
            Click("tBtn_GoToUp");
            Assert.Equal(0, Body.SelectionStart);
        }

        [Fact]
        public void AutoSave_FrequencyIsKept_TheCountdownSavesAndEditingGoesOn()
        {
            // The interval dialog is answered with 3 seconds.
            app.answers.On["FENDEDOR.VELLATRA_RenamePlus"] = f => { ((dynamic)f).L_String = "3"; Field<Button>(f, "btn_OK").PerformClick(); };
            Click("开启ToolStripMenuItem");
            Assert.True(app.F<ToolStripMenuItem>("开启ToolStripMenuItem").Checked);
            Assert.Equal("当前频率：3 秒", app.F<ToolStripMenuItem>("当前频率ToolStripMenuItem").Text);
            // The interval is stored in the config database's STYLE table, so it outlives the
            // session.
            Assert.Equal("3", app.F<VellaRio.SQL.VELLATRA_SQLITE_NEW>("lsql_Config").GetValue("SELECT LVALUE FROM STYLE WHERE LKEY='AutoSaveInterval'", out string _));

            Draft("draft");
            app.F<TextBox>("tBox_Title").Text = "auto";
            var timer = app.F<Timer>("timer2");
            Assert.True(timer.Enabled);
            // Each call stands for one second of the countdown: after the first, 2 seconds are
            // left.
            app.Call("timer2_Tick", timer, EventArgs.Empty);
            Assert.Equal("2 秒后自动保存", app.F<ToolStripStatusLabel>("tLbl_AutoSave").Text);
            app.Call("timer2_Tick", timer, EventArgs.Empty);
            // The third tick reaches zero and saves the note with title "auto", but editing goes
            // on and the timer keeps running.
            app.Call("timer2_Tick", timer, EventArgs.Empty);
            Assert.Equal("draft", app.Notebook("SELECT BODY FROM MAIN WHERE TITLE='auto'").Rows[0][0]);
            Assert.True(Editing);
            Assert.True(timer.Enabled);
            Body.Text = "draft 2";
            // A further three ticks save the changed body again.
            for (int i = 0; i < 3; i++) app.Call("timer2_Tick", timer, EventArgs.Empty);
            Assert.Equal("draft 2", app.Notebook("SELECT BODY FROM MAIN WHERE TITLE='auto'").Rows[0][0]);

            Click("关闭ToolStripMenuItem");
            Assert.False(timer.Enabled);
        }

        [Fact]
        public void Layout_IsRecordedWhileOn_RestoredAtStart_AndTheDefaultComesBack()
        {
            string ini = app.root.P("ELVOTRO.INI");
            Click("记录ToolStripMenuItem1");
            Click("tBtn_LeftShow");
            // The third field of the recorded layout is the left panel's collapsed state, updated
            // as soon as the panel is hidden.
            Assert.Equal("True", VELLATRA_INI.Read("LAYOUT", "VALUE", ini).Split('|')[2]);
            Click("恢复默认布局ToolStripMenuItem");
            Assert.False(app.F<SplitContainer>("splitContainer1").Panel1Collapsed);
            Assert.Equal("False", VELLATRA_INI.Read("LAYOUT", "VALUE", ini).Split('|')[2]);

            Click("记录ToolStripMenuItem1");
            // Turning recording off clears the recorded layout.
            Assert.Equal("", VELLATRA_INI.Read("LAYOUT", "VALUE", ini));
            VELLATRA_INI.Write("LAYOUT", "VALUE", "900|600|False|True|300|400", ini);
            // At start the recorded size is applied, the fourth field collapses the right panel,
            // and recording is shown as on.
            app.Call("Frm_Main_Shown", Main, EventArgs.Empty);
            Assert.Equal(new[] { 900, 600 }, new[] { Main.Width, Main.Height });
            Assert.True(app.F<SplitContainer>("splitContainer2").Panel2Collapsed);
            Assert.True(app.F<ToolStripMenuItem>("记录ToolStripMenuItem1").Checked);
        }

        [Fact]
        public void CloseBox_HidesToTheTray_TheTrayIconShowsItAgainWithoutReloading()
        {
            int loads = 0;
            Main.Load += (s, e) => loads++;
            // Closing hides the window to the tray instead of disposing it.
            Main.Close();
            Assert.False(Main.IsDisposed);
            Assert.False(Main.Visible);
            app.Call("notifyIcon1_MouseClick", null, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0));
            Assert.True(Main.Visible);
            // The window shows again without another Load.
            Assert.Equal(0, loads);
        }

        [Fact]
        public void Shortcuts_NewSaveEditDiscard_TemplatesAndLauncher()
        {
            Key(Keys.Control | Keys.N);
            Assert.True(Editing);
            app.F<TextBox>("tBox_Title").Text = "k";
            Body.Text = "keys";
            Key(Keys.Control | Keys.S);
            Assert.False(Editing);
            Assert.Equal("keys", app.Notebook("SELECT BODY FROM MAIN WHERE TITLE='k'").Rows[0][0]);
            Key(Keys.F4);
            Assert.True(Editing);
            // The discard asks for confirmation, which is answered with OK, and that ends edit
            // mode.
            app.answers.On["System.Windows.Forms.MessageBox+MessageBoxForm"] = f => f.DialogResult = DialogResult.OK;
            Key(Keys.Escape);
            Assert.False(Editing);

            var templates = app.F<ToolStripComboBox>("tCbox_Template");
            Assert.True(templates.Items.Count > 1);
            // Two F7 presses and one F6 must leave the template box at index 0.
            Key(Keys.F7);
            Key(Keys.F7);
            Key(Keys.F6);
            Assert.Equal(0, templates.SelectedIndex);

            var shown = new List<string>();
            app.answers.On["ELVOTRO.Frm_Linked"] = f => { shown.Add(f.Name); f.Close(); };
            Key(Keys.Control | Keys.R);
            // Ctrl+R opens the launcher window exactly once; the handler closes it.
            Assert.Single(shown);
        }

        [Fact]
        public void ReplaceAll_IgnoresCaseUnlessAsked()
        {
            Draft("apple Apple apple");
            Click("正文替换ToolStripMenuItem");
            Control pnl = Application.OpenForms.Cast<Form>().Last(x => x.Owner == Main).Controls[0];
            var boxes = pnl.Controls.OfType<TextBox>().ToList();
            boxes[0].Text = "apple";
            boxes[1].Text = "pear";
            pnl.Controls.OfType<Button>().Single(b => b.Text == "全部替换").PerformClick();
            // The search is case-insensitive unless case matching is asked for, so "Apple" is
            // replaced as well.
            Assert.Equal("pear pear pear", Body.Text);
            Assert.Equal("已替换 3 处", pnl.Controls.OfType<Label>().Single().Text);
            pnl.FindForm().Close();
        }

        [Fact]
        public void Shortcuts_TypedOnTheKeyboard_StillReachTheWindowAfterASave()
        {
            Draft("typed");
            // keys sent to the main window on the X display, as a user types them
            Action<string> type = k => { Desktop2Tests.Xdotool("key --window " + Main.Handle + " " + k); JalraZoTests.WaitFor(() => false, 1); };
            type("ctrl+s");
            // The save reached the window, and F4 still switches back to edit mode after it.
            Assert.False(Editing);
            type("F4");
            Assert.True(Editing);
        }

        [Fact]
        public void FindWindow_RefusesAnEmptySearch_AndGivesTheKeysBackToTheBodyWhenClosed()
        {
            Draft("apple Apple", 3);
            Click("正文替换ToolStripMenuItem");
            Form f = Application.OpenForms.Cast<Form>().Last(x => x.Owner == Main);
            // The search box is empty, so every button must refuse: the body is unchanged and the
            // window stays open.
            foreach (var b in f.Controls[0].Controls.OfType<Button>()) b.PerformClick();
            Assert.Equal("apple Apple", Body.Text);
            Assert.True(f.Visible);
            // the X focus as a window manager moves it: to the find window, then back to the main window once it is closed
            Desktop2Tests.Xdotool("windowfocus " + f.Handle);
            JalraZoTests.WaitFor(() => false, 1);
            f.Close();
            Desktop2Tests.Xdotool("windowfocus " + Main.Handle);
            // After the find window closes, a typed key must reach the body, inserting at the
            // caret, which Draft left at 3.
            Desktop2Tests.Xdotool("key --window " + Main.Handle + " x");
            JalraZoTests.WaitFor(() => Body.Text != "apple Apple", 2);
            Assert.Equal("appxle Apple", Body.Text);
        }

        [Fact]
        public void DonateAndFeedback_OpenTheSoftwareDialogs()
        {
            Click("捐赠ToolStripMenuItem");
            Click("问题反馈ToolStripMenuItem");
            // Both items show a message box, each one recognised by the prefix of its text.
            Assert.Contains(app.answers.Boxes, b => b.StartsWith("捐赠："));
            Assert.Contains(app.answers.Boxes, b => b.StartsWith("反馈："));
        }
    }
}
