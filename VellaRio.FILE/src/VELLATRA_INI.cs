/*
 * Reads and writes single keys of an INI file kept as a list of lines: a key is found by scanning
 * from its section header to the next header, and Write loads, edits and saves the whole file.
 * VELLATRA_INI_GENERAL uses the same helpers to treat each section whose name is a GUID as an
 * entry, so an entry index is its position among GUID sections in file order. Nothing is cached,
 * so every call reloads the file.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace VellaRio.INI
{
    /// <summary>
    /// INI 文件读写，托管实现（Mono 上没有 kernel32 的 Get/WritePrivateProfileString），规则与之相同：
    /// 节名、键名不区分大小写；文件、节或键不存在时读出 ""；写入时按需建文件、节和键。
    /// 每次调用都重新读文件：便笺和管理器两个进程写同一个文件。
    /// 编码为 Encoding.Default（Windows 上是 ANSI 代码页，与 kernel32 写的文件一致；Mono 上是 UTF-8），读时识别 BOM。
    /// </summary>
    public static class VELLATRA_INI
    {
        public static string Read(string section, string key, string iniPath)
        {
            return Get(Load(iniPath), section, key);
        }

        public static void Write(string section, string key, string value, string iniPath)
        {
            List<string> lines = Load(iniPath);
            Set(lines, section, key, value);
            Save(lines, iniPath);
        }

        internal static List<string> Load(string iniPath)
        {
            // A missing file reads as no lines, so every lookup on it returns "" and the next
            // Write creates it.
            return File.Exists(iniPath) ? new List<string>(File.ReadAllLines(iniPath, Encoding.Default)) : new List<string>();
        }

        internal static void Save(List<string> lines, string iniPath)
        {
            File.WriteAllLines(iniPath, lines, Encoding.Default);
        }

        /// <summary>
        /// [节名] 行的节名；不是节名行时为 null
        /// </summary>
        internal static string SectionOf(string line)
        {
            string s = line.Trim();
            // Spaces around the line and inside the brackets are ignored: "  [ Main ]  " gives
            // "Main".
            return s.StartsWith("[") && s.EndsWith("]") ? s.Substring(1, s.Length - 2).Trim() : null;
        }

        /// <summary>
        /// 节名行的行号，没有时为 -1
        /// </summary>
        internal static int FindSection(List<string> lines, string section)
        {
            for (int i = 0; i < lines.Count; i++)
                if (string.Equals(SectionOf(lines[i]), section, StringComparison.OrdinalIgnoreCase)) return i;
            return -1;
        }

        /// <summary>
        /// 节结束处（下一个节名行或文件尾）的行号
        /// </summary>
        internal static int SectionEnd(List<string> lines, int head)
        {
            // Scanning starts after the header, so an empty section ends at head+1 and the last
            // section ends at lines.Count.
            int i = head + 1;
            while (i < lines.Count && SectionOf(lines[i]) == null) i++;
            return i;
        }

        static int FindKey(List<string> lines, string section, string key)
        {
            int head = FindSection(lines, section);
            if (head < 0) return -1;
            for (int i = head + 1, end = SectionEnd(lines, head); i < end; i++)
            {
                // Requiring eq > 0 skips lines without '=' or starting with it; only the first '='
                // splits, so in "a=b=c" the key is "a".
                int eq = lines[i].IndexOf('=');
                if (eq > 0 && string.Equals(lines[i].Substring(0, eq).Trim(), key, StringComparison.OrdinalIgnoreCase)) return i;
            }
            return -1;
        }

        internal static string Get(List<string> lines, string section, string key)
        {
            int i = FindKey(lines, section, key);
            // The value is everything after the first '=', trimmed: "Key = x=y " reads as "x=y".
            return i < 0 ? "" : lines[i].Substring(lines[i].IndexOf('=') + 1).Trim();
        }

        internal static void Set(List<string> lines, string section, string key, string value)
        {
            int i = FindKey(lines, section, key);
            // An existing key line is replaced whole, taking the caller's spelling of the key and
            // dropping any spacing around '='.
            if (i >= 0) { lines[i] = key + "=" + value; return; }
            int head = FindSection(lines, section);
            // A missing section is appended at the end of the file with this key as its only line.
            if (head < 0) { lines.Add("[" + section + "]"); lines.Add(key + "=" + value); return; }
            // 新键放在节内最后一个非空行之后
            int end = SectionEnd(lines, head);
            while (end > head + 1 && lines[end - 1].Trim() == "") end--;
            // Example: lines [A], x=1, "", [B] give an end of 3, the blank line moves it back to
            // 2, so the new key lands after x=1 and the blank line stays before [B].
            lines.Insert(end, key + "=" + value);
        }
    }

    /// <summary>
    /// 一个 INI 文件里的条目列表：每个条目是一个以 GUID 为名的节，NAME 键是条目名称，其余键是属性。
    /// [MAIN] 等节名不是 GUID 的节不算条目。序号按条目在文件中的顺序，L_pGetGuids 与 L_pGetNames 一一对应。
    /// </summary>
    public static class VELLATRA_INI_GENERAL
    {
        /// <summary>
        /// 新增条目：在文件尾加一个新 GUID 的节，写入 NAME 和各属性
        /// </summary>
        public static void L_pAdd(string sName, string iniPath, Dictionary<string, string> dicValues)
        {
            // A fresh GUID matches no existing section, so L_pEdit appends a new section at the
            // end of the file.
            L_pEdit(Guid.NewGuid().ToString(), iniPath, sName, dicValues);
        }

        /// <summary>
        /// 修改第 index 个条目
        /// </summary>
        public static void L_pEdit(int index, string iniPath, string sName, Dictionary<string, string> dicValues)
        {
            // index must lie in 0..count-1 of the GUID sections, otherwise the list indexer
            // throws.
            L_pEdit(L_pGetGuids(iniPath)[index], iniPath, sName, dicValues);
        }

        /// <summary>
        /// 修改节名为 sSection 的条目：写入 NAME 和给出的属性，节里其他的键（如另一个程序写的 Handle、Location）保留
        /// </summary>
        public static void L_pEdit(string sSection, string iniPath, string sName, Dictionary<string, string> dicValues)
        {
            List<string> lines = VELLATRA_INI.Load(iniPath);
            // NAME is set first, so in a new section it is the first key and the other values
            // follow in dictionary order.
            VELLATRA_INI.Set(lines, sSection, "NAME", sName);
            foreach (KeyValuePair<string, string> kv in dicValues) VELLATRA_INI.Set(lines, sSection, kv.Key, kv.Value);
            VELLATRA_INI.Save(lines, iniPath);
        }

        /// <summary>
        /// 删除第 index 个条目（整个节）
        /// </summary>
        public static void L_pDelete(int index, string iniPath)
        {
            List<string> lines = VELLATRA_INI.Load(iniPath);
            // The index becomes a GUID, then the first header with that name, case ignored.
            int head = VELLATRA_INI.FindSection(lines, L_pGetGuids(iniPath)[index]);
            // Removes the header and every line up to the next header, blank lines and comment
            // lines included.
            lines.RemoveRange(head, VELLATRA_INI.SectionEnd(lines, head) - head);
            VELLATRA_INI.Save(lines, iniPath);
        }

        /// <summary>
        /// 所有条目的 GUID（节名），按文件中的顺序
        /// </summary>
        public static List<string> L_pGetGuids(string iniPath)
        {
            List<string> ls = new List<string>();
            Guid g;
            foreach (string line in VELLATRA_INI.Load(iniPath))
            {
                string s = VELLATRA_INI.SectionOf(line);
                // Only headers that parse as a GUID count, so [MAIN] and other names never get an
                // index.
                if (s != null && Guid.TryParse(s, out g)) ls.Add(s);
            }
            return ls;
        }

        /// <summary>
        /// 所有条目的名称，与 L_pGetGuids 同序同数
        /// </summary>
        public static List<string> L_pGetNames(string iniPath)
        {
            List<string> lines = VELLATRA_INI.Load(iniPath);
            // A section without NAME yields "", keeping this list as long as the GUID list.
            return L_pGetGuids(iniPath).ConvertAll(g => VELLATRA_INI.Get(lines, g, "NAME"));
        }

        /// <summary>
        /// 各条目中键 sKey 的值，没有或为空的跳过
        /// </summary>
        public static List<string> L_pGetValues(string sKey, string iniPath)
        {
            List<string> lines = VELLATRA_INI.Load(iniPath);
            // Since empty values are dropped, positions in this list need not match entry indexes.
            return L_pGetGuids(iniPath).ConvertAll(g => VELLATRA_INI.Get(lines, g, sKey)).FindAll(v => v != "");
        }
    }
}
