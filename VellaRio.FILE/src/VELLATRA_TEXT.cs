/*
 * Static text helpers that count characters by kind, toggle the case of the first letter, and
 * convert numbers between Arabic digits and Chinese numerals in both directions. They also write
 * Chinese uppercase money amounts and bill dates, expand bracketed template markers into text and
 * the current time, and hash UTF-8 text with MD5. The numeral methods share the CnLower and
 * CnUpper tables, both indexed by digit 0–9. NumToChinese and ToChineseMoney both read integers
 * through ReadInt, and their uppercase output goes through ChineseLowerToUpper.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Text.RegularExpressions;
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
            // Every char adds to n[0] and to at most one other counter, tested in this order.
            // Spaces, control characters and non-ASCII letters outside the CJK range count only in
            // n[0]. Example: "Hi，1!" gives 5,0,1,2,1,1.
            int[] n = new int[6];
            // A null string counts as empty, so every slot is "0"; iteration is by UTF-16 unit, so
            // a surrogate pair adds 2 to the total.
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
            // The first letter anywhere is switched, not only the one at index 0: "1abc" becomes
            // "1Abc". A CJK ideograph is a letter to char.IsLetter, so in "中a" it is 中 that is
            // found and left as it is.
            int i = s.ToList().FindIndex(char.IsLetter);
            if (i < 0) return s;
            char c = s[i];
            return s.Substring(0, i) + (char.IsUpper(c) ? char.ToLower(c) : char.ToUpper(c)) + s.Substring(i + 1);
        }

        /// <summary>
        /// Zero is 〇 in the lowercase table and 零 in the uppercase one.
        /// </summary>
        const string CnLower = "〇一二三四五六七八九", CnUpper = "零壹贰叁肆伍陆柒捌玖";

        /// <summary>
        /// 文中每个阿拉伯数字（可带小数）读成中文数字：1205.5 → 一千二百零五点五，bUpper 时为大写（壹仟贰佰零伍点伍）
        /// </summary>
        public static string NumToChinese(string s, bool bUpper)
        {
            // Only the digit run and an optional fraction are matched, so in "5." the dot stays as
            // text.
            return Regex.Replace(s, "[0-9]+(\\.[0-9]+)?", m =>
            {
                string[] p = m.Value.Split('.');
                // The fraction is read digit by digit, so 3.05 gives 三点〇五 here; ReadInt itself
                // never emits 〇.
                string r = ReadInt(p[0]) + (p.Length > 1 ? "点" + string.Concat(p[1].Select(c => CnLower[c - '0'])) : "");
                // Lowercase output swaps that 〇 for 零 (三点零五); uppercase gets 零 through the table.
                return bUpper ? ChineseLowerToUpper(r) : r.Replace('〇', '零');
            });
        }

        /// <summary>
        /// 整数读法：四位一节（万、亿、万亿……），节末的零不读，其余连续的零读一个“零”，开头的“一十”读“十”
        /// </summary>
        static string ReadInt(string d)
        {
            // Leading zeros are dropped; an empty or all-zero input leaves r empty and reads as 零.
            d = d.TrimStart('0');
            string r = "";
            bool bZero = false, bGroup = false;
            for (int i = 0; i < d.Length; i++)
            {
                // p is the power of ten of this digit. Trace 1205: 一千, 二百, the 0 only sets bZero,
                // then 零五 gives 一千二百零五.
                int n = d[i] - '0', p = d.Length - 1 - i;
                if (n == 0) bZero = true;
                else
                {
                    r += (bZero ? "零" : "") + CnLower[n] + (p % 4 == 0 ? "" : "十百千"[p % 4 - 1].ToString());
                    bZero = false;
                    bGroup = true;
                }
                // A group word follows only when its four-digit section had a nonzero digit. 10005
                // gives 一万零五, while 100000000 gives 一亿 with no 万.
                if (p % 4 == 0 && p > 0 && bGroup)
                {
                    // p=4 gives 万, p=8 gives 亿, p=12 gives 万亿; one 亿 is added per eight places.
                    r += (p / 4 % 2 == 1 ? "万" : "") + string.Concat(Enumerable.Repeat("亿", p / 8));
                    bGroup = bZero = false;
                }
            }
            // Only a leading 一十 is shortened: 10 gives 十 and 110000 gives 十一万.
            return r == "" ? "零" : r.StartsWith("一十") ? r.Substring(1) : r;
        }

        /// <summary>
        /// 中文小写数字换成大写：一百零二 → 壹佰零贰（万、亿不变）
        /// </summary>
        public static string ChineseLowerToUpper(string s)
        {
            // 两 also maps to 贰; 万, 亿 and any other character pass through unchanged.
            const string sLower = "〇一二两三四五六七八九十百千", sUpper = "零壹贰贰叁肆伍陆柒捌玖拾佰仟";
            return string.Concat(s.Select(c => sLower.IndexOf(c) < 0 ? c : sUpper[sLower.IndexOf(c)]));
        }

        /// <summary>
        /// 文中每个中文数字（小写或大写，可带“点”和小数）换成阿拉伯数字：一千零五十 → 1050，二〇二〇 → 2020
        /// </summary>
        public static string ChineseToNum(string s)
        {
            // Each unit comes paired with its other written form, so index/2 gives 0=十, 1=百, 2=千,
            // 3=万, 4=亿.
            const string sDigits = "〇零一二两三四五六七八九壹贰叁肆伍陆柒捌玖", sUnits = "十拾百佰千仟万萬亿億";
            // A digit appears in at most one table, so Max takes the hit; both 〇 and 零 give 0, and
            // a non-digit gives -1.
            Func<char, int> fDigit = c => c == '两' ? 2 : Math.Max(CnLower.IndexOf(c), CnUpper.IndexOf(c));
            return Regex.Replace(s, "[" + sDigits + sUnits + "]+(点[" + sDigits + "]+)?", m =>
            {
                string[] p = m.Value.Split('点');
                string r;
                // A run of bare digits is read position by position: 二〇二〇 gives 2020.
                if (p[0].All(c => fDigit(c) >= 0))
                    r = string.Concat(p[0].Select(c => fDigit(c)));
                else
                {
                    // num holds the pending digit, section the amount below the next 亿, and total
                    // the amounts already multiplied by 亿. Trace 一千零五十: 千 gives 1000, 五 then 十
                    // adds 50, result 1050.
                    decimal total = 0, section = 0, num = 0;
                    foreach (char c in p[0])
                    {
                        int u = sUnits.IndexOf(c);
                        u = u < 0 ? -1 : u / 2;
                        if (u < 0) num = fDigit(c);
                        else if (u < 3) section += (num == 0 ? 1 : num) * new[] { 10, 100, 1000 }[u];
                        else if (u == 3) section = (section + num) * 10000;
                        else { total = (total + section + num) * 100000000; section = 0; }
                        // A unit uses up the pending digit, so it is not added twice at the end.
                        if (u >= 0) num = 0;
                    }
                    r = (total + section + num).ToString();
                }
                return r + (p.Length > 1 ? "." + string.Concat(p[1].Select(c => fDigit(c))) : "");
            });
        }

        /// <summary>
        /// 中文大写金额：1409.5 → 壹仟肆佰零玖元伍角，100.05 → 壹佰元零伍分，10 → 壹拾元整（四舍五入到分）；
        /// 不是金额时为 null
        /// </summary>
        public static string ToChineseMoney(string s)
        {
            // Whitespace, one leading ¥ or ￥ and all commas are stripped. Signs and exponents are
            // not allowed, so "-5" or "1e3" give null.
            if (!decimal.TryParse(s.Trim().TrimStart('¥', '￥').Replace(",", ""), NumberStyles.AllowDecimalPoint, CultureInfo.InvariantCulture, out decimal d))
                return null;
            // f is the amount in fen, rounded half away from zero: 1.005 becomes 101.
            decimal f = Math.Round(d * 100, MidpointRounding.AwayFromZero);
            string sInt = f >= 100 ? ChineseLowerToUpper(ReadInt(Math.Floor(f / 100).ToString("0"))) : "";
            // ReadInt drops the 一 of a leading 一十, and money writing needs it back: 10 gives 壹拾.
            if (sInt.StartsWith("拾")) sInt = "壹" + sInt;
            // Jiao is the tens digit of f and fen the units digit: 100.05 gives f=10005, jiao 0,
            // fen 5.
            int iJiao = (int)(f / 10 % 10), iFen = (int)(f % 10);
            if (iJiao == 0 && iFen == 0)
                return (sInt == "" ? "零" : sInt) + "元整";
            // 零 marks a missing jiao between yuan and fen (壹佰元零伍分). Amounts below one yuan start
            // directly with jiao or fen, and an amount with jiao but no fen ends without 整.
            return (sInt == "" ? "" : sInt + "元") + (iJiao > 0 ? CnUpper[iJiao] + "角" : sInt == "" ? "" : "零") + (iFen > 0 ? CnUpper[iFen] + "分" : "");
        }

        /// <summary>
        /// 中文大写票据日期：年逐位写；月为壹、贰、壹拾，日为壹至玖和壹拾、贰拾、叁拾时前加“零”，
        /// 日为拾壹至拾玖时写“壹拾×”：2019-10-20 → 贰零壹玖年零壹拾月零贰拾日；不是日期时为 null
        /// </summary>
        public static string ToChineseBillDate(string s)
        {
            if (!DateTime.TryParse(s.Trim(), CultureInfo.GetCultureInfo("zh-CN"), DateTimeStyles.None, out DateTime t))
                return null;
            // A number from 10 up is written as tens digit plus 拾, then the ones digit if nonzero:
            // 15 gives 壹拾伍 and 20 gives 贰拾.
            Func<int, string> f = n => (n >= 10 ? CnUpper[n / 10] + "拾" : "") + (n % 10 > 0 ? CnUpper[n % 10].ToString() : "");
            // Example: 2021-03-15 gives 贰零贰壹年叁月壹拾伍日, with no 零 for month 3 or day 15.
            return string.Concat(t.Year.ToString().Select(c => CnUpper[c - '0'])) + "年"
                + (t.Month <= 2 || t.Month == 10 ? "零" : "") + f(t.Month) + "月"
                + (t.Day < 10 || t.Day % 10 == 0 ? "零" : "") + f(t.Day) + "日";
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
            // Now is read once, so all time markers in one call describe the same instant.
            DateTime d = DateTime.Now;
            // The invariant culture keeps these fields as plain digits whatever the system culture
            // is; hh gives 01–12 with no AM/PM.
            Func<string, string> f = sFormat => d.ToString(sFormat, CultureInfo.InvariantCulture);
            // Null gives an empty string. Matching is case-sensitive, so "[enter]" is left as it
            // is.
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
            // BitConverter writes pairs such as "0A-1B" in uppercase; removing the dashes leaves
            // 32 hex characters.
            using (MD5 md5 = MD5.Create())
                return BitConverter.ToString(md5.ComputeHash(Encoding.UTF8.GetBytes(s))).Replace("-", "");
        }
    }
}
