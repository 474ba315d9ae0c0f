/*
 * Builds a category tree from L_DtMode by following GUIDPARENT links down from "ROOT", and
 * pre-selects the node keyed by L_SelectGuid. On OK it copies the chosen node's GUID, parent GUID
 * and name into the outputs and raises L_Close with true. Cancel raises false and leaves the
 * outputs as they were.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DrareTec;
using VellaRio.SQL;

namespace ELVOTRO
{
    /// <summary>
    /// 类别选择（弹出）：按GUIDPARENT建立类别树，选择后以L_Close告知（e.obj：是否已选择）
    /// </summary>
    public partial class LC_ModeTree : UserControl
    {
        /// <summary>
        /// One converter serves every recursive pCreateTree call.
        /// </summary>
        ColorConverter cc = new ColorConverter();
        public LC_ModeTree()
        {
            InitializeComponent();
        }

        public delegate void L_CloseEventHandler(object sender, L_EventArgs e);
        /// <summary>
        /// 关闭：e.obj为true表示已选择类别
        /// </summary>
        public event L_CloseEventHandler L_Close;

        /// <summary>
        /// [输入]类别表（GUIDPARENT, GUIDMINE, NAME, COLOR, NOTE），顶级类别的GUIDPARENT为"ROOT"
        /// </summary>
        public DataTable L_DtMode { get; set; }
        /// <summary>
        /// [输入输出]选择的类别GUID（输入时预先选中）
        /// </summary>
        public string L_SelectGuid { get; set; }
        /// <summary>
        /// [输出]选择的类别的父类别GUID
        /// </summary>
        public string L_ParentGuid { get; set; }
        /// <summary>
        /// [输出]选择的类别名称
        /// </summary>
        public string L_SelectName { get; set; }

        private void LC_ModeTree_Load(object sender, EventArgs e)
        {
            treeView1.Nodes.Clear();
            if (L_DtMode != null)
                pCreateTree(treeView1.Nodes, "ROOT", false);
            treeView1.ExpandAll();
            // Find matches node Name, which holds GUIDMINE, at every depth. A null L_SelectGuid is
            // searched as "" and normally selects nothing.
            TreeNode[] tFind = treeView1.Nodes.Find(L_SelectGuid ?? "", true);
            if (tFind.Length > 0)
                treeView1.SelectedNode = tFind[0];
        }

        /// <summary>
        /// TreeNode遍历创建：与主窗体类别树相同，子类别取COLOR为字体颜色
        /// </summary>
        private void pCreateTree(TreeNodeCollection nodes, string parentGuid, bool isChild)
        {
            // Quotes are doubled, so the parent a'b becomes GUIDPARENT='a''b'. Rows whose parent
            // chain never reaches "ROOT" are not shown.
            foreach (DataRow r in L_DtMode.Select("GUIDPARENT='" + parentGuid.Replace("'", "''") + "'"))
            {
                TreeNode treeNode = new TreeNode(L_Func.DBToString(r["NAME"]));
                treeNode.Name = L_Func.DBToString(r["GUIDMINE"]);
                treeNode.ToolTipText = L_Func.DBToString(r["NOTE"]);
                string sColor = L_Func.DBToString(r["COLOR"]);
                // Top-level nodes keep the default color. A child whose COLOR is a value like
                // "Red" or "#FF0000" takes it as its text color.
                if (isChild && !string.IsNullOrEmpty(sColor))
                    treeNode.ForeColor = (Color)cc.ConvertFromInvariantString(sColor);
                nodes.Add(treeNode);
                pCreateTree(treeNode.Nodes, treeNode.Name, true);
            }
        }

        private void btn_OK_Click(object sender, EventArgs e)
        {
            TreeNode tNode = treeView1.SelectedNode;
            if (tNode == null)
            {
                LTipSimple.Show(treeView1, "请选择类别！", LTipMsg.Error);
                return;
            }
            L_SelectGuid = tNode.Name;
            // A top-level node has no parent node, so "ROOT" is reported, matching the table's
            // value for top categories.
            L_ParentGuid = tNode.Parent == null ? "ROOT" : tNode.Parent.Name;
            L_SelectName = tNode.Text;
            L_Close?.Invoke(this, new L_EventArgs(true));
        }

        private void btn_Cancel_Click(object sender, EventArgs e)
        {
            L_Close?.Invoke(this, new L_EventArgs(false));
        }

        private void treeView1_NodeMouseDoubleClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            treeView1.SelectedNode = e.Node;
            // The node is selected first so that btn_OK_Click reads the double-clicked node rather
            // than the previous selection.
            btn_OK_Click(sender, e);
        }
    }
}
