using System;
using System.Globalization;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using VellaRio.FILE;

namespace VellaRio.TEXT
{
    /// <summary>
    /// 文本处理
    /// </summary>
    public static class VELLATRA_TEXT
    {
        /// <summary>
        /// 字数统计：[0]总字符数 [1]中文 [2]中文标点 [3]英文字母 [4]英文标点 [5]数字
        /// </summary>
        public static string[] TxtCount(string s)
        {
            int[] n = new int[6];
            foreach (char c in s ?? "")
            {
                n[0]++;
                if (c >= '\u4e00' && c <= '\u9fff') n[1]++;
                else if (c > 127 && char.IsPunctuation(c)) n[2]++;
                else if ((c >= 'a' && c <= 'z') || (c >= 'A' && c <= 'Z')) n[3]++;
                else if (c < 127 && (char.IsPunctuation(c) || char.IsSymbol(c))) n[4]++;
                else if (c >= '0' && c <= '9') n[5]++;
            }
            return n.Select(i => i.ToString()).ToArray();
        }

        /// <summary>
        /// 把文件名里不允许的字符换成 cReplace
        /// </summary>
        public static string ReplaceFileName(string s, char cReplace)
        {
            return VELLATRA_FILE.ReplaceIllegalFileName(s, cReplace.ToString());
        }

        /// <summary>
        /// 切换第一个字母的大小写（大写变小写，否则变大写）
        /// </summary>
        public static string SwitchFistCharUpperLower(string s)
        {
            int i = s.ToList().FindIndex(char.IsLetter);
            if (i < 0) return s;
            char c = s[i];
            return s.Substring(0, i) + (char.IsUpper(c) ? char.ToLower(c) : char.ToUpper(c)) + s.Substring(i + 1);
        }
    }

    /// <summary>
    /// 模板标志的展开（标志见 ELVOTRO 的模板管理窗口）
    /// </summary>
    public static class VELLATRA_REFLECTION
    {
        /// <summary>
        /// 把 [ENTER] [TAB] [NOW] [YEAR] [MONTH] [DAY] [HOUR12] [HOUR24] [MINUTE] [SECOND] [MSECOND]
        /// [EQUALS] [SEMICOLON] [VERTICAL] 换成回车、制表符、当前时间的各部分和 = ; |。
        /// [CURSOR] 只标记插入后光标的位置，结果里去掉；插入模板时光标位置 = 标志之前那一段展开后的长度。
        /// </summary>
        public static string RString(this string s)
        {
            DateTime d = DateTime.Now;
            Func<string, string> f = sFormat => d.ToString(sFormat, CultureInfo.InvariantCulture);
            return (s ?? "").Replace("[ENTER]", "\r\n").Replace("[TAB]", "\t")
                .Replace("[NOW]", f("yyyy-MM-dd HH:mm:ss")).Replace("[YEAR]", f("yyyy")).Replace("[MONTH]", f("MM")).Replace("[DAY]", f("dd"))
                .Replace("[HOUR12]", f("hh")).Replace("[HOUR24]", f("HH")).Replace("[MINUTE]", f("mm")).Replace("[SECOND]", f("ss")).Replace("[MSECOND]", f("fff"))
                .Replace("[EQUALS]", "=").Replace("[SEMICOLON]", ";").Replace("[VERTICAL]", "|").Replace("[CURSOR]", "");
        }
    }

    /// <summary>
    /// 密码
    /// </summary>
    public static class VELLATRA_PSW
    {
        /// <summary>
        /// UTF-8 文本的 MD5，32 位大写十六进制（与 VELLATRA_FILE.GetFileMd5 同样格式）
        /// </summary>
        public static string EncryptMD5(string s)
        {
            using (MD5 md5 = MD5.Create())
                return BitConverter.ToString(md5.ComputeHash(Encoding.UTF8.GetBytes(s))).Replace("-", "");
        }
    }
}
