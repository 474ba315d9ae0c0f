/*
 * A reusable list-manager window. It fills a list box from one column of a host-supplied DataTable
 * and docks a host-supplied Control in the right-hand panel. Toolbar clicks and selection changes
 * become events; those that concern a row carry the selected list index. The form itself never
 * changes the data: the host's handlers do that and can call pShowName to rebuild the list.
 * L_sTitle and L_cViewer must be set before the form loads.
 */
using FENDEDOR;
using System;
using System.Data;
using System.Windows.Forms;
using VellaRio.SQL;

namespace ELVOTRO {
    public partial class Frm_Mgr2 : Form {
        /// <summary>
        /// All nine delegates share one signature. The event argument is null for Load, Refresh,
        /// Add and Default, and an L_EventArgs wrapping the list index for the rest.
        /// </summary>
        public delegate void L_AddEventHandler(Frm_Mgr2 sender, L_EventArgs e);

        public delegate void L_DefaultEventHandler(Frm_Mgr2 sender, L_EventArgs e);

        public delegate void L_DeleteEventHandler(Frm_Mgr2 sender, L_EventArgs e);

        public delegate void L_DownEventHandler(Frm_Mgr2 sender, L_EventArgs e);

        public delegate void L_EditEventHandler(Frm_Mgr2 sender, L_EventArgs e);

        public delegate void L_LoadEventHandler(Frm_Mgr2 sender, L_EventArgs e);

        public delegate void L_RefreshEventHandler(Frm_Mgr2 sender, L_EventArgs e);

        public delegate void L_SelectedChangedEventHandler(Frm_Mgr2 sender, L_EventArgs e);

        public delegate void L_UpEventHandler(Frm_Mgr2 sender, L_EventArgs e);

        public Frm_Mgr2() {
            InitializeComponent();
            Icon = Res_LOGO.LOGO;
        }

        /// <summary>
        /// Each event is raised only when a handler is attached, so an unhandled button does
        /// nothing beyond its own checks.
        /// </summary>
        public event L_AddEventHandler L_Add;

        public event L_EditEventHandler L_Edit;

        public event L_SelectedChangedEventHandler L_SelectedChanged;

        public event L_DefaultEventHandler L_Default;

        public event L_LoadEventHandler L_Load;

        public event L_UpEventHandler L_Up;

        public event L_DownEventHandler L_Down;

        public event L_RefreshEventHandler L_Refresh;

        public event L_DeleteEventHandler L_Delete;

        public string L_sTitle { get; set; }

        public string L_sNote { get; set; }

        public Control L_cViewer { get; set; }

        /// <summary>
        /// pShowName reads its rows from this table, so it must be assigned before that call.
        /// </summary>
        public DataTable L_DatatableShow { get; set; }

        public bool L_bToolBarVisiable {
            get {
                return toolStrip1.Visible;
            }

            set {
                toolStrip1.Visible = value;
            }
        }

        public bool L_bDefaultVisible {
            get {
                return tBtn_Default.Visible;
            }

            set {
                tBtn_Default.Visible = value;
            }
        }

        public bool L_bNoteVisible {
            get {
                return tBtn_Note.Visible;
            }

            set {
                tBtn_Note.Visible = value;
            }
        }

        /// <summary>
        /// Hides or shows the separator together with the button. The getter reports only the
        /// button.
        /// </summary>
        public bool L_bRefreshVisible {
            get {
                return tBtn_Refresh.Visible;
            }

            set {
                tBtn_Refresh.Visible = value;
                toolStripSeparator1.Visible = value;
            }
        }

        /// <summary>
        /// The setter switches both arrows and their separator. The getter reports only the Up
        /// button.
        /// </summary>
        public bool L_bUpDownVisible {
            get {
                return tBtn_Up.Visible;
            }

            set {
                tBtn_Up.Visible = value;
                tBtn_Down.Visible = value;
                toolStripSeparator2.Visible = value;
            }
        }

        public bool L_bEditVisible {
            get {
                return tBtn_Edit.Visible;
            }

            set {
                tBtn_Edit.Visible = value;
            }
        }

        public bool L_bDeleteVisible {
            get {
                return tBtn_Del.Visible;
            }

            set {
                tBtn_Del.Visible = value;
                toolStripSeparator3.Visible = value;
            }
        }

        public bool L_bAddVisible {
            get {
                return tBtn_Add.Visible;
            }

            set {
                tBtn_Add.Visible = value;
            }
        }

