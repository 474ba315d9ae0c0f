/*
 * Dialog for reordering sibling categories: the caller fills L_dicNameGuid with names mapped to
 * GUIDs, and Load lists the names and selects the first. The up and down buttons shift the
 * selected name one place. OK maps the listed names back through the dictionary to build L_Guids
 * in the new order, while Cancel leaves L_Guids unset.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace ELVOTRO
{
    /// <summary>
    /// 类别排序：调整子类别的先后顺序
    /// </summary>
    public partial class Frm_ModeSort : Form
    {
        public Frm_ModeSort()
        {
            InitializeComponent();
            this.Icon = Res_LOGO.LOGO;
        }
        /// <summary>
        /// [输入]子类别 名称-GUID（按当前顺序）
        /// </summary>
        public Dictionary<string, string> L_dicNameGuid { get; set; }
        /// <summary>
        /// [输出]调整后顺序的子类别GUID
        /// </summary>
        public IEnumerable<string> L_Guids { get; set; }

        private void Frm_ModeSort_Load(object sender, EventArgs e)
        {
            lBox_Names.Items.Clear();
            foreach (string sName in L_dicNameGuid.Keys)
                lBox_Names.Items.Add(sName);
            if (lBox_Names.Items.Count > 0)
                lBox_Names.SelectedIndex = 0;
        }

        /// <summary>
        /// 选中项上移(-1)/下移(1)
        /// </summary>
        private void pMove(int iStep)
        {
            int i = lBox_Names.SelectedIndex;
            // Does nothing when no item is selected or the step would leave the list; e.g. with 3
            // items, moving index 2 down gives 3, which is out of range.
            if (i < 0 || i + iStep < 0 || i + iStep >= lBox_Names.Items.Count)
                return;
            object item = lBox_Names.Items[i];
            lBox_Names.Items.RemoveAt(i);
            lBox_Names.Items.Insert(i + iStep, item);
            lBox_Names.SelectedIndex = i + iStep;
        }

        private void btn_Up_Click(object sender, EventArgs e) { pMove(-1); }

        private void btn_Down_Click(object sender, EventArgs e) { pMove(1); }

        private void btn_Cancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }

        private void btn_OK_Click(object sender, EventArgs e)
        {
            // ToList copies the order now, so the result no longer depends on the ListBox after
            // the form closes.
            this.L_Guids = lBox_Names.Items.Cast<string>().Select(s => L_dicNameGuid[s]).ToList();
            this.DialogResult = DialogResult.OK;
        }
    }
}
