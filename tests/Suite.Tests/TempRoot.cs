using System;
using System.IO;

namespace Suite.Tests
{
    /// <summary>A fresh folder under TEMP, removed at the end of the test.</summary>
    public sealed class TempRoot : IDisposable
    {
        public readonly string Dir = Path.Combine(Path.GetTempPath(), "suite-" + Guid.NewGuid().ToString("N"));
        public TempRoot() { Directory.CreateDirectory(Dir); }
        public string P(params string[] parts) { return Path.Combine(Dir, Path.Combine(parts)); }
        public void Dispose()
        {
            try { Directory.Delete(Dir, true); } catch { }
            ForgetGoneDialogFolder();
        }

        /// <summary>Mono's file dialog opens in the folder it was last used in, and never shows when that folder is gone.</summary>
        public static void ForgetGoneDialogFolder()
        {
            var config = typeof(System.Windows.Forms.Form).Assembly.GetType("System.Windows.Forms.MWFConfig");
            if (config?.GetMethod("GetValue").Invoke(null, new object[] { "FileDialog", "LastFolder" }) is string last && !Directory.Exists(last))
                config.GetMethod("RemoveClassValue").Invoke(null, new object[] { "FileDialog", "LastFolder" });
        }
    }
}
