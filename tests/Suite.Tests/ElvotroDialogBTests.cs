/*
 * Tests three dialogs of the notes program: the password check, the two-sided text comparison and
 * the share package. Each dialog is created with New from ElvotroDialogATests and worked through
 * its named controls. Try types a password and presses OK, and Marks reads back which lines of a
 * RichTextBox are coloured. The share test builds a small encrypted notebook and an attachment
 * folder on disk, packs them with the dialog's private pMakeShare, and unpacks the result. It then
 * opens the import dialog on that package, as Frm_Main does.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using VellaRio.INI;
using VellaRio.SQL;
using VellaRio.TEXT;
using VellaRio.ZIP;
using Xunit;
using static Suite.Tests.ElvotroDialogATests;
using static Suite.Tests.FendedorTests;

namespace Suite.Tests
{
    /// <summary>Rules of the notes program's dialogs Frm_PswCheck, Frm_Diff and Frm_Share (driven through their controls).</summary>
    public class ElvotroDialogBTests : IClassFixture<ElvotroTests.TempProgram>, IDisposable
    {
        /// <summary>The refusals show tips that animate through this thread: let them close.</summary>
        public void Dispose() => DrareTecTests.DrainTips();

        /// <summary>Types into the password box and presses OK; returns the dialog's result.</summary>
        static DialogResult Try(Form f, string psw)
        {
            Field<TextBox>(f, "tBox_Psw").Text = psw;
            // DialogResult stays None when the dialog refuses, so the returned value tells a
            // refusal from an acceptance.
            Field<Button>(f, "btn_OK").PerformClick();
            return f.DialogResult;
        }

        [Fact]
        public void PswCheck_AcceptsOnlyTheRightPassword_AsMd5WithSuffixOrPlain()
        {
            // The stored password is MD5 of "abc" with the suffix appended, so the dialog itself
            // must append L_Md5Suffix to what is typed before hashing.
            using (Form f = New("Frm_PswCheck", new { L_PswIsMd5 = true, L_Md5Suffix = "LesX2", L_Psw = VELLATRA_PSW.EncryptMD5("abc" + "LesX2") }))
            {
                f.Show();
                Assert.Equal(DialogResult.None, Try(f, "abd"));
                // A refused password also empties the box.
                Assert.Equal("", Field<TextBox>(f, "tBox_Psw").Text);
                // Typing the suffix as well fails, because the dialog appends it a second time and
                // hashes "abcLesX2LesX2".
                Assert.Equal(DialogResult.None, Try(f, "abcLesX2"));
                Assert.Equal(DialogResult.OK, Try(f, "abc"));
            }
            // the notebook password check (Frm_Main.Events.cs): not MD5, the suffix is not appended
            using (Form f = New("Frm_PswCheck", new { L_PswIsMd5 = false, L_Md5Suffix = "2", L_Psw = "nbpw" }))
            {
                f.Show();
                // With L_PswIsMd5 false the text is compared as typed, so typing the suffix too
                // ("nbpw2") is refused.
                Assert.Equal(DialogResult.None, Try(f, "nbpw2"));
                Assert.Equal(DialogResult.OK, Try(f, "nbpw"));
            }
        }

        /// <summary>Per line: true when its text colour differs from the box's.</summary>
        static bool[] Marks(RichTextBox r)
        {
            // The box's Text separates lines with a single '\n', so each line starts one character
            // after the previous one ends. For "a\nx" the offsets are 0 and 2.
            string[] lines = r.Text.Split('\n');
            var marks = new bool[lines.Length];
            for (int i = 0, off = 0; i < lines.Length; off += lines[i].Length + 1, i++)
            {
                r.Select(off, lines[i].Length);
                // A line counts as marked when its selected text's colour is not the box's
                // ForeColor.
                marks[i] = r.SelectionColor != r.ForeColor;
            }
            return marks;
        }

        [Fact]
        public void Diff_MarksTheLinesOutsideTheLongestCommonSubsequence_OnBothSides()
        {
            using (Form d = New("Frm_Diff", new { L_Body1 = "a\nb\nc\nd" }))
            {
                d.Show();
                ((dynamic)d).L_Body2 = "a\r\nx\r\nc\r\nd\r\ne";
                RichTextBox r1 = Field<RichTextBox>(d, "rtb_1"), r2 = Field<RichTextBox>(d, "rtb_2");
                Assert.Equal(new[] { false, true, false, false }, Marks(r1));
                Assert.Equal(new[] { false, true, false, false, true }, Marks(r2));
                Assert.Equal("左侧不同：1 行　右侧不同：2 行", Field<Label>(d, "lbl_Result").Text);
                ((dynamic)d).L_Body2 = "a\nb\nc\nd";
                Assert.DoesNotContain(true, Marks(r1));
                Assert.Equal("两侧文本相同", Field<Label>(d, "lbl_Result").Text);
            }
        }

        [Fact]
        public void Share_PackageHoldsTheNotesWithCategoryNamesAndFolderAttachments_ImportChecksTheSharePassword()
        {
            using (var t = new TempRoot())
            {
                // the caller's copy of the notebook, already reduced to the shared note
                string copy = t.P("x.temp");
                // The notebook copy is an encrypted SQLite file opened with the password nbpw;
                // ExecSql returns an empty string when every statement runs.
                var lsql = new VELLATRA_SQLITE_NEW("data source=" + copy + ";password=nbpw;");
                Assert.Equal("", lsql.ExecSql(new List<string>
                {
                    "CREATE TABLE MAIN(GUID, LCREATE, EDIT, TITLE, RICHTYPE, BODY, RICHBODY, SUFFIX, SIZE, MODE, LEVEL, LABEL, TYPE, PSW, PSWNOTE, EDITORMSG, ATTACHHAS, ATTACHMSG, SUMMARY, LEXTS1, LEXTS2, LEXTS3, LEXTS4, LEXTS5, LEXTB1, LEXTB2, LEXTB3)",
                    "CREATE TABLE LATTACH(GUID, MAINGUID, LTYPE, LNAME, LFILE, LSIZE, LMD5, SUFFIX, NOTE, AUTODATETIME)",
                    "INSERT INTO MAIN(GUID, TITLE, MODE, TYPE) VALUES('n1', 't1', 'm1', '0')",
                    "INSERT INTO LATTACH(GUID, MAINGUID, LTYPE, LNAME) VALUES('a1', 'n1', '1', 'f.txt')",
                    "INSERT INTO LATTACH(GUID, MAINGUID, LTYPE, LNAME, LFILE) VALUES('a2', 'n1', '0', 'e.txt', x'41')",
                }));
                // The folder attachment is read from ATTACH under sPathRoot, in the
                // sAttachFolderName folder, as a file named by the attachment's GUID.
                Directory.CreateDirectory(t.P("ATTACH", "u1"));
                File.WriteAllText(t.P("ATTACH", "u1", "a1"), "file one");
                // iMode 0 makes a package. L_dicModeGuidName maps category m1 to the name 工作 that
                // the package will carry.
                using (Form s = New("Frm_Share", new { iMode = 0, sName = "张三", sPathDB = copy, sPswOld = "nbpw", sAttachFolderName = "u1", sPathRoot = t.Dir, L_dicModeGuidName = new Dictionary<string, string> { { "m1", "工作" } } }))
                {
                    // pMakeShare is private, so it is invoked by reflection with the sharer's
                    // name, the share password "sh1" and the output path; an empty result means
                    // success.
                    string err = (string)s.GetType().GetMethod("pMakeShare", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(s, new object[] { "张三", "sh1", t.P("a.share") });
                    Assert.Equal("", err);
                }
                // what the import (Frm_Main.ShareImportExport.cs) unpacks and reads
                Assert.Equal("", VELLATRA_ZIP.UnZip(t.P("a.share"), t.P("in"), "<SHARE_ZIP_PASSWORD>"));
                // The package is a zip. Its share folder holds the folder attachment under its
                // GUID, with the text that was written.
                Assert.Equal("file one", File.ReadAllText(t.P("in", "share", "a1")));
                // iMode 2 is the import; the name and stored password come from share.ini in the
                // package, as the import reads them.
                using (Form imp = New("Frm_Share", new { iMode = 2, sName = VELLATRA_INI.Read("MAIN", "NAME", t.P("in", "share.ini")), sPswOld = VELLATRA_INI.Read("MAIN", "PSW", t.P("in", "share.ini")) }))
                {
                    imp.Show();
                    Assert.Equal("张三", Field<TextBox>(imp, "tBox_Name").Text);
                    // The notebook's old password is refused and only the share password is
                    // accepted.
                    Assert.Equal(DialogResult.None, Try(imp, "nbpw"));
                    Assert.Equal(DialogResult.OK, Try(imp, "sh1"));
                    // The packed database opens only with the dialog's PswNew followed by the
                    // suffix.
                    var share = new VELLATRA_SQLITE_NEW("data source=" + t.P("in", "share.db") + ";password=" + ((dynamic)imp).PswNew + "<PSW_SUFFIX>;");
                    DataTable dt = share.GetDataTable("SELECT MODE FROM MAIN", out string err);
                    Assert.Equal("", err);
                    // MODE holds the category's name, not its GUID m1, so the notes keep their
                    // category without the sender's tree.
                    Assert.Equal("工作", dt.Rows[0]["MODE"]);
                    // Both attachments travel: the folder one and the inline one.
                    Assert.Equal(2, share.GetDataTable("SELECT GUID FROM LATTACH", out err).Rows.Count);
                }
                // The old notebook password no longer opens the packed database; GetDataTable
                // returns null and fills the error text instead.
                Assert.Null(new VELLATRA_SQLITE_NEW("data source=" + t.P("in", "share.db") + ";password=nbpw;").GetDataTable("SELECT 1 FROM MAIN", out string old));
                Assert.NotEqual("", old);
            }
        }
    }
}
