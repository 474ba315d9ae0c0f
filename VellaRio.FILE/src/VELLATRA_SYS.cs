/*
 * Ends processes by name, toggles a per-user start-at-login entry and launches programs with
 * quoted arguments. On Windows start-up uses the current user's Run key; elsewhere the start-up
 * methods do nothing, and where /proc exists managed programs run by mono are also found by their
 * command line. KillProcessByName merges both process sources, and StartWithArgu1 funnels into
 * StartWithArguN_2.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using Microsoft.Win32;

namespace VellaRio
{
    /// <summary>
    /// 进程与开机启动
    /// </summary>
    public static class VELLATRA_SYS
    {
        const string sRunKey = @"Software\Microsoft\Windows\CurrentVersion\Run";

        /// <summary>
        /// 开机启动用注册表的 Run 键、Explorer 只有 Windows 有
        /// </summary>
        internal static bool IsWindows => Environment.OSVersion.Platform == PlatformID.Win32NT;

        /// <summary>
        /// 结束名为 sName（不带 .exe）的所有进程，并等它们退出
        /// </summary>
        public static void KillProcessByName(string sName)
        {
            // Each process gets up to 10 seconds to exit before the next is killed; exceptions
            // other than InvalidOperationException reach the caller.
            foreach (Process p in Process.GetProcessesByName(sName).Concat(MonoProcesses(sName)))
            {
                try { p.Kill(); p.WaitForExit(10000); }
                catch (InvalidOperationException) { }  // 已经退出
            }
        }

        /// <summary>
        /// Mono 上托管程序的进程名是 mono，按命令行中第一个 .exe 的文件名找
        /// </summary>
        static IEnumerable<Process> MonoProcesses(string sName)
        {
            if (IsWindows || !Directory.Exists("/proc")) yield break;
            foreach (string d in Directory.GetDirectories("/proc"))
            {
                int pid;
                string sExe = null;
                // Only numeric /proc entries are processes; the current process is skipped so the
                // caller never kills itself.
                if (!int.TryParse(Path.GetFileName(d), out pid) || pid == Process.GetCurrentProcess().Id) continue;
                // cmdline separates arguments with NUL: for "mono\0/opt/app/Foo.exe\0-x" the first
                // .exe argument is "/opt/app/Foo.exe", which matches sName "Foo".
                try { sExe = File.ReadAllText(d + "/cmdline").Split('\0').FirstOrDefault(a => a.EndsWith(".exe", StringComparison.OrdinalIgnoreCase)); }
                catch (IOException) { }
                catch (UnauthorizedAccessException) { }
                // The name test is case-sensitive, unlike the .exe suffix test.
                if (sExe == null || Path.GetFileNameWithoutExtension(sExe.Replace('\\', '/')) != sName) continue;
                Process p = null;
                // A process that exits between the scan and this lookup is skipped.
                try { p = Process.GetProcessById(pid); } catch (ArgumentException) { }
                if (p != null) yield return p;
            }
        }

        /// <summary>
        /// 是否已设为开机启动
        /// </summary>
        public static bool IsStartUp(string sName)
        {
            if (!IsWindows) return false;
            using (RegistryKey key = Registry.CurrentUser.OpenSubKey(sRunKey))
                return key != null && key.GetValue(sName) != null;
        }

        /// <summary>
        /// bStart 为 true 时把 sPath 设为开机启动（名为 sName），为 false 时取消。
        /// 后三个参数调用方只传 false、null、null，不使用。
        /// </summary>
        public static void StartUp(bool bStart, string sName, string sPath, bool b4, string s5, string s6)
        {
            if (!IsWindows) return;
            using (RegistryKey key = Registry.CurrentUser.CreateSubKey(sRunKey))
            {
                // The path is stored in quotes so a path with spaces is read as one program;
                // removing a missing value does not throw.
                if (bStart) key.SetValue(sName, "\"" + sPath + "\"");
                else key.DeleteValue(sName, false);
            }
        }

        /// <summary>
        /// 带一个参数启动程序（第三个参数调用方只传 "0"，不使用）
        /// </summary>
        public static void StartWithArgu1(string sPath, string sArgu, string s3)
        {
            StartWithArguN_2(sPath, new string[] { sArgu }, null, 0);
        }

        /// <summary>
        /// 带多个参数启动程序。每个参数都加引号，带空格的参数作为一个整体到达。
        /// Mono 会自己用 mono 启动托管的 .exe。后两个参数调用方只传 null、1，不使用。
        /// </summary>
        public static void StartWithArguN_2(string sPath, string[] sArgus, string s3, int i4)
        {
            // 调用方用 \ 拼路径；Mono 按原样把它交给新进程，新进程就找不到自己的目录和 DLL
            if (!IsWindows) sPath = sPath.Replace('\\', '/');
            // Example: arguments a b and x"y become "a b" "x\"y"; an empty array gives an empty
            // argument string.
            Process.Start(sPath, string.Join(" ", sArgus.Select(a => "\"" + a.Replace("\"", "\\\"") + "\"")));
        }
    }
}
