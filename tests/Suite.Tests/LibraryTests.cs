/*
 * Tests the VellaRio storage helpers against temporary folders. It covers the SQLite wrapper
 * (password, batches, parameters, errors and concurrent reads), zipping a folder with and without
 * a password, the file and path helpers, and discovery of an editor plugin through MEF with its
 * module metadata. Library calls report errors as strings, with an empty string for success, and
 * each test asserts on those strings as well as on the data produced.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.ComponentModel.Composition.Hosting;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using LNInterface;
using VellaRio.FILE;
using VellaRio.SQL;
using VellaRio.ZIP;
using Xunit;

namespace Suite.Tests
{
    public class SqliteTests
    {
        [Fact]
        public void PasswordDatabase_ExecGetAndErrors()
        {
            using (var t = new TempRoot())
            {
                string db = t.P("a.db");
                // CreateDB signals success with null rather than an empty string.
                Assert.Null(VELLATRA_SQLITE_NEW.CreateDB(db, false));
                var plain = new VELLATRA_SQLITE_NEW("data source=" + db);
                // The password is set over an unencrypted connection; later connections must name
                // it in the connection string.
                Assert.Equal("", plain.SetPassword("pw1"));
                var sql = new VELLATRA_SQLITE_NEW("data source=" + db + ";password=pw1");
                Assert.Equal("", sql.ExecSql("CREATE TABLE T(ID INTEGER, NAME TEXT)"));
                // A list of statements runs as one call with a single result string.
                Assert.Equal("", sql.ExecSql(new List<string> { "INSERT INTO T VALUES(1,'a')", "INSERT INTO T VALUES(2,'b')" }));
                // Names and values are parallel lists matched by index; the quote in "c'" is
                // stored as is because it is bound as a parameter.
                var cp = new VELLATRA_SQLITE_NEW.cParameter { cSql = "INSERT INTO T VALUES(@id,@n)", cParaName = new List<string> { "@id", "@n" }, cParaValue = new List<object> { 3, "c'" } };
                Assert.Equal("", sql.ExecSql(cp));
                // CPara2 takes the same parameters as a name-to-value dictionary.
                Assert.Equal("", sql.ExecSql(new VELLATRA_SQLITE_NEW.CPara2("UPDATE T SET NAME=@n WHERE ID=@id", new Dictionary<string, object> { { "@n", "z" }, { "@id", 1 } })));

                var dt = sql.GetDataTable("SELECT NAME FROM T ORDER BY ID", out string err);
                Assert.Equal("", err);
                // Ordered by ID, so row 1 shows the updated name "z".
                Assert.Equal(new[] { "z", "b", "c'" }, dt.Rows.Cast<System.Data.DataRow>().Select(r => (string)r[0]));
                // Convert accepts whichever numeric type the scalar comes back as.
                Assert.Equal(3L, Convert.ToInt64(sql.GetValue("SELECT COUNT(*) FROM T", out err)));

                // A missing table produces error text rather than an exception.
                Assert.NotEqual("", sql.ExecSql("INSERT INTO NOPE VALUES(1)"));
                // Opening the now encrypted database without the password yields a null table and
                // an error.
                Assert.Null(plain.GetDataTable("SELECT * FROM T", out err));
                Assert.NotEqual("", err);
            }
        }

        [Fact]
        public void QueriesOnSeveralThreadsAtOnce_AllSucceed()
        {
            // as the notes program does: the UI thread and its workers query at the same time
            using (var t = new TempRoot())
            {
                var sql = new VELLATRA_SQLITE_NEW("data source=" + t.P("a.db"));
                Assert.Equal("", sql.ExecSql("CREATE TABLE T(ID INTEGER)"));
                var errors = new System.Collections.Concurrent.ConcurrentBag<string>();
                // Three threads share one instance and each reads 300 times. Exceptions are caught
                // into the bag, since an unhandled exception on a thread would end the test
                // process.
                var threads = Enumerable.Range(0, 3).Select(i => new System.Threading.Thread(() =>
                {
                    try { for (int n = 0; n < 300; n++) { sql.GetDataTable("SELECT * FROM T", out string e); if (e != "") errors.Add(e); } }
                    catch (Exception ex) { errors.Add(ex.Message); }
                })).ToList();
                threads.ForEach(th => th.Start());
                // All threads are joined before the bag is checked.
                threads.ForEach(th => th.Join());
                Assert.Empty(errors);
            }
        }
    }

    public class ZipTests
    {
        [Theory]
        [InlineData("")]
        [InlineData("secret")]
        public void ZipAndUnzipFolder(string psw)
        {
            using (var t = new TempRoot())
            {
                Directory.CreateDirectory(t.P("src", "sub"));
                File.WriteAllText(t.P("src", "sub", "笔记.txt"), "hello");
                string zip = t.P("out", "a.zip");
                // Each CList entry adds a folder to the archive; the asserted extraction path
                // shows "data" becomes the folder name inside it.
                Assert.Equal("", VELLATRA_ZIP.Zip(new List<CList> { new CList(t.P("src"), true, "data") }, zip, psw));
                Assert.Equal("", VELLATRA_ZIP.UnZip(zip, t.P("un"), psw));
                Assert.Equal("hello", File.ReadAllText(t.P("un", "data", "sub", "笔记.txt")));
                if (psw != "")
                    Assert.NotEqual("", VELLATRA_ZIP.UnZip(zip, t.P("un2"), "wrong"));
            }
        }
    }

    public class FileTests
    {
        [Fact]
        public void PathIsTheAbsoluteFolderOfTheCaller()
        {
            string dir = Path.GetDirectoryName(typeof(FileTests).Assembly.Location);
            // Path(0) is the folder of the calling assembly, and Path(3) its file name.
            Assert.Equal(dir, VELLATRA_FILE.Path(0));
            Assert.Equal("Suite.Tests.dll", VELLATRA_FILE.Path(3));
        }

        [Fact]
        public void CopyHelpersAndBytes()
        {
            using (var t = new TempRoot())
            {
                Directory.CreateDirectory(t.P("src", "inner"));
                VELLATRA_FILE.BytesToFile(new byte[] { 1, 2, 3 }, t.P("src", "inner", "b.bin"));
                VELLATRA_FILE.CopyDir(t.P("src"), t.P("copy"));
                VELLATRA_FILE.CopyDir2(t.P("src"), t.P("copy2"));
                Assert.Equal(new byte[] { 1, 2, 3 }, VELLATRA_FILE.FileToBytes(t.P("copy", "inner", "b.bin")));
                // The source holds only files, and the destination folder is created as well.
                VELLATRA_FILE.CopyDir(t.P("src", "inner"), t.P("flat"));   // files only: the new folder is made too
                Assert.True(File.Exists(t.P("flat", "b.bin")));
                // CopyDir2 keeps the source folder's own name under the destination, while CopyDir
                // copies only its contents.
                Assert.True(File.Exists(t.P("copy2", "src", "inner", "b.bin")));
                // With true, part 1 is the file name without extension and part 0 is the
                // containing folder.
                Assert.Equal("b", VELLATRA_FILE.PathPlus(t.P("copy", "inner", "b.bin"), true, 1));
                Assert.Equal(t.P("copy", "inner"), VELLATRA_FILE.PathPlus(t.P("copy", "inner", "b.bin"), true, 0));
            }
        }
    }

    public class PluginContractTests
    {
        /// <summary>
        /// The attribute supplies the export and the metadata whose ModuleName MEF reports; every
        /// member below is a stub.
        /// </summary>
        [LNEditor("probe")]
        public class ProbeEditor : IEditor
        {
            public Control Viewer => null; public Control Editor => null;
            public string BodyText { get; set; } public string BodyPath { get; set; } public bool IsView { get; set; }
            public LNContext LNContext { get; set; } public Dictionary<string, object> OtherProperties { get; set; }
            public void Clear() { } public string Save(string filePath) => "";
            public object Execuate(string funcSign, object argu, out string error) { error = ""; return null; }
            public event LCommonEventHandler LCommon { add { } remove { } }
            public string AuthorName => ""; public string Email => ""; public Dictionary<string, string> OtherAuthorMsg => null;
            public string Name => "probe"; public string Suffix => ".txt"; public string Version => "1"; public string Version_LN_Lowest => "5";
            public bool IsOffical => false; public string OfficalCode => ""; public string Description => "";
            public Dictionary<string, string> OtherMsg => null; public System.Drawing.Image Logo => null;
        }

        [Fact]
        public void EditorIsFoundByMefWithItsModuleName()
        {
            // The catalog holds only this type, so exactly one export is expected.
            var c = new CompositionContainer(new TypeCatalog(typeof(ProbeEditor)));
            var found = c.GetExports<IEditor, IModuleAttribute>().Single();
            Assert.Equal("probe", found.Metadata.ModuleName);
            Assert.IsType<ProbeEditor>(found.Value);
        }
    }
}
