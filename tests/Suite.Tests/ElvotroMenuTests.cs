using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using FENDEDOR;
using VellaRio.INI;
using VellaRio.TEXT;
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

        const string CommonDialog = "System.Windows.Forms.CommonDialog+DialogForm";
        Form Main => app.main;
        VELLATRA_RichTextBox Body => app.Body;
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
            Click("全选ToolStripMenuItem");
            Assert.Equal("abc def", Body.SelectedText);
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
            Draft("one two one", 4, 3);
            Click("正文替换ToolStripMenuItem");
            Form f = Application.OpenForms.Cast<Form>().Last(x => x.Owner == Main);
            var boxes = f.Controls[0].Controls.OfType<TextBox>().ToList();
            Func<string, Button> btn = t => f.Controls[0].Controls.OfType<Button>().Single(b => b.Text == t);
            Assert.Equal("two", boxes[0].Text);
            boxes[0].Text = "one";
            btn("查找下一个").PerformClick();
            Assert.Equal(new[] { 8, 3 }, new[] { Body.SelectionStart, Body.SelectionLength });
            Assert.Equal("共 2 处", f.Controls[0].Controls.OfType<Label>().Single(l => l.Text != "").Text);
            boxes[1].Text = "1";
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
            Assert.Contains("选中字数统计：总字符数：5\r\n中文：0\r\n英文：5\r\n数字：0\r\n中文标点：0\r\n英文标点：0", app.answers.Boxes);
        }

        [Fact]
        public void ImportTxt_AndInsertFileAndFolderPaths_GoInAtTheCaret()
        {
            string txt = app.root.P("a.txt");
            File.WriteAllText(txt, "第一行\r\n第二行", new UTF8Encoding(true));
            var open = app.F<OpenFileDialog>("openFileDialog1");
            var folder = app.F<FolderBrowserDialog>("folderBrowserDialog1");
            Func<Type, string, object, object> of = (t, name, o) => t.GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(o);
            app.answers.On[CommonDialog] = f =>
            {
                if (f == of(typeof(CommonDialog), "form", open))
                {
                    ((ComboBox)of(typeof(FileDialog), "fileNameComboBox", open)).Text = txt;
                    ((Button)of(typeof(FileDialog), "openSaveButton", open)).PerformClick();
                }
                else Field<Button>(folder, "okButton").PerformClick();
            };
            // Mono keeps a dialog's last result on its form, which the answers take as already answered
            Action<string> choose = item => { ((Form)of(typeof(CommonDialog), "form", open)).DialogResult = DialogResult.None; Click(item); };
            Draft("[]", 1);
            choose("将TXT文件导入正文ToolStripMenuItem");
            Assert.Equal("[第一行\n第二行]", Body.Text);
            Body.Text = "";
            choose("文件ToolStripMenuItem");
            Assert.Equal(txt, Body.Text);
            Body.Text = "";
            folder.SelectedPath = app.root.Dir;
            Click("文件夹ToolStripMenuItem");
            Assert.Equal(app.root.Dir, Body.Text);
        }

        [Fact]
        public void ConversionItems_ReplaceTheSelection_OnlyWhileEditing()
        {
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
                Draft("<" + from + ">", 1, from.Length);
                Click(item);
                Assert.Equal("<" + to + ">", Body.Text);
                Assert.Equal(to, Body.SelectedText);
            }
            Draft("<abc>", 1, 3);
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
            app.F<ToolStripSplitButton>("tBtn_Zoom").PerformButtonClick();
            Assert.Equal("100%", app.F<ToolStripSplitButton>("tBtn_Zoom").Text);
            Assert.Equal(1f, Body.ZoomFactor, 2);
        }

        [Fact]
        public void SidePanels_HideAndShow_GoToTopAndBottom()
        {
            Click("tBtn_LeftShow");
            Click("tBtn_RightShow");
            Assert.True(app.F<SplitContainer>("splitContainer1").Panel1Collapsed);
            Assert.True(app.F<SplitContainer>("splitContainer2").Panel2Collapsed);
            Click("tBtn_LeftShow");
            Assert.False(app.F<SplitContainer>("splitContainer1").Panel1Collapsed);

            Draft("one\ntwo\nthree", 4);
            Click("tBtn_GoToDown");
            Assert.Equal(13, Body.SelectionStart);
            Click("tBtn_GoToUp");
            Assert.Equal(0, Body.SelectionStart);
        }

        [Fact]
        public void AutoSave_FrequencyIsKept_TheCountdownSavesAndEditingGoesOn()
        {
            app.answers.On["FENDEDOR.VELLATRA_RenamePlus"] = f => { ((dynamic)f).L_String = "3"; Field<Button>(f, "btn_OK").PerformClick(); };
            Click("开启ToolStripMenuItem");
            Assert.True(app.F<ToolStripMenuItem>("开启ToolStripMenuItem").Checked);
            Assert.Equal("当前频率：3 秒", app.F<ToolStripMenuItem>("当前频率ToolStripMenuItem").Text);
            Assert.Equal("3", app.F<VellaRio.SQL.VELLATRA_SQLITE_NEW>("lsql_Config").GetValue("SELECT LVALUE FROM STYLE WHERE LKEY='AutoSaveInterval'", out string _));

            Draft("draft");
            app.F<TextBox>("tBox_Title").Text = "auto";
            var timer = app.F<Timer>("timer2");
            Assert.True(timer.Enabled);
            app.Call("timer2_Tick", timer, EventArgs.Empty);
            Assert.Equal("2 秒后自动保存", app.F<ToolStripStatusLabel>("tLbl_AutoSave").Text);
            app.Call("timer2_Tick", timer, EventArgs.Empty);
            app.Call("timer2_Tick", timer, EventArgs.Empty);
            Assert.Equal("draft", app.Notebook("SELECT BODY FROM MAIN WHERE TITLE='auto'").Rows[0][0]);
            Assert.True(Editing);
            Assert.True(timer.Enabled);
            Body.Text = "draft 2";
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
            Assert.Equal("True", VELLATRA_INI.Read("LAYOUT", "VALUE", ini).Split('|')[2]);
            Click("恢复默认布局ToolStripMenuItem");
            Assert.False(app.F<SplitContainer>("splitContainer1").Panel1Collapsed);
            Assert.Equal("False", VELLATRA_INI.Read("LAYOUT", "VALUE", ini).Split('|')[2]);

            Click("记录ToolStripMenuItem1");
            Assert.Equal("", VELLATRA_INI.Read("LAYOUT", "VALUE", ini));
            VELLATRA_INI.Write("LAYOUT", "VALUE", "900|600|False|True|300|400", ini);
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
            Main.Close();
            Assert.False(Main.IsDisposed);
            Assert.False(Main.Visible);
            app.Call("notifyIcon1_MouseClick", null, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0));
            Assert.True(Main.Visible);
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
            app.answers.On["System.Windows.Forms.MessageBox+MessageBoxForm"] = f => f.DialogResult = DialogResult.OK;
            Key(Keys.Escape);
            Assert.False(Editing);

            var templates = app.F<ToolStripComboBox>("tCbox_Template");
            Assert.True(templates.Items.Count > 1);
            Key(Keys.F7);
            Key(Keys.F7);
            Key(Keys.F6);
            Assert.Equal(0, templates.SelectedIndex);

            var shown = new List<string>();
            app.answers.On["ELVOTRO.Frm_Linked"] = f => { shown.Add(f.Name); f.Close(); };
            Key(Keys.Control | Keys.R);
            Assert.Single(shown);
        }

        [Fact]
        public void DonateAndFeedback_OpenTheSoftwareDialogs()
        {
            Click("捐赠ToolStripMenuItem");
            Click("问题反馈ToolStripMenuItem");
            Assert.Contains(app.answers.Boxes, b => b.StartsWith("捐赠："));
            Assert.Contains(app.answers.Boxes, b => b.StartsWith("反馈："));
        }
    }

    /// <summary>
    /// The conversion rules behind the body menu's number, amount and bill-date items (VELLATRA_TEXT).
    /// </summary>
    public class ChineseNumberTests
    {
        [Fact]
        public void ArabicToChinese_ReadsPlacesAndZerosAsSpoken()
        {
            var lower = new Dictionary<string, string>
            {
                { "0", "零" }, { "10", "十" }, { "15", "十五" }, { "110", "一百一十" }, { "1005", "一千零五" },
                { "10010", "一万零一十" }, { "200300", "二十万零三百" }, { "10001000", "一千万一千" }, { "100001000", "一亿零一千" }, { "107000", "十万七千" },
                { "100000001", "一亿零一" }, { "1000000000000", "一万亿" }, { "007", "七" }, { "3.05", "三点零五" },
                { "第12章，共3节", "第十二章，共三节" },
            };
            foreach (var kv in lower) Assert.Equal(kv.Value, VELLATRA_TEXT.NumToChinese(kv.Key, false));
            Assert.Equal("壹仟贰佰零伍点伍", VELLATRA_TEXT.NumToChinese("1205.5", true));
            Assert.Equal("拾", VELLATRA_TEXT.NumToChinese("10", true));
            Assert.Equal("壹佰零贰，贰仟零伍，叁万", VELLATRA_TEXT.ChineseLowerToUpper("一百零二，两千〇五，三万"));
        }

        [Fact]
        public void ChineseToArabic_ReadsUnitsDigitRunsAndBothScripts()
        {
            var cases = new Dictionary<string, string>
            {
                { "一千零五十", "1050" }, { "十五", "15" }, { "两百", "200" }, { "三万五千", "35000" }, { "一亿二千万", "120000000" },
                { "十万亿", "10000000000000" }, { "二〇二〇", "2020" }, { "壹佰零贰", "102" }, { "叁拾萬", "300000" },
                { "三点一四", "3.14" }, { "共三个", "共3个" }, { "一点钟", "1点钟" },
            };
            foreach (var kv in cases) Assert.Equal(kv.Value, VELLATRA_TEXT.ChineseToNum(kv.Key));
            foreach (string n in new[] { "7", "10", "101", "1010", "10010", "100000001", "10001000", "987654321" })
            {
                Assert.Equal(n, VELLATRA_TEXT.ChineseToNum(VELLATRA_TEXT.NumToChinese(n, false)));
                Assert.Equal(n, VELLATRA_TEXT.ChineseToNum(VELLATRA_TEXT.NumToChinese(n, true)));
            }
        }

        [Fact]
        public void ChineseMoney_YuanJiaoFen_ZerosAndZheng()
        {
            var cases = new Dictionary<string, string>
            {
                { "0", "零元整" }, { "10", "壹拾元整" }, { "0.5", "伍角" }, { "0.05", "伍分" }, { "100.05", "壹佰元零伍分" },
                { "1409.50", "壹仟肆佰零玖元伍角" }, { "6007.14", "陆仟零柒元壹角肆分" }, { "1,680.32", "壹仟陆佰捌拾元叁角贰分" },
                { "107000.53", "壹拾万柒仟元伍角叁分" }, { "¥1.005", "壹元零壹分" },
            };
            foreach (var kv in cases) Assert.Equal(kv.Value, VELLATRA_TEXT.ToChineseMoney(kv.Key));
            Assert.Null(VELLATRA_TEXT.ToChineseMoney("abc"));
            Assert.Null(VELLATRA_TEXT.ToChineseMoney("-5"));
        }

        [Fact]
        public void BillDate_ZeroBeforeSmallMonthsAndDays_OneBeforeTeens()
        {
            var cases = new Dictionary<string, string>
            {
                { "2019-01-15", "贰零壹玖年零壹月壹拾伍日" }, { "2020-10-20", "贰零贰零年零壹拾月零贰拾日" },
                { "2021/12/31", "贰零贰壹年壹拾贰月叁拾壹日" }, { "2021-03-09", "贰零贰壹年叁月零玖日" },
                { "2021-02-10", "贰零贰壹年零贰月零壹拾日" }, { "2021-11-30", "贰零贰壹年壹拾壹月零叁拾日" },
            };
            foreach (var kv in cases) Assert.Equal(kv.Value, VELLATRA_TEXT.ToChineseBillDate(kv.Key));
            Assert.Null(VELLATRA_TEXT.ToChineseBillDate("2021-13-01"));
        }
    }
}
