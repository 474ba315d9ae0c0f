using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using VellaRio.SQL;

namespace ELVOTRO
{
    public partial class Frm_Mgr : Form
    {
        private VELLATRA_SQLITE_NEW lsn;
        private DataTable dtValue = new DataTable();
        private List<string> lsNames = new List<string>();
        private ListBox lBox_List;
        private ToolStrip toolStrip1;
        private ToolStripButton tBtn_Refresh;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripButton tBtn_Up;
        private ToolStripButton tBtn_Down;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripButton tBtn_Edit;
        private ToolStripButton tBtn_Del;
        private ToolStripSeparator toolStripSeparator3;
        private ToolStripButton tBtn_Add;
        private ToolStripButton tBtn_Note;
        private Panel panel1;
        private ToolStripButton tBtn_Default;

        public Frm_Mgr()
        {
            InitializeComponent();
            this.Icon = Res_LOGO.LOGO;
        }

        /// <summary>
        /// 标题
        /// </summary>
        public string L_sTitle { get; set; }
        /// <summary>
        /// 数据库路径
        /// </summary>
        public string L_sPathDB { get; set; }
        /// <summary>
        /// 数据库密码
        /// </summary>
        public string L_sPathDBP { get; set; }
        /// <summary>
        /// 查询sql【GUID 列1 ~ 通用】
        /// </summary>
        public string L_sSql_Load { get; set; }
        /// <summary>
        /// 名称列
        /// </summary>
        public string L_sColumns_Load { get; set; }
        /// <summary>
        /// 查询sql【排序列 ~ Order】
        /// </summary>
        public string L_sSql_Switch { get; set; }
        /// <summary>
        /// 排序列
        /// </summary>
        public string L_sColumns_Switch { get; set; }
        /// <summary>
        /// 新增sql [Guid Lid 列1 ~ 自定义]
        /// </summary>
        public string L_sSql_Add { get; set; }
        /// <summary>
        /// 新增sql列1 ~ 自定义
        /// </summary>
        public List<string> L_lsColumns_Add { get; set; }
        /// <summary>
        /// Lid列
        /// </summary>
        public string L_sColumns_Lid { get; set; }
        /// <summary>
        /// 修改sql 列1 ~ 自定义
        /// </summary>
        public string L_sSql_Edit { get; set; }
        public List<string> L_lsColumns_Edit { get; set; }
        /// <summary>
        /// 删除sql [GUID] ~ 自定义
        /// </summary>
        public string L_sSql_Delete { get; set; }
        public string L_sNote { get; set; }
        /// <summary>
        /// 【从外部传入】用户控件
        /// </summary>
        public Control  L_cViewer { get; set; }
        /// <summary>
        /// 恢复默认按钮 可见性
        /// </summary>
        public bool L_bDefaultVisible
        {
            get => tBtn_Default.Visible;
            set => tBtn_Default.Visible = value;
        }


