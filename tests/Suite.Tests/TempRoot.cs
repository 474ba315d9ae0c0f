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
        public void Dispose() { try { Directory.Delete(Dir, true); } catch { } }
    }
}
