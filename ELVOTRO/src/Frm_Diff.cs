/*
 * Shows two texts side by side and colours the lines that differ between them. Setting L_Body1 or
 * L_Body2, or clicking the compare button, runs pCompare. pCompare splits both boxes on '\n' and
 * calls pDiffLines to flag every line outside a longest common subsequence. It then calls pMark on
 * each box to recolour it and count the flagged lines for the result label. The two load buttons
 * only raise L_Btn1 or L_Btn2 with the form as sender, so a handler can fill the matching side
 * through the body properties.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ELVOTRO
{
    /// <summary>
    /// 文本对比：左右两侧并排显示，按行比较（最长公共子序列），不同的行以文字颜色标出（左红右绿）。
    /// 两侧文本由调用方在 L_Btn1/L_Btn2 事件中设置，也可直接在两侧输入后点“对比”。
    /// </summary>
    public partial class Frm_Diff : Form
    {
        public delegate void L_Btn1EventHandler(object sender, EventArgs e);
        public delegate void L_Btn2EventHandler(object sender, EventArgs e);
        /// <summary>
        /// 点击“载入左侧”，sender 为本窗口
        /// </summary>
        public event L_Btn1EventHandler L_Btn1;
        /// <summary>
        /// 点击“载入右侧”，sender 为本窗口
        /// </summary>
        public event L_Btn2EventHandler L_Btn2;

        /// <summary>
        /// 左、右两侧不同行的文字颜色（Mono 的 RichTextBox 不画分段底色，所以用文字颜色）
        /// </summary>
        static readonly Color cDiff1 = Color.Red, cDiff2 = Color.Green;

        public Frm_Diff()
        {
            InitializeComponent();
            this.Icon = Res_LOGO.LOGO;
        }

        /// <summary>
        /// 程序根目录（调用方传入）
        /// </summary>
        public string L_PathRoot { get; set; }
        public string L_Title1 { get { return lbl_Title1.Text; } set { lbl_Title1.Text = value; } }
        public string L_Title2 { get { return lbl_Title2.Text; } set { lbl_Title2.Text = value; } }
        /// <summary>
        /// 左侧文本，设置后立即对比
        /// </summary>
        public string L_Body1 { get { return rtb_1.Text; } set { rtb_1.Text = value; pCompare(); } }
        /// <summary>
        /// 右侧文本，设置后立即对比
        /// </summary>
        public string L_Body2 { get { return rtb_2.Text; } set { rtb_2.Text = value; pCompare(); } }

        private void Frm_Diff_Load(object sender, EventArgs e)
        {
            // Starts with the two panes at equal width, measured from the container's width at
            // load time.
            splitContainer1.SplitterDistance = splitContainer1.Width / 2;
        }

        /// <summary>
        /// Passes the form itself as sender, so a handler can cast it and assign L_Body1 or
        /// L_Title1 directly.
        /// </summary>
        private void btn_1_Click(object sender, EventArgs e) { L_Btn1?.Invoke(this, e); }

        private void btn_2_Click(object sender, EventArgs e) { L_Btn2?.Invoke(this, e); }

        private void btn_Compare_Click(object sender, EventArgs e) { pCompare(); }

        /// <summary>
        /// 对比两侧并标出不同的行
        /// </summary>
        private void pCompare()
        {
            // 空文本为零行
            string[] s1 = rtb_1.Text == "" ? new string[0] : rtb_1.Text.Split('\n'), s2 = rtb_2.Text == "" ? new string[0] : rtb_2.Text.Split('\n');
            // Each flag array has one slot per line of its side, because pMark reads the lines and
            // flags by the same index.
            bool[] b1 = new bool[s1.Length], b2 = new bool[s2.Length];
            pDiffLines(s1, s2, b1, b2);
            // Both sides are recoloured on every call, so flags from an earlier comparison never
            // survive.
            int n1 = pMark(rtb_1, s1, b1, cDiff1), n2 = pMark(rtb_2, s2, b2, cDiff2);
            lbl_Result.Text = n1 == 0 && n2 == 0 ? "两侧文本相同" : "左侧不同：" + n1 + " 行　右侧不同：" + n2 + " 行";
        }

        /// <summary>
        /// 按行求最长公共子序列，不在其中的行在 b1/b2 中记为 true
        /// </summary>
        private static void pDiffLines(string[] s1, string[] s2, bool[] b1, bool[] b2)
        {
            // 行尾的 \r 不参与比较
            Func<string, string> f = s => s.TrimEnd('\r');
            // Matching lines at the start and end are skipped first, so the table only covers the
            // differing middle. Example: s1 = {a,b,c,d}, s2 = {a,x,d} stops the prefix at iStart =
            // 1 and the suffix at iEnd1 = 3, iEnd2 = 2, leaving n = 2 and m = 1.
            int iStart = 0, iEnd1 = s1.Length, iEnd2 = s2.Length;
            while (iStart < iEnd1 && iStart < iEnd2 && f(s1[iStart]) == f(s2[iStart])) iStart++;
            // The > iStart guards stop the suffix scan from reusing lines already taken by the
            // prefix, for example when one side is the other plus extra lines.
            while (iEnd1 > iStart && iEnd2 > iStart && f(s1[iEnd1 - 1]) == f(s2[iEnd2 - 1])) { iEnd1--; iEnd2--; }
            int n = iEnd1 - iStart, m = iEnd2 - iStart;
            // lcs[i, j]：s1 从 iStart+i、s2 从 iStart+j 起到各自 iEnd 的公共子序列长度
            int[,] lcs = new int[n + 1, m + 1];
            // The table is filled from the bottom-right corner. Its extra last row and column stay
            // zero and serve as the empty-suffix base, so memory grows as n × m.
            for (int i = n - 1; i >= 0; i--)
                for (int j = m - 1; j >= 0; j--)
                    lcs[i, j] = f(s1[iStart + i]) == f(s2[iStart + j]) ? lcs[i + 1, j + 1] + 1 : Math.Max(lcs[i + 1, j], lcs[i, j + 1]);
            // Equal lines advance both sides. Otherwise the side whose skip keeps the longer
            // subsequence is marked, and ties mark the left line. In the example, b and c are
            // marked on the left, then x on the right.
            int x = 0, y = 0;
            while (x < n || y < m)
            {
                if (x < n && y < m && f(s1[iStart + x]) == f(s2[iStart + y])) { x++; y++; }
                else if (y == m || (x < n && lcs[x + 1, y] >= lcs[x, y + 1])) b1[iStart + x++] = true;
                else b2[iStart + y++] = true;
            }
        }

        /// <summary>
        /// 给标记的行上色，返回标记的行数
        /// </summary>
        private static int pMark(RichTextBox rtb, string[] lines, bool[] marks, Color color)
        {
            // All text is first reset to the box's default colour, which clears marks from the
            // previous comparison.
            rtb.SelectAll();
            rtb.SelectionColor = rtb.ForeColor;
            // iOffset is the start of line i in the box text. The +1 on each step covers the '\n'
            // that Split removed, and any trailing '\r' stays in the line length.
            int iCount = 0, iOffset = 0;
            for (int i = 0; i < lines.Length; i++)
            {
                if (marks[i])
                {
                    rtb.Select(iOffset, lines[i].Length);
                    rtb.SelectionColor = color;
                    iCount++;
                }
                iOffset += lines[i].Length + 1;
            }
            // Collapses the selection to the start so no line is left selected.
            rtb.Select(0, 0);
            return iCount;
        }
    }
}
