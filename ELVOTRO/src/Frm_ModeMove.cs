/*
 * Dialog that picks a new parent for a category from a tree control: the caller sets the category
 * table, the moved category and its current parent, and setting the parent also preselects it in
 * the tree. When the tree raises its close event with true, the choice is rejected if it equals
 * the current parent or lies at or below the moved category. Otherwise it is stored in
 * L_SelectGuid and the dialog returns OK.
 */
using System;
using System.Data;
using System.Windows.Forms;
using DrareTec;
using VellaRio.SQL;

namespace ELVOTRO
{
    /// <summary>
    /// 移动类别：在类别树中选择新的父类别（不能是自身或其子类别）
    /// </summary>
    public partial class Frm_ModeMove : Form
    {
        public Frm_ModeMove()
        {
            InitializeComponent();
            this.Icon = Res_LOGO.LOGO;
        }
        /// <summary>
        /// [输入]类别表
        /// </summary>
        public DataTable L_DtMode { get { return lc_ModeTree.L_DtMode; } set { lc_ModeTree.L_DtMode = value; } }
        /// <summary>
        /// [输入]要移动的类别GUID
        /// </summary>
        public string L_MoveGuid { get; set; }
        /// <summary>
        /// [输入]要移动的类别当前的父类别GUID（树打开时选中它）
        /// </summary>
        public string L_MoveParentGuid { get { return sMoveParentGuid; } set { sMoveParentGuid = lc_ModeTree.L_SelectGuid = value; } }
        private string sMoveParentGuid;
        /// <summary>
        /// [输出]新的父类别GUID
        /// </summary>
        public string L_SelectGuid { get; set; }

        private void lc_ModeTree_L_Close(object sender, L_EventArgs e)
        {
            // A false value from the tree closes the dialog without output, so L_SelectGuid stays
            // unset.
            if (!(bool)e.obj)
            {
                this.DialogResult = DialogResult.Cancel;
                return;
            }
            string sSelect = lc_ModeTree.L_SelectGuid;
            // Choosing the current parent again would move nothing, so the dialog stays open after
            // the tip.
            if (sSelect == this.L_MoveParentGuid)
            {
                LTipSimple.Show(lc_ModeTree, "类别已在所选类别下！", LTipMsg.Error);
                return;
            }
            // Climbs from the chosen node to the top: meeting the moved category means the choice
            // is the category itself or one of its descendants.
            for (string s = sSelect; !string.IsNullOrEmpty(s) && s != "ROOT";)
            {
                if (s == this.L_MoveGuid)
                {
                    LTipSimple.Show(lc_ModeTree, "不能移动到自身或其子类别下！", LTipMsg.Error);
                    return;
                }
                // Single quotes are doubled so a GUID containing one cannot break the Select
                // filter; a GUID with no matching row sets s to null, which ends the climb and
                // accepts the choice.
                DataRow[] dr = L_DtMode.Select("GUIDMINE='" + s.Replace("'", "''") + "'");
                s = dr.Length > 0 ? L_Func.DBToString(dr[0]["GUIDPARENT"]) : null;
            }
            this.L_SelectGuid = sSelect;
            this.DialogResult = DialogResult.OK;
        }
    }
}
