/*
 * Shows every string of ls_All as a checkable row and keeps a live "checked / total" count in the
 * label. On confirm it stores the checked row indices in ls_SelectIndex and closes with OK. The
 * caller must set ls_All before the form loads. Cancel does not assign ls_SelectIndex here.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DrareTec;

namespace ELVOTRO
{
    /// <summary>
    /// 多选：勾选 ls_All 中的若干项，由 ls_SelectIndex 返回所选项在 ls_All 中的序号（升序）
    /// </summary>
    public partial class Frm_SelectMulti : Form
    {
        public Frm_SelectMulti()
        {
            InitializeComponent();
            this.Icon = Res_LOGO.LOGO;
        }

        /// <summary>
        /// [输入]全部项
        /// </summary>
        public List<string> ls_All { get; set; }
        /// <summary>
        /// [输出]所选项的序号
        /// </summary>
        public List<int> ls_SelectIndex { get; set; }

        private void Frm_SelectMulti_Load(object sender, EventArgs e)
        {
            clBox_All.Items.AddRange(ls_All.ToArray());
            pShowCount();
        }

        /// <summary>
        /// iChange lets the ItemCheck handler count a change that CheckedIndices does not show yet;
        /// every other caller passes 0.
        /// </summary>
        private void pShowCount(int iChange = 0)
        {
            lbl_Count.Text = "已选：" + (clBox_All.CheckedIndices.Count + iChange) + " / " + clBox_All.Items.Count;
        }

        private void pCheckAll(bool bInvert)
        {
            // With bInvert false every row is checked; with true each row flips, so 3 checked of
            // 10 becomes 7. Each change raises ItemCheck, which refreshes the count.
            for (int i = 0; i < clBox_All.Items.Count; i++)
                clBox_All.SetItemChecked(i, bInvert ? !clBox_All.GetItemChecked(i) : true);
        }

        private void btn_All_Click(object sender, EventArgs e) { pCheckAll(false); }

        private void btn_Invert_Click(object sender, EventArgs e) { pCheckAll(true); }

        /// <summary>
        /// Example: 3 of 10 are checked and an unchecked row is being checked, so 1 - 0 = +1 and
        /// the label reads 4 / 10.
        /// </summary>
        private void clBox_All_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            // ItemCheck 在勾选状态改变之前触发，计数加上这一项的变化
            pShowCount((e.NewValue == CheckState.Checked ? 1 : 0) - (e.CurrentValue == CheckState.Checked ? 1 : 0));
        }

        private void btn_OK_Click(object sender, EventArgs e)
        {
            // With zero checked rows the dialog stays open and shows a tip. CheckedIndices runs in
            // ascending index order, so the list lines up with positions in ls_All.
            if (clBox_All.CheckedIndices.Count == 0) { LTipSimple.Show(clBox_All, "未选择任何项！", LTipMsg.Error); return; }
            ls_SelectIndex = new List<int>();
            foreach (int i in clBox_All.CheckedIndices) ls_SelectIndex.Add(i);
            this.DialogResult = DialogResult.OK;
        }

        private void btn_Cancel_Click(object sender, EventArgs e) { this.DialogResult = DialogResult.Cancel; }
    }
}
