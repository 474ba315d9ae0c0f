/*
 * Opens a notebook database from L_Path and L_P, gathers counts and sizes of its notes, history
 * versions and attachments behind a marquee progress dialog, then lists them in three groups of a
 * details ListView. Frm_Msg_Load builds the database handle and shows the progress dialog with
 * Lp_L_Do attached to its L_Do event. Lp_L_Do fills the long fields and the two editor
 * dictionaries, and pShow reads those fields back into rows only when the dialog returns OK.
 * Plain-text sizes are estimated from character counts, other sizes are summed from stored size
 * columns, and the real attachment figures come from files on disk.
 */
using VellaRio.FILE;
using VellaRio.SQL;
using LNStartUp;
using VellaRio.FORM;
using FENDEDOR;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace ELVOTRO
{
    /// <summary>
    /// 显示笔记簿详细信息
    /// </summary>
    public partial class Frm_Msg : Form
    {
        #region 变量

        //笔记总体积
        private long lAllNoteSize;
        //附件总体积
        private long lAllAttachSize;

        //附件文件夹体积
        private long lAttachFolderSize;
        //内嵌数据库附件体积
        private long lAttachEmbeddedSize;

        //笔记总数
        private long lAllNoteNum;
        //附件总数
        private long lAllAttachNum;

        //附件文件夹附件个数
        private long lAttachFolderNum;
        //内嵌数据库附件个数
        private long lAttachEmbeddedNum;

        //txt笔记数量
        private long lAllNoteTxtNum;
        //txt笔记体积
        private long lAllNoteTxtSize;

        //rtf笔记数量
        private long lAllNoteRtfNum;
        //rtf笔记体积
        private long lAllNoteRtfSize;

        //附件文件夹附件个数（真实值）
        private long lAttachFolderRealNum;
        //附件文件夹体积（真实值）
        private long lAttachFolderRealSize;

        //历史笔记数量
        private long lAllNoteEditNum;
        //历史笔记体积
        private long lAllNoteEditSize;

        /// <summary>
        /// Row count per extra editor, keyed by show name plus suffix; dicNoteEditorsSize is filled
        /// in the same loop with the same key, so both hold the same keys in the same order, which
        /// pShow relies on when it pairs them by index.
        /// </summary>
        private Dictionary<string, long> dicNoteEditorsNum;
        private Dictionary<string, long> dicNoteEditorsSize;

        /// <summary>
        /// Created in Frm_Msg_Load before the progress dialog is shown, and queried in Lp_L_Do.
        /// </summary>
        private VELLATRA_SQLITE_NEW lsql_Main;

        //存储模块名称
        private List<string> lsAllEditorModuleName;
        /// <summary>
        /// Parallel to lsAllEditorModuleName: index i of all three lists describes the same editor,
        /// and the show name and suffix at i form that editor's dictionary key.
        /// </summary>
        private List<string> lsAllEditorShowName;
        private List<string> lsAllEditorSuffix;

        /// <summary>
        /// The same three parallel lists, built from the history-version table instead of the main
        /// table.
        /// </summary>
        private List<string> lsAllEditorModuleNameEdit;
        private List<string> lsAllEditorShowNameEdit;
        private List<string> lsAllEditorSuffixEdit;

        #endregion

        #region 构造函数

        public Frm_Msg()
        {
            InitializeComponent();

            this.Icon = Res_LOGO.LOGO;
        }

        #endregion

        #region 公有属性和事件

        /// <summary>
        /// 文件路径
        /// </summary>
        public string L_Path
        {
            get;
            set;
        }

        /// <summary>
        /// 文件密码
        /// </summary>
        public string L_P
        {
            get;
            set;
        }

        /// <summary>
        /// 笔记簿名称
        /// </summary>
        public string L_Name
        {
            // Write-only: the value goes straight to the toolbar label and is not stored.
            set
            {
                this.tlbl_Name.Text = value;
            }
        }

        private void toolStripButton1_Click(object sender, EventArgs e)
        {

            // The stated rate of 143 B per 100 characters is the 1.43 factor used in pCalcTxtSize.
            string strMsg = "一、估算" + "\r\n" +
                            "对于纯文本而言，按UTF-8编码，平均100字符143B进行估算体积。" + "\r\n" +
                            "\r\n" +
                            "二、理论值与真实值" + "\r\n" +
                            "因为[普通附件]的附件是存放在软件ATTACH文件夹内的，所以存在附件发生增减的可能性，比如人为删除、其他软件删除等等。" + "\r\n" +
                            "1，理论值：是数据库中所记载的[普通附件]的数量和体积。" + "\r\n" +
                            "2，真实值：是ATTACH文件夹内该笔记簿的附件数量和体积。" + "\r\n" +
                            "";
            MessageBox.Show(strMsg, "相关说明");
        }

        #endregion

        #region 公有函数

        /// <summary>
        /// 将字节数换算为合适的单位
        /// </summary>
        /// <param name="lb">字节数</param>
        /// <param name="sUnit">单位</param>
        /// <returns>换算后的数值</returns>
        private double pGetSize(long lb, out string sUnit)
        {
            double dValue = 0;

            // The thresholds are strict, so exactly 1024 bytes stays "1024 B" and exactly 1048576
            // bytes shows as "1024 KB", while 1536 bytes gives 1536 / 1024 = 1.5 KB; every branch
            // rounds to two decimals.
            if (lb > 1024 * 1024 * 1024)
            {
                sUnit = "GB";
                dValue = Math.Round(Convert.ToDouble(lb) / 1073741824, 2);
            }
            else if (lb > 1024 * 1024)
            {
                sUnit = "MB";
                dValue = Math.Round(Convert.ToDouble(lb) / 1048576, 2);
            }
            else if (lb > 1024)
            {
                sUnit = "KB";
                dValue = Math.Round(Convert.ToDouble(lb) / 1024, 2);
            }
            else
            {
                sUnit = "B";
                dValue = Math.Round(Convert.ToDouble(lb), 2);
            }
            return dValue;
        }

        private void pShow()
        {
            // Clear removes both items and columns, which is why the columns are added again right
            // after it.
            this.listView1.Clear();

            //添加列标题
            this.listView1.Columns.Add("标题", 300, HorizontalAlignment.Left);
            // The width follows the form's outer width at the time pShow runs, leaving 50 pixels
            // besides the 300-pixel first column.
            this.listView1.Columns.Add("说明", this.Width - 350, HorizontalAlignment.Left);

            this.listView1.Groups.Add(new ListViewGroup("Base", "基本信息"));
            this.listView1.Groups.Add(new ListViewGroup("Note", "笔记信息"));
            this.listView1.Groups.Add(new ListViewGroup("Attach", "附件信息"));

            // Redrawing is suspended until EndUpdate at the end of the method, so the rows appear
            // together.
            this.listView1.BeginUpdate();
            //字段1
            ListViewItem lvi0 = new ListViewItem();
            lvi0.Text = "笔记总数量";
            lvi0.SubItems.Add(lAllNoteNum.ToString());
            // Each item is added to its group and also to the list's Items, because group
            // membership alone does not display an item.
            this.listView1.Groups["Base"].Items.Add(lvi0);
            this.listView1.Items.Add(lvi0);

            //字段1
            ListViewItem lvi10 = new ListViewItem();
            lvi10.Text = "笔记总体积（估算）";
            string sUnit3;
            lvi10.SubItems.Add(string.Format("{0} {1}", pGetSize(lAllNoteSize, out sUnit3), sUnit3));
            this.listView1.Groups["Base"].Items.Add(lvi10);
            this.listView1.Items.Add(lvi10);

            //字段2
            ListViewItem lvi1 = new ListViewItem();
            lvi1.Text = "附件总数量";
            lvi1.SubItems.Add(lAllAttachNum.ToString());
            this.listView1.Groups["Base"].Items.Add(lvi1);
            this.listView1.Items.Add(lvi1);

            //字段3
            ListViewItem lvi2 = new ListViewItem();
            lvi2.Text = "附件总体积";
            string sUnit;
            lvi2.SubItems.Add(string.Format("{0} {1}", pGetSize(lAllAttachSize, out sUnit), sUnit));
            this.listView1.Groups["Base"].Items.Add(lvi2);
            this.listView1.Items.Add(lvi2);

            //字段1
            ListViewItem lvi12 = new ListViewItem();
            lvi12.Text = "历史版本笔记总数量";
            lvi12.SubItems.Add(lAllNoteEditNum.ToString());
            this.listView1.Groups["Base"].Items.Add(lvi12);
            this.listView1.Items.Add(lvi12);

            //字段2
            ListViewItem lvi13 = new ListViewItem();
            lvi13.Text = "历史版本笔记总体积（估算）";
            string sUnit4;
            lvi13.SubItems.Add(string.Format("{0} {1}", pGetSize(lAllNoteEditSize, out sUnit4), sUnit4));
            this.listView1.Groups["Base"].Items.Add(lvi13);
            this.listView1.Items.Add(lvi13);

            //字段1
            ListViewItem lvi3 = new ListViewItem();
            lvi3.Text = "标准笔记（.txt）数量";
            lvi3.SubItems.Add(lAllNoteTxtNum.ToString());
            this.listView1.Groups["Note"].Items.Add(lvi3);
            this.listView1.Items.Add(lvi3);

            //字段2
            ListViewItem lvi4 = new ListViewItem();
            lvi4.Text = "标准笔记（.txt）体积（估算）";
            string sUnit2;
            lvi4.SubItems.Add(string.Format("{0} {1}", pGetSize(lAllNoteTxtSize, out sUnit2), sUnit2));
            this.listView1.Groups["Note"].Items.Add(lvi4);
            this.listView1.Items.Add(lvi4);


            //字段3
            ListViewItem lvi5 = new ListViewItem();
            lvi5.Text = "富文本笔记（.rtf）数量";
            lvi5.SubItems.Add(lAllNoteRtfNum.ToString());
            this.listView1.Groups["Note"].Items.Add(lvi5);
            this.listView1.Items.Add(lvi5);

            //字段4
            ListViewItem lvi6 = new ListViewItem();
            lvi6.Text = "富文本笔记（.rtf）体积";
            string sUnit5;
            lvi6.SubItems.Add(string.Format("{0} {1}", pGetSize(lAllNoteRtfSize, out sUnit5), sUnit5));
            this.listView1.Groups["Note"].Items.Add(lvi6);
            this.listView1.Items.Add(lvi6);

            //字段5
            for (int i = 0; i < dicNoteEditorsNum.Count; i++)
            {
                // The two dictionaries are paired by position, which holds because Lp_L_Do adds to
                // both with the same key in the same iteration; each editor yields one count row
                // and one size row in the Note group.
                KeyValuePair<string, long> item = dicNoteEditorsNum.ElementAt(i);
                KeyValuePair<string, long> item2 = dicNoteEditorsSize.ElementAt(i);

                ListViewItem lvii5 = new ListViewItem();
                lvii5.Text = item.Key + "数量";
                lvii5.SubItems.Add(item.Value.ToString());
                this.listView1.Groups["Note"].Items.Add(lvii5);
                this.listView1.Items.Add(lvii5);


                //字段6
                ListViewItem lvii6 = new ListViewItem();
                lvii6.Text = item2.Key + "体积";
                string sUnitt;
                lvii6.SubItems.Add(string.Format("{0} {1}", pGetSize(item2.Value, out sUnitt), sUnitt));
                this.listView1.Groups["Note"].Items.Add(lvii6);
                this.listView1.Items.Add(lvii6);
            }

            //字段0
            ListViewItem lvi00 = new ListViewItem();
            lvi00.Text = "嵌入附件数量";
            lvi00.SubItems.Add(lAttachEmbeddedNum.ToString());
            this.listView1.Groups["Attach"].Items.Add(lvi00);
            this.listView1.Items.Add(lvi00);

            //字段0
            ListViewItem lvi01 = new ListViewItem();
            lvi01.Text = "嵌入附件体积";
            // sUnit is reused here; as an out argument it is overwritten by pGetSize, which is
            // evaluated before the format call reads it.
            lvi01.SubItems.Add(string.Format("{0} {1}", pGetSize(lAttachEmbeddedSize, out sUnit), sUnit));
            this.listView1.Groups["Attach"].Items.Add(lvi01);
            this.listView1.Items.Add(lvi01);

            //字段1
            ListViewItem lvi3_0 = new ListViewItem();
            lvi3_0.Text = "标准附件数量（理论值）";
            lvi3_0.SubItems.Add(lAttachFolderNum.ToString());
            this.listView1.Groups["Attach"].Items.Add(lvi3_0);
            this.listView1.Items.Add(lvi3_0);

            //字段2
            ListViewItem lvi4_0 = new ListViewItem();
            lvi4_0.Text = "标准附件体积（理论值）";
            lvi4_0.SubItems.Add(string.Format("{0} {1}", pGetSize(lAttachFolderSize, out sUnit), sUnit));
            this.listView1.Groups["Attach"].Items.Add(lvi4_0);
            this.listView1.Items.Add(lvi4_0);

            //字段1
            ListViewItem lvi3_1 = new ListViewItem();
            lvi3_1.Text = "标准附件数量（真实值）";
            lvi3_1.SubItems.Add(lAttachFolderRealNum.ToString());
            this.listView1.Groups["Attach"].Items.Add(lvi3_1);
            this.listView1.Items.Add(lvi3_1);

            //字段2
            ListViewItem lvi4_1 = new ListViewItem();
            lvi4_1.Text = "标准附件体积（真实值）";
            string sUnit5_1;
            lvi4_1.SubItems.Add(string.Format("{0} {1}", pGetSize(lAttachFolderRealSize, out sUnit5_1), sUnit5_1));
            this.listView1.Groups["Attach"].Items.Add(lvi4_1);
            this.listView1.Items.Add(lvi4_1);
            this.listView1.EndUpdate();
        }

        /// <summary>
        /// Collects each distinct RICHTYPE other than "0" and "1", in first-seen order, because
        /// those two are counted separately as txt and rtf notes; empty values are skipped. The
        /// show name is the part of EDITORMSG before the first '|', so "A|B" gives "A", and a text
        /// without '|' is used whole. A later row with a type already seen is ignored, even if its
        /// EDITORMSG or SUFFIX differs.
        /// </summary>
        private void pLoadAllEditors(DataTable dtmain, DataTable dtedit)
        {
            this.lsAllEditorModuleName = new List<string>();
            this.lsAllEditorShowName = new List<string>();
            this.lsAllEditorSuffix = new List<string>();

            this.lsAllEditorModuleNameEdit = new List<string>();
            this.lsAllEditorShowNameEdit = new List<string>();
            this.lsAllEditorSuffixEdit = new List<string>();
            foreach (DataRow dr in dtmain.Rows)
            {
                string sModuleName = L_Func.DBToString(dr["RICHTYPE"]);
                string sEditorMsg = L_Func.DBToString(dr["EDITORMSG"]);
                string sSuffix = L_Func.DBToString(dr["SUFFIX"]);
                if (!string.IsNullOrEmpty(sModuleName))
                {
                    if (sModuleName != "0" && sModuleName != "1")
                    {
                        if (!this.lsAllEditorModuleName.Contains(sModuleName))
                        {
                            this.lsAllEditorModuleName.Add(sModuleName);
                            this.lsAllEditorShowName.Add(sEditorMsg.Split('|')[0]);
                            this.lsAllEditorSuffix.Add(sSuffix);
                        }
                    }
                }
            }

            // The history table gets the same treatment, into its own lists with its own distinct
            // set.
            foreach (DataRow dr in dtedit.Rows)
            {
                string sModuleName = L_Func.DBToString(dr["RICHTYPE"]);
                string sEditorMsg = L_Func.DBToString(dr["EDITORMSG"]);
                string sSuffix = L_Func.DBToString(dr["SUFFIX"]);
                if (!string.IsNullOrEmpty(sModuleName))
                {
                    if (sModuleName != "0" && sModuleName != "1")
                    {
                        if (!this.lsAllEditorModuleNameEdit.Contains(sModuleName))
                        {
                            this.lsAllEditorModuleNameEdit.Add(sModuleName);
                            this.lsAllEditorShowNameEdit.Add(sEditorMsg.Split('|')[0]);
                            this.lsAllEditorSuffixEdit.Add(sSuffix);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Adds up the colSize column of every row as 64-bit integers; an empty value adds nothing
        /// and a value that fails to convert is skipped by the catch, so 100, "", "x" and 50 sum to
        /// 150.
        /// </summary>
        private long pSumSize(DataTable dt, string colSize)
        {
            long lLength = 0;

            foreach (DataRow dr in dt.Rows)
            {
                try
                {
                    string sSize = L_Func.DBToString(dr[colSize]);
                    if (!string.IsNullOrEmpty(sSize))
                        lLength += Convert.ToInt64(sSize);
                }
                catch (Exception ex)
                {
                    continue;
                }
            }
            return lLength;
        }

        /// <summary>
        /// Estimates 1.43 bytes per character of BODY and rounds each row to the nearest whole
        /// number before adding it: 100 characters give 143, and 3 characters give 4.29, rounded to
        /// 4. A row whose conversion throws is skipped.
        /// </summary>
        private long pCalcTxtSize(DataTable dt)
        {
            long lLength = 0;

            foreach (DataRow dr in dt.Rows)
            {
                try
                {
                    string s = L_Func.DBToString(dr["BODY"]);
                    lLength += Convert.ToInt64(Convert.ToDouble(s.Length) * 1.43);
                }
                catch (Exception ex)
                {
                    continue;
                }
            }
            return lLength;
        }
        #endregion

        #region 私有函数

        /// <summary>
        /// 窗体下载事件
        /// </summary>
        private void Frm_Msg_Load(object sender, EventArgs e)
        {
            // The connection string is built from L_Path and L_P, so the caller must set both
            // before the form loads.
            this.lsql_Main = new VELLATRA_SQLITE_NEW("data source=" + this.L_Path + ";password=" + this.L_P + ";");

            VELLATRA_Progress lp = new VELLATRA_Progress();
            lp.L_ProgressStyle = ProgressStyle.MarqueeProgressBar;
            lp.L_Title = "笔记簿详细信息";
            lp.L_TextDefault = "正在统计详细信息......";
            lp.L_Do += new VELLATRA_Progress.L_DoEventHandler(Lp_L_Do);
            // Any result other than OK closes the form without showing figures.
            if (lp.ShowDialog() == DialogResult.OK)
            {
                this.pShow();
            }
            else
            {
                this.Close();
            }
        }

        private void Lp_L_Do(VELLATRA_Progress sender, L_DoEventArgs e)
        {
            string err;

            DataTable dtmain = this.lsql_Main.GetDataTable(Res_Sql.s_sql_select_main_default_all, out err);
            if (!string.IsNullOrEmpty(err)) sender.L_pExit(false);

            DataTable dtedit = this.lsql_Main.GetDataTable(Res_Sql.s_sql_select_edit_default, out err);
            if (!string.IsNullOrEmpty(err)) sender.L_pExit(false);

            DataTable dtattach = this.lsql_Main.GetDataTable(Res_Sql.s_sql_select_lattach, out err);
            if (!string.IsNullOrEmpty(err)) sender.L_pExit(false);

            // Must run before the others section below, which loops over lsAllEditorModuleName and
            // indexes the show-name and suffix lists in parallel.
            this.pLoadAllEditors(dtmain, dtedit);

            #region Base

            // Counts every main row, including rows with an empty RICHTYPE, which fall into none
            // of the per-type rows below.
            this.lAllNoteNum = dtmain.Rows.Count;

            this.lAllNoteEditNum = dtedit.Rows.Count;

            //txt
            DataRow[] drs = dtmain.Select("RICHTYPE='0'");
            // Clone copies only the schema, and the selected rows' values are copied into it, so
            // that pCalcTxtSize and pSumSize can take a DataTable.
            DataTable dtTemp = dtmain.Clone();
            foreach (DataRow dr in drs) { dtTemp.Rows.Add(dr.ItemArray); }
            this.lAllNoteTxtNum = dtTemp.Rows.Count;
            // Plain-text size is estimated from BODY length, while rtf and the other editors use
            // the stored SIZE column.
            this.lAllNoteTxtSize = this.pCalcTxtSize(dtTemp);
            // lAllNoteSize grows by += over txt, rtf and each extra editor, starting from the
            // field's default of zero.
            this.lAllNoteSize += this.lAllNoteTxtSize;

            //rtf
            DataRow[] drs2 = dtmain.Select("RICHTYPE='1'");
            DataTable dtTemp2 = dtmain.Clone();
            foreach (DataRow dr in drs2) { dtTemp2.Rows.Add(dr.ItemArray); }
            this.lAllNoteRtfNum = dtTemp2.Rows.Count;
            this.lAllNoteRtfSize = this.pSumSize(dtTemp2, "SIZE");
            this.lAllNoteSize += this.lAllNoteRtfSize;

            //others
            this.dicNoteEditorsNum = new Dictionary<string, long>();
            this.dicNoteEditorsSize = new Dictionary<string, long>();
            for (int i = 0; i < this.lsAllEditorModuleName.Count; i++)
            {
                DataRow[] drs3 = dtmain.Select("RICHTYPE='" + this.lsAllEditorModuleName[i] + "'");
                DataTable dtTemp3 = dtmain.Clone();
                foreach (DataRow dr in drs3) { dtTemp3.Rows.Add(dr.ItemArray); }
                long length3 = this.pSumSize(dtTemp3, "SIZE");
                // Each key is the show name followed by the suffix with a dot in full-width
                // parentheses; for example, show name "X" and suffix "abc" give "X（.abc）".
                this.dicNoteEditorsNum.Add(this.lsAllEditorShowName[i] + "（." + this.lsAllEditorSuffix[i] + "）", dtTemp3.Rows.Count);
                this.dicNoteEditorsSize.Add(this.lsAllEditorShowName[i] + "（." + this.lsAllEditorSuffix[i] + "）", length3);
                this.lAllNoteSize += length3;
            }

            //txt2
            DataRow[] drs4 = dtedit.Select("RICHTYPE='0'");
            DataTable dtTemp4 = dtedit.Clone();
            foreach (DataRow dr in drs4) { dtTemp4.Rows.Add(dr.ItemArray); }
            long length4 = this.pCalcTxtSize(dtTemp4);

            //rtf2
            DataRow[] drs5 = dtedit.Select("RICHTYPE='1'");
            DataTable dtTemp5 = dtedit.Clone();
            foreach (DataRow dr in drs5) { dtTemp5.Rows.Add(dr.ItemArray); }
            // History size is the estimated txt size plus the stored SIZE of the history rtf rows
            // only, while lAllNoteEditNum counts every history row.
            this.lAllNoteEditSize = length4 + this.pSumSize(dtTemp5, "SIZE");

            #endregion

            #region Attach

            this.lAllAttachNum = dtattach.Rows.Count;
            // Covers every attachment row whatever its LTYPE, so it can exceed embedded plus
            // folder whenever other LTYPE values are present.
            this.lAllAttachSize = this.pSumSize(dtattach, "LSIZE");

            //嵌入
            DataRow[] drs7 = dtattach.Select("LTYPE='0'");
            // LTYPE '0' rows feed the embedded figures and LTYPE '1' rows feed the folder
            // (theoretical) figures.
            DataTable dtTemp7 = dtattach.Clone();
            foreach (DataRow dr in drs7) { dtTemp7.Rows.Add(dr.ItemArray); }
            this.lAttachEmbeddedNum = dtTemp7.Rows.Count;
            this.lAttachEmbeddedSize = this.pSumSize(dtTemp7, "LSIZE");

            //附件
            DataRow[] drs6 = dtattach.Select("LTYPE='1'");
            DataTable dtTemp6 = dtattach.Clone();
            foreach (DataRow dr in drs6) { dtTemp6.Rows.Add(dr.ItemArray); }
            this.lAttachFolderNum = dtTemp6.Rows.Count;
            this.lAttachFolderSize = this.pSumSize(dtTemp6, "LSIZE");

            // The real figures come from disk: the ATTACH folder under VELLATRA_FILE.Path(0), then
            // a subfolder named from L_Path by VELLATRA_FILE.PathPlus.
            string sPath = VELLATRA_FILE.Path(0);
            string sAttachFolderName = VELLATRA_FILE.PathPlus(this.L_Path, true, 1);
            string sDir = sPath + "\\ATTACH\\" + sAttachFolderName;
            // If the folder is missing, the real count and size stay at zero; GetFiles with no
            // search option lists only the top level, so files in subfolders are not counted.
            if (Directory.Exists(sDir))
            {
                List<string> sFiles = Directory.GetFiles(sDir).ToList<string>();
                this.lAttachFolderRealNum = sFiles.Count;
                foreach (string file in sFiles)
                {
                    this.lAttachFolderRealSize += VELLATRA_FILE.FileLenth(file, 0);
                }
            }

            #endregion
        }

        #endregion
    }
}