        /// <summary>
        /// Adds one item per row, in row order, converted by L_Func.DBToString. List index n
        /// therefore matches row n, which is the index later passed in the events.
        /// </summary>
        public void pShowName(string name) {
            lBox_List.Items.Clear();
            lBox_List.BeginUpdate();
            foreach (DataRow row in L_DatatableShow.Rows) {
                lBox_List.Items.Add(L_Func.DBToString(row[name]));
            }
            lBox_List.EndUpdate();
        }

        /// <summary>
        /// Sets the title, docks the host's viewer to fill panel1, and only then raises L_Load, so
        /// the handler already sees the viewer in place.
        /// </summary>
        private void Frm_Mgr_Load(object sender, EventArgs e) {
            this.Text = L_sTitle;
            L_cViewer.Dock = DockStyle.Fill;
            panel1.Controls.Add(L_cViewer);
            if (L_Load != null)
                L_Load(this, null);
        }

        private void tBtn_Refresh_Click(object sender, EventArgs e) {
            if (L_Refresh != null)
                L_Refresh(this, null);
        }

        /// <summary>
        /// Disabled for the first item. The handler receives the old index, then the selection
        /// moves up: with item 3 selected, L_Up gets 3 and the selection becomes 2. Setting
        /// SelectedIndex to a new value also raises L_SelectedChanged for 2.
        /// </summary>
        private void tBtn_Up_Click(object sender, EventArgs e) {
            if (lBox_List.SelectedIndex > 0) {
                int idx = lBox_List.SelectedIndex;
                if (L_Up != null)
                    L_Up(this, new L_EventArgs(idx));
                lBox_List.SelectedIndex = idx - 1;
            }
        }

        /// <summary>
        /// Requires a selection that is not the last item. With 5 items, index 3 moves to 4, while
        /// index 4 is refused.
        /// </summary>
        private void tBtn_Down_Click(object sender, EventArgs e) {
            if (lBox_List.SelectedIndex > -1 && lBox_List.SelectedIndex < lBox_List.Items.Count - 1) {
                int idx = lBox_List.SelectedIndex;
                if (L_Down != null)
                    L_Down(this, new L_EventArgs(idx));
                lBox_List.SelectedIndex = idx + 1;
            }
        }

        /// <summary>
        /// After the edit handler, a Refresh is raised so the host can reload the list.
        /// </summary>
        private void tBtn_Edit_Click(object sender, EventArgs e) {
            if (lBox_List.SelectedIndex > -1) {
                int idx = lBox_List.SelectedIndex;
                if (L_Edit != null)
                    L_Edit(this, new L_EventArgs(idx));
                tBtn_Refresh_Click(sender, e);
            }
        }

        /// <summary>
        /// Nothing is raised unless the user answers Yes. Delete is followed by a Refresh.
        /// </summary>
        private void tBtn_Del_Click(object sender, EventArgs e) {
            if (lBox_List.SelectedIndex > -1) {
                if (MessageBox.Show("确定删除吗？\r\n此操作不可恢复！", "警告", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes) {
                    int idx = lBox_List.SelectedIndex;
                    if (L_Delete != null)
                        L_Delete(this, new L_EventArgs(idx));
                    tBtn_Refresh_Click(sender, e);
                }
            }
        }

        private void tBtn_Add_Click(object sender, EventArgs e) {
            if (L_Add != null)
                L_Add(this, null);
        }

        /// <summary>
        /// Shows L_sNote as entered, null included.
        /// </summary>
        private void tBtn_Note_Click(object sender, EventArgs e) {
            MessageBox.Show(L_sNote, "说明");
        }

        /// <summary>
        /// Index -1 (no selection) is not passed on.
        /// </summary>
        private void lBox_List_SelectedIndexChanged(object sender, EventArgs e) {
            if (lBox_List.SelectedIndex > -1) {
                int idx = lBox_List.SelectedIndex;
                if (L_SelectedChanged != null)
                    L_SelectedChanged(this, new L_EventArgs(idx));
            }
        }

        /// <summary>
        /// Refresh is raised even when no Default handler is attached.
        /// </summary>
        private void tBtn_Default_Click(object sender, EventArgs e) {
            if (L_Default != null)
                L_Default(this, null);
            tBtn_Refresh_Click(sender, e);
        }
    }
}
