/*
 * Checks two parts of the update flow: WeldeRix.Show, which asks a local HTTP server for a version
 * and downloads a zip, and the private unzip-and-copy worker of WeldeRix.Frm_Main. StandIn starts
 * the python3 server and points the process-wide WebRequest.DefaultWebProxy at it. Its Dispose
 * puts the old proxy back, so each using block must end before the next begins. Every test works
 * inside a TempRoot, so zips, unpacked files and install folders disappear afterwards.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Reflection;
using System.Windows.Forms;
using FENDEDOR;
using Xunit;
using static Suite.Tests.JalraZoTests;

namespace Suite.Tests
{
    /// <summary>
    /// The update check (FENDEDOR.SOFTWARE.WeldeRix.Show) against the update server stand-in, and the updater's
    /// (002, WeldeRix.Frm_Main) unzip-and-copy over an install root.
    /// </summary>
    public class UpdateTests
    {
        const string Url = "http://updates.example/update/desktopnotes2/";

        /// <summary>
        /// stubs/update-server on a free loopback port, reached as the programs reach it: through the proxy setting
        /// (the programs get it from http_proxy).
        /// </summary>
        internal sealed class StandIn : IDisposable
        {
            /// <summary>
            /// The server process; Stop and Dispose kill it.
            /// </summary>
            readonly Process p;
            /// <summary>
            /// Field initializers run before the constructor body, so this holds the proxy from
            /// before the constructor replaces it.
            /// </summary>
            readonly IWebProxy old = WebRequest.DefaultWebProxy;
            public StandIn(string version, string bin)
            {
                // The script is found three folders above Base.
                string server = Path.GetFullPath(Path.Combine(Base, "../../../stubs/update-server/server.py"));
                // Paths are quoted because the temp folder may contain spaces. Port 0 lets the
                // server choose a free port. The version goes to the server unquoted.
                p = Process.Start(new ProcessStartInfo("python3", "\"" + server + "\" --port 0 --bin \"" + bin + "\" --version " + version)
                { UseShellExecute = false, RedirectStandardOutput = true });
                // ReadLine blocks until the server prints its first line, so the port is known
                // before the proxy is set.
                string line = p.StandardOutput.ReadLine();   // listening on 127.0.0.1:<port>
                WebRequest.DefaultWebProxy = new WebProxy("http://" + line.Substring(line.LastIndexOf(' ') + 1));
            }
            /// <summary>
            /// The HasExited check lets Dispose run after a test has already called Stop.
            /// </summary>
            public void Stop() { if (!p.HasExited) { p.Kill(); p.WaitForExit(); } }
            public void Dispose() { Stop(); WebRequest.DefaultWebProxy = old; }
        }

        [Fact]
        public void Show_DownloadsANewerVersion_SaysSoWhenNothingIsNewer_OrWhenTheServerIsDown()
        {
            using (var root = new TempRoot())
            {
                // Show is given temp as its download folder, and the zip is expected at
                // TEMP/update.zip inside it.
                string exe = Path.Combine(Base, ExeName), temp = root.P("TEMP"), zip = root.P("TEMP", "update.zip");
                Assert.Equal("1.0.0.0", FileVersionInfo.GetVersionInfo(exe).FileVersion);
                Directory.CreateDirectory(root.P("bin"));
                // The server packs this bin folder, so the download should contain Desktop2.exe.
                File.WriteAllText(root.P("bin", "Desktop2.exe"), "new");

                // 1.0.1 is newer than 1.0.0.0. The form is answered with Yes, so Show returns OK
                // after only Frm_Soft was seen.
                using (new StandIn("1.0.1", root.P("bin")))
                using (var a = new Answers(f => f.DialogResult = DialogResult.Yes))
                {
                    Assert.Equal(DialogResult.OK, FENDEDOR.SOFTWARE.WeldeRix.Show("VELLATRA 桌面便笺2", null, Url, exe, temp));
                    Assert.Equal(new[] { "Frm_Soft" }, a.Seen);
                    using (var z = Ionic.Zip.ZipFile.Read(zip))
                        Assert.True(z.ContainsEntry("Desktop2.exe"));
                }
                // The zip is deleted so the final check covers only the two runs below.
                File.Delete(zip);

                // 1.0 is not newer, so Show returns No and a message box appears.
                using (new StandIn("1.0", root.P("bin")))
                using (var a = new Answers(f => f.DialogResult = DialogResult.OK))
                {
                    Assert.Equal(DialogResult.No, FENDEDOR.SOFTWARE.WeldeRix.Show("VELLATRA 桌面便笺2", null, Url, exe, temp));
                    Assert.Equal(new[] { "MessageBoxForm" }, a.Seen);
                }

                using (var s = new StandIn("1.0.1", root.P("bin")))
                using (var a = new Answers(f => f.DialogResult = DialogResult.OK))
                {
                    // The server is stopped while the proxy still points at its port, so the
                    // request fails and Show returns Abort.
                    s.Stop();
                    Assert.Equal(DialogResult.Abort, FENDEDOR.SOFTWARE.WeldeRix.Show("VELLATRA 桌面便笺2", null, Url, exe, temp));
                    Assert.Equal(new[] { "MessageBoxForm" }, a.Seen);
                }
                // Neither the no-update run nor the server-down run leaves a zip.
                Assert.False(File.Exists(zip));
            }
        }

        [Fact]
        public void Updater_UnzipsThePackageOverTheInstallRoot_OrReportsABrokenPackage()
        {
            using (var root = new TempRoot())
            {
                // The install holds app.exe and user.txt. The package holds a new app.exe and an
                // Update subfolder, but no user.txt.
                Directory.CreateDirectory(root.P("app"));
                File.WriteAllText(root.P("app", "app.exe"), "old");
                File.WriteAllText(root.P("app", "user.txt"), "mine");
                Directory.CreateDirectory(root.P("pkg", "Update"));
                File.WriteAllText(root.P("pkg", "app.exe"), "new");
                File.WriteAllText(root.P("pkg", "Update", "u.exe"), "updater");
                Directory.CreateDirectory(root.P("TEMP", "Update", "TEMP"));
                string zip = root.P("TEMP") + "\\update.zip";
                // AddDirectory puts the contents of pkg at the root of the archive, so entries
                // line up with the install root.
                using (var z = new Ionic.Zip.ZipFile()) { z.AddDirectory(root.P("pkg")); z.Save(zip); }

                // as JalraZo starts it: [zip, main exe, process name], paths joined with '\'
                Func<string> update = () =>
                {
                    var f = new WeldeRix.Frm_Main(new[] { zip, root.P("app") + "\\app.exe", "app" });
                    // The private sPathTemp is set to the folder created above, so unpacking
                    // happens inside the temp root.
                    typeof(WeldeRix.Frm_Main).GetField("sPathTemp", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(f, root.P("TEMP", "Update") + "\\TEMP");
                    MethodInfo work = typeof(WeldeRix.Frm_Main).GetMethod("Lpm_L_Do_Simple", BindingFlags.Instance | BindingFlags.NonPublic);
                    using (var p = new VELLATRA_Progress { L_CancelBtnVisiable = false, L_ProgressStyle = ProgressStyle.simple })
                    {
                        // Sender and event args from the dialog are handed to the private worker
                        // unchanged.
                        p.L_Do += (s, e) => work.Invoke(f, new object[] { s, e });
                        p.ShowDialog();
                        // The result string is empty on success and non-empty on failure.
                        return (string)p.L_Argument;
                    }
                };
                Assert.Equal("", update());
                Assert.Equal("new", File.ReadAllText(root.P("app", "app.exe")));
                Assert.Equal("updater", File.ReadAllText(root.P("app", "Update", "u.exe")));
                // user.txt is not in the package and must survive, because the package is copied
                // over the install, not in place of it.
                Assert.Equal("mine", File.ReadAllText(root.P("app", "user.txt")));

                // An unreadable zip must fail before anything is copied, so app.exe keeps "kept".
                File.WriteAllText(zip, "not a zip");
                File.WriteAllText(root.P("app", "app.exe"), "kept");
                Assert.NotEqual("", update());
                Assert.Equal("kept", File.ReadAllText(root.P("app", "app.exe")));
            }
        }
    }
}
