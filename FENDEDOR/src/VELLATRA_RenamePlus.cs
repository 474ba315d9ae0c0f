/*
 * Collects a new name, suffix and note for an item and reports acceptance through L_DialogResult
 * rather than the form's DialogResult. Callers set L_String, L_Suffix and the list properties
 * before showing the form, because Load records the starting name and fills the insert list.
 * Pressing OK, or Enter in either text box, runs the checks in a fixed order: a non-empty name,
 * then duplicates, then illegal characters when L_IsFileName is set. Only when all pass does the
 * form set L_DialogResult to true and close.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace FENDEDOR
{
    /// <summary>
    /// vellatra 重命名/设置界面
    /// </summary>
    public partial class VELLATRA_RenamePlus : Form
    {
        /// <summary>
        /// vellatra 重命名/设置界面
        /// </summary>
        public VELLATRA_RenamePlus()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 界面标题
        /// </summary>
        public string L_Title { get { return this.Text; } set { this.Text = value; } }
        /// <summary>
        /// 检查文件名重复【默认：true】
        /// </summary>
        public bool L_CheckSame { get; set; } = true;
        /// <summary>
        /// 原文件名
        /// </summary>
        private string OriString;
        /// <summary>
        /// 启用文件名检查（非法字符） 【默认：true】
        /// </summary>
        public bool L_IsFileName { get; set; } = true;
        /// <summary>
        /// 文本框文本
        /// </summary>
        public string L_String { get { return tBox_Name.Text; } set { tBox_Name.Text = value; } }
        /// <summary>
        /// 文本框后缀
        /// </summary>
        public string L_Suffix { get { return tBox_Suffix.Text; } set { tBox_Suffix.Text = value; } }
        /// <summary>
        /// 备注
        /// </summary>
        public string L_Note { get { return tBox_Note.Text; } set { tBox_Note.Text = value; } }
        /// <summary>
        /// 用于比对相似，不能有相同名字：例如：文件名相同
        /// </summary>
        public List<string> L_CheckSameList { get; set; } = null;
        /// <summary>
        /// 插入备选项列表 【默认：空列表】
        /// </summary>
        public List<string> L_InsertList { get; set; } = new List<string>();
        /// <summary>
        /// 是否使用默认插入列表 【默认：使用】
        /// </summary>
        public bool L_UseDefaultList { get; set; } = true;
        /// <summary>
        /// 插入 插入菜单可见性【默认：可见】
        /// </summary>
        public bool L_InsertVisible { set { btn_Insert.Visible = value; cBox_List.Visible = value; } }
        /// <summary>
        /// 文本框大小
        /// </summary>
        public Size L_Size_TextBox { get { return tBox_Name.Size; } }
        /// <summary>
        /// 文本框位置
        /// </summary>
        public Point L_Location_TextBox { get { return tBox_Name.Location; } }
        /// <summary>
        /// 用于传回是/否
        /// </summary>
        public bool L_DialogResult { get; set; } = false;

        /// <summary>
        /// 检查文件名是否有相同
        /// </summary>
        /// <returns></returns>
        private bool pCheckSame()
        {
            // With L_CheckSame on, leaving the name unchanged counts as a duplicate, so OK is
            // refused until the text differs from the name recorded at Load.
            if (L_CheckSame)
            {
                if (OriString == tBox_Name.Text + tBox_Suffix.Text)
                {
                    return false;
                }
            }
            // This list check runs even when L_CheckSame is false. Name and suffix are joined with
            // no separator, so "report" and ".txt" are compared as "report.txt" against each list
            // entry.
            if (L_CheckSameList != null)
            {
                foreach (string s in L_CheckSameList)
                {
                    // The starting name is exempt here, so an entry equal to it never causes a
                    // rejection.
                    if (tBox_Name.Text + tBox_Suffix.Text != OriString)
                    {
                        // 相同名字
                        if (s == tBox_Name.Text + tBox_Suffix.Text)
                        {
                            return false;
                        }
                    }
                }
                return true;
            }
            else
            {
                return true;
            }
        }
        /// <summary>
        /// 检查文件名中是否有非法字符
        /// </summary>
        /// <returns></returns>
        private bool pCheckFileName()
        {
            // These nine characters are refused in both the name and the suffix. Other characters
            // pass this check.
            List<string> list = new List<string>
            {
                "\\", "/", ":", "*", "?", "\"", "<", ">", "|",
            };
            foreach (string s in list)
            {
                if (tBox_Name.Text.Contains(s) || tBox_Suffix.Text.Contains(s))
                {
                    return false;
                }
            }
            return true;
        }

        private void VELLATRA_Rename_Load(object sender, EventArgs e)
        {
            // Records the starting name. The value is taken at Load, so setting L_String or
            // L_Suffix later does not change what the duplicate check compares against.
            OriString = L_String + L_Suffix;
            tBox_Name.SelectionLength = 0;
            tBox_Name.SelectionStart = tBox_Name.TextLength;
            if (L_UseDefaultList)
            {
                // The four default entries are date and time stamps in brackets, taken once when
                // the form loads.
                string str1 = "[" + DateTime.Now.ToString("yyyy-MM-dd") + "]";
                string str2 = "[" + DateTime.Now.ToString("yyyy.MM.dd") + "]";
                string str3 = "[" + DateTime.Now.ToString("yyyy-MM-dd-HH-mm-ss") + "]";
                string str4 = "[" + DateTime.Now.ToString("HH-mm-ss") + "]";
                List<string> list = new List<string>() { str1, str2, str3, str4 };
                cBox_List.DataSource = list;
                cBox_List.SelectedIndex = 0;
            }
            else
            {
                cBox_List.DataSource = L_InsertList;
                // Index 0 is set only when the list has items, because an empty caller list has no
                // index 0.
                if (cBox_List.Items.Count > 0) cBox_List.SelectedIndex = 0;
            }
        }
        private void btn_Insert_Click(object sender, EventArgs e)
        {
            // Reads the caret and selection before the text is rewritten, since assigning Text can
            // reset both.
            int iSelStart = tBox_Name.SelectionStart;
            int iSelLength = tBox_Name.SelectionLength;
            string sItem = cBox_List.SelectedItem == null ? "" : cBox_List.SelectedItem.ToString();
            if (sItem != "")
            {
                // Replaces the selection with the chosen entry. For "abc" with start 1, length 1
                // and entry "[X]", the text becomes "a[X]c" and the caret moves to 4, just after
                // the insert.
                tBox_Name.Text = tBox_Name.Text.Remove(iSelStart, iSelLength);
                tBox_Name.Text = tBox_Name.Text.Insert(iSelStart, sItem);
                tBox_Name.Focus();
                tBox_Name.SelectionStart = iSelStart + sItem.Length;
                tBox_Name.SelectionLength = 0;
            }
        }
        private void btn_Cancel_Click(object sender, EventArgs e)
        {
            L_DialogResult = false;
            Close();
        }
        private void btn_OK_Click(object sender, EventArgs e)
        {
            // Only the name box is tested for emptiness, so an empty name is refused even when a
            // suffix is present.
            if (tBox_Name.Text == "")
            {
                MessageBox.Show("请输入内容！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                tBox_Name.Focus();
                return;
            }
            if (!pCheckSame())
            {
                MessageBox.Show("文件名重复，请重新输入！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                tBox_Name.Focus();
                return;
            }
            if (L_IsFileName)
            {
                if (!pCheckFileName())
                {
                    MessageBox.Show("非法文件名，请重新输入！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    tBox_Name.Focus();
                    return;
                }
            }
            // L_DialogResult is set before Close, and callers read it after the form closes.
            L_DialogResult = true;
            Close();
        }
        private void tBox_Name_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
            {
                btn_OK_Click(sender, e);
            }
        }
        private void pBox_Home_Click(object sender, EventArgs e)
        {
            tBox_Name.SelectionStart = 0;
            tBox_Name.SelectionLength = 0;
        }
        private void pBox_End_Click(object sender, EventArgs e)
        {
            tBox_Name.SelectionStart = tBox_Name.TextLength;
        }
        private void pBox_Select_Click(object sender, EventArgs e)
        {
            // Selects everything before the last dot. "a.b.c" splits into three parts, the loop
            // rebuilds "a.b." with length 4, and the selection covers its first 3 characters,
            // "a.b".
            if (tBox_Name.Text.Contains("."))
            {
                string temp_str = "";
                string[] temp_szArray = tBox_Name.Text.Split('.');
                for (int i = 0; i < temp_szArray.Length - 1; i++)
                {
                    temp_str = temp_str + temp_szArray[i] + ".";
                }
                tBox_Name.SelectionStart = 0;
                // A leading dot gives zero length: ".txt" rebuilds as "." and selects nothing.
                tBox_Name.SelectionLength = temp_str.Length - 1;
            }
            else
            {
                tBox_Name.SelectAll();
            }
        }
        private void lbl_Insert_Click(object sender, EventArgs e)
        {
            int iCaret = tBox_Note.SelectionStart;
            // Inserts the literal token "[ENTER]" at the caret instead of a line break. The 7
            // below is the length of that token, so the caret lands just after it.
            tBox_Note.Text = tBox_Note.Text.Insert(iCaret, "[ENTER]");
            tBox_Note.SelectionLength = 0;
            tBox_Note.SelectionStart = iCaret + 7;
            tBox_Note.Focus();
        }
        private void tBox_Note_KeyPress(object sender, KeyPressEventArgs e)
        {
            // A carriage return in the note box submits the form, the same as Enter in the name
            // box.
            if (e.KeyChar == '\r')
            {
                btn_OK_Click(sender, e);
            }
        }
    }
}
