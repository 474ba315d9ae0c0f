/*
 * Quick launcher over the dtM table. Every change to the code box calls pFilter, which rebuilds
 * lsShow and the list box in step. A list index therefore always points at the same row in lsShow.
 * Enter or a double-click calls pRun, which starts the selected row's PATH with Process.Start and
 * closes the form only if the start succeeds.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Windows.Forms;
using DrareTec;
using VellaRio.SQL;

namespace ELVOTRO
{
    /// <summary>
    /// 快捷启动器：输入简码（或名称的一部分），回车打开所选启动项的路径（应用、文件夹、网址）
    /// </summary>
    public partial class Frm_Linked : Form
    {
        public Frm_Linked()
        {
            InitializeComponent();
            this.Icon = Res_LOGO.LOGO;
        }
        /// <summary>
        /// [输入]启动项表（CODE, NAME, PATH, NOTE）
        /// </summary>
        public DataTable dtM { get; set; }

        /// <summary>
        /// Holds the rows currently listed, in list order, so the selected index can be used to
        /// find the row.
        /// </summary>
        private List<DataRow> lsShow = new List<DataRow>();

        private void Frm_Linked_Load(object sender, EventArgs e)
        {
            pFilter();
        }

        /// <summary>
        /// 列出简码以输入开头、或名称包含输入的启动项（不分大小写）
        /// </summary>
        private void pFilter()
        {
            // An empty key lists every row, because any code starts with an empty string.
            string sKey = tBox_Code.Text.Trim();
            lsShow.Clear();
            lBox_Links.BeginUpdate();
            lBox_Links.Items.Clear();
            if (dtM != null)
            {
                foreach (DataRow r in dtM.Rows)
                {
                    string sCode = L_Func.DBToString(r["CODE"]), sName = L_Func.DBToString(r["NAME"]);
                    // Example: the key "no" matches code "NO1" by prefix, or the name "Notes" by
                    // substring, in any letter case.
                    if (sCode.StartsWith(sKey, StringComparison.OrdinalIgnoreCase) || sName.IndexOf(sKey, StringComparison.OrdinalIgnoreCase) >= 0)
                    {
                        lsShow.Add(r);
                        lBox_Links.Items.Add(sCode + "    " + sName);
                    }
                }
            }
            lBox_Links.EndUpdate();
            // Preselects the first match so Enter works without touching the list.
            if (lBox_Links.Items.Count > 0)
                lBox_Links.SelectedIndex = 0;
        }

        /// <summary>
        /// 打开所选启动项，成功后关闭
        /// </summary>
        private void pRun()
        {
            if (lBox_Links.SelectedIndex < 0)
                return;
            try
            {
                // If the start fails, the tip shows the error and the launcher stays open.
                Process.Start(L_Func.DBToString(lsShow[lBox_Links.SelectedIndex]["PATH"]));
                this.Close();
            }
            catch (Exception ex)
            {
                LTipSimple.Show(lBox_Links, "无法打开：" + ex.Message, LTipMsg.Error);
            }
        }

        private void tBox_Code_TextChanged(object sender, EventArgs e)
        {
            pFilter();
        }

        private void tBox_Code_KeyDown(object sender, KeyEventArgs e)
        {
            // Up and down move through the list while the caret stays in the code box.
            if (e.KeyCode == Keys.Enter)
                pRun();
            else if (e.KeyCode == Keys.Escape)
                this.Close();
            else if (e.KeyCode == Keys.Down && lBox_Links.SelectedIndex < lBox_Links.Items.Count - 1)
                lBox_Links.SelectedIndex++;
            else if (e.KeyCode == Keys.Up && lBox_Links.SelectedIndex > 0)
                lBox_Links.SelectedIndex--;
            else
                return;
            // Only keys the form acted on are marked handled. Other keys reach the text box
            // normally.
            e.Handled = true;
        }

        private void lBox_Links_DoubleClick(object sender, EventArgs e)
        {
            pRun();
        }
    }
}
