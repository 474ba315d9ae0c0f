/*
 * Tests the VellaRio helpers: INI reading and writing, the item list stored as guid-named INI
 * sections, starting processes with arguments, text counting and template expansion, a path helper
 * with directory copying, and a Base64 variant. Tests that touch files work in a TempRoot. They
 * check results by reading the file or the output back.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Threading;
using VellaRio;
using VellaRio.FILE;
using VellaRio.INI;
using VellaRio.SQL;
using VellaRio.TEXT;
using Xunit;

namespace Suite.Tests
{
    public class IniTests
    {
        [Fact]
        public void ReadIsEmptyWhenAbsent_WriteCreatesAndReplaces()
        {
            using (var t = new TempRoot())
            {
                string ini = t.P("a.ini");
                // A missing file reads as an empty string, not an error.
                Assert.Equal("", VELLATRA_INI.Read("MAIN", "HANDLE", ini));
                VELLATRA_INI.Write("MAIN", "HANDLE", "123", ini);
                VELLATRA_INI.Write("Note", "Font", "微软雅黑, 12pt", ini);
                // Section and key are matched ignoring case, so this replaces 123 instead of
                // adding a key.
                VELLATRA_INI.Write("main", "handle", "456", ini);
                Assert.Equal("456", VELLATRA_INI.Read("MAIN", "HANDLE", ini));
                Assert.Equal("微软雅黑, 12pt", VELLATRA_INI.Read("NOTE", "FONT", ini));
                Assert.Equal("", VELLATRA_INI.Read("MAIN", "Font", ini));
                Assert.Equal("", VELLATRA_INI.Read("Other", "HANDLE", ini));
                // Four lines means two section headers with one key each, proving the replacement
                // above added no line.
                Assert.Equal(4, File.ReadAllLines(ini).Length);
            }
        }

        [Fact]
        public void ItemsKeepFileOrder_NamesAlignWithGuids_DeleteRemovesOne()
        {
            using (var t = new TempRoot())
            {
                string ini = t.P("LDN2.ini");
                // A MAIN section is written first. The final check shows that list edits leave it
                // untouched.
                VELLATRA_INI.Write("MAIN", "MainHandle", "1", ini);
                foreach (string n in new[] { "a", "b", "c" })
                    VELLATRA_INI_GENERAL.L_pAdd(n, ini, new Dictionary<string, string> { { "Handle", n == "b" ? "" : n + "1" } });
                List<string> guids = VELLATRA_INI_GENERAL.L_pGetGuids(ini);
                Assert.Equal(new[] { "a", "b", "c" }, VELLATRA_INI_GENERAL.L_pGetNames(ini));
                // The guid list follows the name order, so guids[2] is the section whose NAME is
                // c.
                Assert.Equal("c", VELLATRA_INI.Read(guids[2], "NAME", ini));
                // The empty value of b is skipped, so the result has two entries. Its indexes no
                // longer match item indexes.
                Assert.Equal(new[] { "a1", "c1" }, VELLATRA_INI_GENERAL.L_pGetValues("Handle", ini));

                // Index 1 is b. The other guids keep their order.
                VELLATRA_INI_GENERAL.L_pDelete(1, ini);
                Assert.Equal(new[] { guids[0], guids[2] }, VELLATRA_INI_GENERAL.L_pGetGuids(ini));
                Assert.Equal(new[] { "a", "c" }, VELLATRA_INI_GENERAL.L_pGetNames(ini));
                Assert.Equal("1", VELLATRA_INI.Read("MAIN", "MainHandle", ini));
            }
        }

        [Fact]
        public void EditMergesAndKeepsKeysTheOtherProgramWrote()
        {
            using (var t = new TempRoot())
            {
                string ini = t.P("LDN2.ini");
                VELLATRA_INI_GENERAL.L_pAdd("a", ini, new Dictionary<string, string> { { "Show", "1" }, { "Opacity", "80" } });
                VELLATRA_INI_GENERAL.L_pAdd("b", ini, new Dictionary<string, string> { { "Show", "0" } });
                string g = VELLATRA_INI_GENERAL.L_pGetGuids(ini)[0];
                // Handle is written straight into the section, as another program would write it,
                // to check that edits keep it.
                VELLATRA_INI.Write(g, "Handle", "42", ini);
                // by section, as the note window saves itself
                VELLATRA_INI_GENERAL.L_pEdit(g, ini, "a2", new Dictionary<string, string> { { "Opacity", "50" }, { "Location", "10, 20" } });
                // by index, as the manager saves its details pane
                VELLATRA_INI_GENERAL.L_pEdit(1, ini, "b2", new Dictionary<string, string> { { "Show", "1" } });

                Assert.Equal(new[] { "a2", "b2" }, VELLATRA_INI_GENERAL.L_pGetNames(ini));
                // Keys not in the edit dictionary keep their values, so the edit merges rather
                // than rewrites the section.
                Assert.Equal("1", VELLATRA_INI.Read(g, "Show", ini));
                Assert.Equal("42", VELLATRA_INI.Read(g, "Handle", ini));
                Assert.Equal("50", VELLATRA_INI.Read(g, "Opacity", ini));
                Assert.Equal("10, 20", VELLATRA_INI.Read(g, "Location", ini));
                Assert.Equal("1", VELLATRA_INI.Read(VELLATRA_INI_GENERAL.L_pGetGuids(ini)[1], "Show", ini));
            }
        }
    }

    public class SysTests
    {
        [Fact]
        public void StartedProgramReceivesEachArgumentWhole()
        {
            using (var t = new TempRoot())
            {
                string script = t.P("rec.sh"), outFile = t.P("args.txt");
                // The script writes each argument on its own line to a .tmp file and then renames
                // it. WaitLines, which waits only for the file to exist, therefore never reads a
                // half-written file.
                File.WriteAllText(script, "#!/bin/sh\nprintf '%s\\n' \"$@\" > \"" + outFile + ".tmp\"\nmv \"" + outFile + ".tmp\" \"" + outFile + "\"\n");
                Process.Start("chmod", "+x \"" + script + "\"").WaitForExit();

                // The arguments include a space, non-ASCII text and embedded quotes. Each must
                // arrive as exactly one argument.
                VELLATRA_SYS.StartWithArguN_2(script, new[] { t.P("TEMP", "update.zip"), "VELLATRA 桌面便笺2", "say \"hi\"" }, null, 1);
                Assert.Equal(new[] { t.P("TEMP", "update.zip"), "VELLATRA 桌面便笺2", "say \"hi\"" }, WaitLines(outFile));
                // The file is deleted so that WaitLines waits for the second run's output.
                File.Delete(outFile);
                VELLATRA_SYS.StartWithArgu1(script, "a b", "0");
                Assert.Equal(new[] { "a b" }, WaitLines(outFile));
            }
        }

        static string[] WaitLines(string file)
        {
            // Polls up to 100 times, 100 ms apart, for about ten seconds. After that, ReadAllLines
            // throws if the file is still missing.
            for (int i = 0; i < 100 && !File.Exists(file); i++) Thread.Sleep(100);
            return File.ReadAllLines(file);
        }
    }

    public class TextTests
    {
        [Fact]
        public void TxtCountGivesTotalChineseCnPunctEnglishEnPunctDigits()
        {
            // Total 14 counts every character of the input, including the space, tab and newline.
            // Then come 2 Chinese characters, 2 Chinese punctuation marks (，。), 3 letters, 2
            // English punctuation marks (!+) and 2 digits; whitespace counts only in the total.
            Assert.Equal(new[] { "14", "2", "2", "3", "2", "2" }, VELLATRA_TEXT.TxtCount("中文，。abC!+12 \t\n"));
        }

        [Fact]
        public void RStringExpandsTheTemplateMarkers()
        {
            // Taken before expansion, so the year and timestamp must fall after it.
            DateTime before = DateTime.Now;
            // [VERTICAL] must become '|', adding a split point, and [CURSOR] must leave nothing.
            // The four pieces are then the year, the time through the semicolon, c and the
            // timestamp.
            string s = "[YEAR]|[HOUR24]:[MINUTE][ENTER]a[TAB]b[EQUALS][SEMICOLON][VERTICAL][CURSOR]c|[NOW]".RString();
            string[] p = s.Split('|');
            Assert.Equal(before.Year.ToString(), p[0]);
            Assert.Matches(@"^\d\d:\d\d\r\na\tb=;$", p[1]);
            Assert.Equal("c", p[2]);
            DateTime now = DateTime.ParseExact(p[3], "yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture);
            // The format drops fractions of a second, so the parsed time can fall just before
            // before, hence the one-second allowance.
            Assert.InRange(now, before.AddSeconds(-1), DateTime.Now);
            // The same method, called as a static method instead of an extension.
            Assert.Equal("x=y", VELLATRA_REFLECTION.RString("x[EQUALS]y"));
        }
    }

    public class FileHelperTests
    {
        [Fact]
        public void OneArgumentPathPlusIsTheFolderNameCopyDir2Creates()
        {
            using (var t = new TempRoot())
            {
                Directory.CreateDirectory(t.P("unzip", "MyEditor"));
                File.WriteAllText(t.P("unzip", "MyEditor", "LNEditor.ini"), "");
                // With one argument, PathPlus returns the last folder name of the path.
                string folder = VELLATRA_FILE.PathPlus(t.P("unzip", "MyEditor"));
                Assert.Equal("MyEditor", folder);
                VELLATRA_FILE.CopyDir2(t.P("unzip", "MyEditor"), t.P("Editor"));
                // CopyDir2 creates the missing Editor folder and copies the source folder into it
                // as a subfolder, not just its contents.
                Assert.True(File.Exists(t.P("Editor", folder, "LNEditor.ini")));
            }
        }
    }

    public class FuncTests
    {
        [Fact]
        public void DecodeBase64_2ExtensionReadsWhatEncodeBase64_2Wrote()
        {
            string enc = L_Func.EncodeBase64_2("笔记 a");
            // The encoded text carries no '=' padding.
            Assert.DoesNotContain("=", enc);
            Assert.Equal("笔记 a", enc.DecodeBase64_2());
            // Input that is not valid decodes to an empty string instead of throwing.
            Assert.Equal("", "%%".DecodeBase64_2());
        }
    }
}