        /// <summary>
        /// 应用加载
        /// </summary>
        private void pLoad()
        {
            this.L_SelectedChanged?.Invoke(this, new L_EventArgs(this.L_cViewer, false, null));

            dtValue = lsn.GetDataTable(this.L_sSql_Load, out string err);
            lsNames = new List<string>();
            lBox_List.Items.Clear();
            if (string.IsNullOrEmpty(err))
            {
                lBox_List.BeginUpdate();
                foreach (DataRow dr in dtValue.Rows)
                {
                    lBox_List.Items.Add(L_Func.DBToString(dr[L_sColumns_Load]));
                    lsNames.Add(L_Func.DBToString(dr[L_sColumns_Load]));
                }
                lBox_List.EndUpdate();
            }
            else
            {
                MessageBox.Show("读取数据时出错：\r\n" + err, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                this.Close();
            }
        }

        /// <summary>
        /// 应用保存
        /// </summary>
        /// <param name="bAddEdit"></param>
        /// <param name="dicNV"></param>
        public void L_pSave(bool bAddEdit, Dictionary<string, object> dicNV)
        {
            if (bAddEdit)
            {
                List<string> lName = new List<string>() { "GUID", L_sColumns_Lid};
                List<object> lValue = new List<object>() { Guid.NewGuid().ToString("N"), DateTime.Now.Ticks };

                foreach (var item in dicNV) { lName.Add(item.Key); lValue.Add(item.Value); }
                var err = lsn.ExecSql(new VELLATRA_SQLITE_NEW.cParameter()
                {
                    cSql = this.L_sSql_Add,
                    cParaName = lName,
                    cParaValue = lValue
                });
                if (!string.IsNullOrEmpty(err))
                {
                    MessageBox.Show("保存时出错：\r\n" + err, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else { pLoad(); }
            }
            else
            {
                List<string> lName = new List<string>();
                List<object> lValue = new List<object>();
                foreach (var item in dicNV) { lName.Add(item.Key); lValue.Add(item.Value); }

                var err = lsn.ExecSql(new VELLATRA_SQLITE_NEW.cParameter()
                {
                    cSql = this.L_sSql_Edit,
                    cParaName = lName,
                    cParaValue = lValue
                });
                if (!string.IsNullOrEmpty(err))
                {
                    MessageBox.Show("保存时出错：\r\n" + err, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else { pLoad(); }
            }
        }

        #region 应用事件
        /// <summary>
        /// 加载
        /// </summary>
        public delegate void L_SelectedChangedEventHandler(Frm_Mgr sender, L_EventArgs e);
        public event L_SelectedChangedEventHandler L_SelectedChanged;

        /// <summary>
        /// 新增
        /// </summary>
        public delegate void L_AddEventHandler(Frm_Mgr sender, L_EventArgs e);
        public event L_AddEventHandler         L_Add;

        /// <summary>
        /// 修改
        /// </summary>
        public delegate void L_EditEventHandler(Frm_Mgr sender, L_EventArgs e);
        public event L_EditEventHandler         L_Edit;

        /// <summary>
        /// 恢复默认
        /// </summary>
        public delegate void L_DefaultEventHandler(Frm_Mgr sender, L_EventArgs e);
        public event L_DefaultEventHandler L_Default;
        #endregion


        private void Frm_Mgr_Load(object sender, EventArgs e)
        {
            this.Text = this.L_sTitle;
            this.lsn = new VELLATRA_SQLITE_NEW($"data source={this.L_sPathDB};password={this.L_sPathDBP};");

            L_cViewer.Dock = DockStyle.Fill;
            panel1.Controls.Add(L_cViewer);
            pLoad();
        }

        private void tBtn_Refresh_Click(object sender, EventArgs e)
        {
            pLoad();
        }

        private void tBtn_Up_Click(object sender, EventArgs e)
        {
            if (lBox_List.SelectedIndex > 0)
            {
                var Index    = lBox_List.SelectedIndex;
                var Guid     = L_Func.DBToString(dtValue.Rows[Index      ]["GUID"]);
                var Order    = L_Func.DBToString(dtValue.Rows[Index      ][L_sColumns_Switch]);
                var GuidP    = L_Func.DBToString(dtValue.Rows[Index - 1  ]["GUID"]);
                var OrderP   = L_Func.DBToString(dtValue.Rows[Index - 1  ][L_sColumns_Switch]);

                List<VELLATRA_SQLITE_NEW.cParameter> lcp = new List<VELLATRA_SQLITE_NEW.cParameter>();
                lcp.Add(new VELLATRA_SQLITE_NEW.cParameter()
                {
                    cSql = this.L_sSql_Switch,
                    cParaName = new List<string>() { L_sColumns_Switch,"GUID"},
                    cParaValue=new List<object>() { OrderP , Guid}
                });
                lcp.Add(new VELLATRA_SQLITE_NEW.cParameter()
                {
                    cSql = this.L_sSql_Switch,
                    cParaName = new List<string>() { L_sColumns_Switch, "GUID" },
                    cParaValue = new List<object>() { Order, GuidP }
                });
                string err = lsn.ExecSql(lcp);
                if (!string.IsNullOrEmpty(err))
                {
                    MessageBox.Show("保存时出错：\r\n" + err, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else
                {
                    pLoad();
                    lBox_List.SelectedIndex = Index - 1;
                }
            }
        }

        private void tBtn_Down_Click(object sender, EventArgs e)
        {
            if (lBox_List.SelectedIndex > -1 && lBox_List.SelectedIndex < lBox_List.Items.Count-1)
            {
                var Index = lBox_List.SelectedIndex;
                var Guid = L_Func.DBToString(dtValue.Rows[Index]["GUID"]);
                var Order = L_Func.DBToString(dtValue.Rows[Index][L_sColumns_Switch]);
                var GuidN = L_Func.DBToString(dtValue.Rows[Index + 1]["GUID"]);
                var OrderN = L_Func.DBToString(dtValue.Rows[Index + 1][L_sColumns_Switch]);

                List<VELLATRA_SQLITE_NEW.cParameter> lcp = new List<VELLATRA_SQLITE_NEW.cParameter>();
                lcp.Add(new VELLATRA_SQLITE_NEW.cParameter()
                {
                    cSql = this.L_sSql_Switch,
                    cParaName = new List<string>() { L_sColumns_Switch, "GUID" },
                    cParaValue = new List<object>() { OrderN, Guid }
                });
                lcp.Add(new VELLATRA_SQLITE_NEW.cParameter()
                {
                    cSql = this.L_sSql_Switch,
                    cParaName = new List<string>() { L_sColumns_Switch, "GUID" },
                    cParaValue = new List<object>() { Order, GuidN }
                });
                string err = lsn.ExecSql(lcp);
                if (!string.IsNullOrEmpty(err))
                {
                    MessageBox.Show("保存时出错：\r\n" + err, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else
                {
                    pLoad();
                    lBox_List.SelectedIndex = Index + 1;
                }
            }
        }

        private void tBtn_Edit_Click(object sender, EventArgs e)
        {
            if (lBox_List.SelectedIndex > -1)
            {
                var SIndex = lBox_List.SelectedIndex;
                var guid = L_Func.DBToString(dtValue.Rows[SIndex]["GUID"]);

                List<string> lsNames=new List<string>(this.lsNames);
                lsNames.RemoveAt(SIndex);

                Dictionary<string, object> dic = new Dictionary<string, object>()
                {
                    {"repetition",lsNames }, {"GUID",guid}
                };
                foreach (var item in L_lsColumns_Edit)
                {
                    dic.Add(item, L_Func.DBToString(dtValue.Rows[SIndex][item]));
                }
                this.L_Edit?.Invoke(this, new L_EventArgs(false, dic));
            }
        }

        private void tBtn_Del_Click(object sender, EventArgs e)
        {
            if (lBox_List.SelectedIndex > -1)
            {
                if (MessageBox.Show("确定删除吗？\r\n此操作不可恢复！","警告", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
                {
                    var guid = L_Func.DBToString(dtValue.Rows[lBox_List.SelectedIndex]["GUID"]);
                    string err = lsn.ExecSql(L_sSql_Delete.Replace("[GUID]", guid.Replace("'", "''")));
                    if(!string.IsNullOrEmpty(err))
                        MessageBox.Show("删除时出错：\r\n" + err, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    pLoad();
                }
            }
        }

        private void tBtn_Add_Click(object sender, EventArgs e)
        {
            this.L_Add?.Invoke(this, new L_EventArgs(true, new Dictionary<string, object>() { { "repetition", this.lsNames } }));
        }

        private void tBtn_Note_Click(object sender, EventArgs e)
        {
            MessageBox.Show(this.L_sNote, "说明");
        }

        private void lBox_List_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (lBox_List.SelectedIndex > -1)
            {
                var SIndex = lBox_List.SelectedIndex;
                Dictionary<string, object> dic = new Dictionary<string, object>();
                foreach (var item in L_lsColumns_Edit)
                {
                    dic.Add(item, L_Func.DBToString(dtValue.Rows[SIndex][item]));
                }
                this.L_SelectedChanged?.Invoke(this, new L_EventArgs(this.L_cViewer, true, dic));
            }
        }

        private void tBtn_Default_Click(object sender, EventArgs e)
        {
            this.L_Default?.Invoke(this, new L_EventArgs(lsn));
            this.pLoad();
        }
    }
}
