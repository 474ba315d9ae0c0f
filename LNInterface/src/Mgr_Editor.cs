/*
 * Shows editor details as rows in a ListView split into the designer's Base, Author and Msg
 * groups. L_pShow clears the list and refills it within one BeginUpdate/EndUpdate batch. The
 * Resize handler keeps the description column filling the width.
 */
using System.Collections.Generic;
using System.Windows.Forms;

namespace LNInterface
{
    /// <summary>
    /// 编辑器信息显示：基本信息、作者信息、相关信息三组（笔记程序的“已加载编辑器”与编辑器管理程序共用）
    /// </summary>
    public partial class Mgr_Editor : UserControl
    {
        public Mgr_Editor()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 显示编辑器信息，三个参数均为null时清空
        /// </summary>
        public void L_pShow(Dictionary<string, string> L_Base, Dictionary<string, string> L_Author, Dictionary<string, string> L_Msg)
        {
            listView1.BeginUpdate();
            listView1.Items.Clear();
            pAdd("Base", L_Base);
            pAdd("Author", L_Author);
            pAdd("Msg", L_Msg);
            listView1.EndUpdate();
        }

        private void pAdd(string sGroup, Dictionary<string, string> dic)
        {
            // A null dictionary leaves its group empty, so passing three nulls only clears the
            // list.
            if (dic == null)
                return;
            foreach (var item in dic)
            {
                ListViewItem ll = new ListViewItem(item.Key, listView1.Groups[sGroup]);
                ll.SubItems.Add(item.Value);
                listView1.Items.Add(ll);
            }
        }

        /// <summary>
        /// For example, a client width of 370 gives 220. Below 250 pixels the column stays at 100
        /// and the view scrolls sideways.
        /// </summary>
        private void listView1_Resize(object sender, System.EventArgs e)
        {
            // The description column takes the width left after the 150-pixel title column.
            colValue.Width = System.Math.Max(100, listView1.ClientSize.Width - colKey.Width);
        }
    }
}
