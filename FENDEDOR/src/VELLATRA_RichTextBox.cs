/*
 * Writes list numbers into the text itself. Changing the start number, type or style rebuilds the
 * prefix of each line the selection touches, and turning SelectionBullet off strips those
 * prefixes. pSetLinePrefix walks the lines and uses rPrefix to find and replace any earlier
 * number. It gets each new number from pBulletText, which draws on pAlphabet, pRome or pChinese.
 */
using System;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace FENDEDOR
{
    /// <summary>
    /// 带编号项目符号的 RichTextBox：设置 L_BulletIndex / L_BulletType / L_BulletStyle 时，
    /// 选中的各行（有选中内容时）以编号开头，编号连同其后的制表符写在正文里（如“1.”“(A)”“一”），
    /// 所以也能随 RTF 保存；SelectionBullet = false 去掉选中各行的编号。
    /// </summary>
    public class VELLATRA_RichTextBox : RichTextBox
    {
        public enum AdvRichTextBulletType { Number, Alphabet, Alphabet_Low, RomeNumber, RomeNumber_Low, Chinese, Chinese_JiaFang }
        public enum AdvRichTextBulletStyle { End_Dot, End_Plain, Begin_And_End_Dot, Begin_And_End_Plain, Include_Parent_And_Plain }

        private short iBulletIndex = 1;
        private AdvRichTextBulletType eBulletType = AdvRichTextBulletType.Number;
        private AdvRichTextBulletStyle eBulletStyle = AdvRichTextBulletStyle.End_Dot;

        /// <summary>起始编号</summary>
        public short L_BulletIndex { get { return iBulletIndex; } set { iBulletIndex = value; pApplyBullet(); } }
        public AdvRichTextBulletType L_BulletType { get { return eBulletType; } set { eBulletType = value; pApplyBullet(); } }
        public AdvRichTextBulletStyle L_BulletStyle { get { return eBulletStyle; } set { eBulletStyle = value; pApplyBullet(); } }

        public new bool SelectionBullet
        {
            get { return base.SelectionBullet; }
            set { base.SelectionBullet = value; if (!value) pSetLinePrefix(null); }
        }

        /// <summary>
        /// 与 .NET 一样选中找到的文字（Mono 的 Find 只返回位置）
        /// </summary>
        public new int Find(string str, int start, RichTextBoxFinds options)
        {
            int i = base.Find(str, start, options);
            if (i >= 0) Select(i, str.Length);
            return i;
        }

        // 本控件写入的编号：可选的“(”，数字/字母/罗马数字/中文，可选的“).”“)”“.”，后跟一个制表符
        private static readonly Regex rPrefix = new Regex(@"^\(?([0-9]+|[A-Za-z]+|[一二三四五六七八九十]+|[甲乙丙丁戊己庚辛壬癸])(\)\.|\)|\.)?\t");

        private void pApplyBullet()
        {
            // With no selection, or in read-only mode, the new setting is only stored; it is
            // applied the next time one of these properties is set while text is selected.
            if (SelectionLength > 0 && !ReadOnly)
                pSetLinePrefix(pBulletText);
        }

        /// <summary>第 i 个（从 0 起）选中行的编号文字</summary>
        private string pBulletText(int i)
        {
            // Example: start 3, type Alphabet, style Begin_And_End_Dot and the third selected line
            // (i 2) give n 5 and "(E).\t".
            int n = iBulletIndex + i;
            string s;
            switch (eBulletType)
            {
                case AdvRichTextBulletType.Alphabet: s = pAlphabet(n); break;
                case AdvRichTextBulletType.Alphabet_Low: s = pAlphabet(n).ToLower(); break;
                case AdvRichTextBulletType.RomeNumber: s = pRome(n); break;
                case AdvRichTextBulletType.RomeNumber_Low: s = pRome(n).ToLower(); break;
                case AdvRichTextBulletType.Chinese: s = pChinese(n); break;
                // The cycle restarts every ten: n 1 and n 11 give the same sign.
                case AdvRichTextBulletType.Chinese_JiaFang: s = "甲乙丙丁戊己庚辛壬癸"[(n - 1) % 10].ToString(); break;
                default: s = n.ToString(); break;
            }
            switch (eBulletStyle)
            {
                case AdvRichTextBulletStyle.End_Plain: return s + "\t";
                case AdvRichTextBulletStyle.Begin_And_End_Dot: return "(" + s + ").\t";
                case AdvRichTextBulletStyle.Begin_And_End_Plain: return "(" + s + ")\t";
                case AdvRichTextBulletStyle.Include_Parent_And_Plain: return s + ")\t";
                default: return s + ".\t";
            }
        }

        /// <summary>给选中的每一行换上编号（fPrefix 为 null 时只去掉已有编号），改后仍选中这些行</summary>
        private void pSetLinePrefix(Func<int, string> fPrefix)
        {
            // Backs up to the start of the line that holds the selection start.
            int iPos = SelectionStart == 0 ? 0 : Text.LastIndexOf('\n', SelectionStart - 1) + 1;
            // iLast is the last selected character; with an empty selection it equals the caret,
            // so exactly one line is handled.
            int iStart = iPos, iLast = SelectionStart + Math.Max(SelectionLength - 1, 0);
            for (int i = 0; ; i++)
            {
                string t = Text;
                int iEol = t.IndexOf('\n', iPos);
                if (iEol < 0) iEol = t.Length;
                Match m = rPrefix.Match(t.Substring(iPos, iEol - iPos));
                string sPrefix = fPrefix == null ? "" : fPrefix(i);
                // Selecting the old prefix (length 0 when there is none) and typing over it swaps
                // old for new in one edit.
                Select(iPos, m.Length);
                SelectedText = sPrefix;
                // Both markers move by the change in length, so later positions still point at the
                // same text.
                iEol += sPrefix.Length - m.Length;
                iLast += sPrefix.Length - m.Length;
                // Example: with "ab\ncd" fully selected and Number/End_Dot, line one becomes
                // "1.\tab" (iEol 5, iLast 7). Line two becomes "2.\tcd" (iEol 11 ≥ iLast 10), and
                // the result selects 0–11.
                if (iEol >= iLast || iEol >= TextLength)
                {
                    Select(iStart, iEol - iStart);
                    return;
                }
                iPos = iEol + 1;
            }
        }

        private static string pAlphabet(int n)
        {
            string s = "";
            // Bijective base 26: 1 is A, 26 is Z, 27 is AA and 28 is AB; n of 0 or less gives an
            // empty string.
            for (; n > 0; n = (n - 1) / 26) s = (char)('A' + (n - 1) % 26) + s;
            return s;
        }

        private static string pRome(int n)
        {
            int[] v = { 1000, 900, 500, 400, 100, 90, 50, 40, 10, 9, 5, 4, 1 };
            string[] r = { "M", "CM", "D", "CD", "C", "XC", "L", "XL", "X", "IX", "V", "IV", "I" };
            string s = "";
            for (int i = 0; i < v.Length; i++)
                for (; n >= v[i]; n -= v[i]) s += r[i];
            return s;
        }

        private static string pChinese(int n)
        {
            const string d = "零一二三四五六七八九";
            if (n < 10) return d[n].ToString();
            // 10 gives 十, 15 gives 十五 and 21 gives 二十一; 100 and above fall back to Arabic digits.
            if (n < 100) return (n / 10 == 1 ? "" : d[n / 10].ToString()) + "十" + (n % 10 == 0 ? "" : d[n % 10].ToString());
            return n.ToString();
        }
    }
}
