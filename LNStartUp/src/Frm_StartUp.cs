/*
 * Lets the user pick a notebook listed in a configuration SQLite database, and hands the choice
 * back to the caller through the L_ output properties and DialogResult. On Load it connects to
 * L_Config. A missing file is built from a batch of create and insert statements and then
 * vacuumed; an existing one has its stored version read, and the 5.1 adjustment batch runs when
 * that version is lower. pLoad then fills dtMain and the list box, and the click, edit and delete
 * handlers all look up the clicked GUID in dtMain. A failure stores a message in L_Error and sets
 * DialogResult to Cancel, which ends the modal form; a right-click shows a mask layer holding an
 * edit/delete/close bar.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using FENDEDOR;
using VellaRio.FORM;
using VellaRio.SQL;

namespace LNStartUp
{
    public partial class Frm_StartUp : Form
    {
        public Frm_StartUp()
        {
            InitializeComponent();
            // The icon is set in code because the designer-generated InitializeComponent does not
            // assign one.
            this.Icon = Res_Logo.LOGO;
        }

        #region === 传出参数 ===
        /// <summary>
        /// Root folder holding each notebook's database file and its ATTACH subfolder; the delete
        /// handler builds both paths from it.
        /// </summary>
        public string L_Root { get; set; }
        /// <summary>
        /// Path of the configuration database; it must be set before the form loads, because Load
        /// builds the connection string from it and checks whether the file exists.
        /// </summary>
        public string L_Config { get; set; }
        /// <summary>
        /// Written when a notebook is chosen; when L_IsSwitch is true it is also read as input, so
        /// pLoad leaves the current notebook out of the list.
        /// </summary>
        public string L_Guid { get; set; }
        public string L_Name { get; set; }
        /// <summary>
        /// File name of the chosen notebook's database, relative to L_Root; new rows get a fresh
        /// GUID plus ".db".
        /// </summary>
        public string L_Sqlite { get; set; }
        /// <summary>
        /// Holds whatever Frm_Psw returns in L_Return after a successful check, not the PSW column
        /// itself.
        /// </summary>
        public string L_Psw { get; set; }
        /// <summary>
        /// Set on each failure path before Cancel and cleared on success; the close button sets
        /// Cancel without touching it.
        /// </summary>
        public string L_Error { get; set; }
        #endregion

        #region === 传入参数 ===
        /// <summary>
        /// Switch mode: when true, pLoad skips the row whose GUID equals L_Guid.
        /// </summary>
        public bool L_IsSwitch { get; set; } = false;
        #endregion



        /// <summary>
        /// Connection to the configuration database, created in Load; every read and write on this
        /// form goes through it.
        /// </summary>
        private VELLATRA_SQLITE_NEW lsql_Config;
        /// <summary>
        /// Mask layer over panel_BG that carries llbcc; right-click shows it and each llbcc event
        /// hides it again.
        /// </summary>
        private LESLIE_MaskLayer lm;
        private VELLATRA_ListBoxCellCmd llbcc;
        /// <summary>
        /// Version written into a newly created configuration database through the [NOWVERSION]
        /// replacement; the upgrade path for existing files writes "5.1" instead.
        /// </summary>
        private string sVersion = "5.3";
        /// <summary>
        /// Used with fc to store colors and fonts as invariant strings in the default rows.
        /// </summary>
        private ColorConverter cc = new ColorConverter();
        private FontConverter fc = new FontConverter();
        /// <summary>
        /// Rows from the last pLoad; the handlers find the clicked notebook here, so it is reloaded
        /// after every add, edit or delete.
        /// </summary>
        private DataTable dtMain = new DataTable();
        List<FENDEDOR.L_ListBoxItem> llbi = new List<L_ListBoxItem>();

        /// <summary>
        /// 加载数据列表
        /// </summary>
        private void pLoad()
        {
            // A new list is built on each call, so the list box receives a fresh collection rather
            // than an appended one.
            llbi = new List<L_ListBoxItem>();
            dtMain = null;
            string sError;
            // GetDataTable reports failure through sError; an empty string means the table is
            // usable.
            dtMain = lsql_Config.GetDataTable(Res_Leslie.s_sql_select_usr, out sError);
            if (String.IsNullOrEmpty(sError))
            {
                foreach (DataRow dr in dtMain.Rows)
                {
                    string sGuid = L_Func.DBToString(dr["GUID"]);
                    // In switch mode the notebook already open is not offered again.
                    if (this.L_IsSwitch)
                    {
                        if (sGuid == this.L_Guid)
                        {
                            continue;
                        }
                    }
                    // Each row becomes one item built from GUID, NAME, NOTE, COLOR, an empty
                    // string, and a two-line text of "名称" plus the name and "说明" plus the note.
                    llbi.Add(new L_ListBoxItem(L_Func.DBToString(dr["GUID"]), L_Func.DBToString(dr["NAME"]), L_Func.DBToString(dr["NOTE"]), L_Func.DBToString(dr["COLOR"]), "", "  名称：" + L_Func.DBToString(dr["NAME"]) + "\r\n  说明：" + L_Func.DBToString(dr["NOTE"]), false));
                }
                // Assigning L_AllItems replaces everything the list box shows with this load's
                // items.
                lesliE_ListBoxPlusNew1.L_AllItems = llbi;
            }
            else
            {
                // A failed read ends the form with Cancel and a message that tells the caller the
                // program will exit.
                L_Error = "配置信息读取失败！程序将退出！\r\n" + sError;
                this.DialogResult = DialogResult.Cancel;
            }
        }

        /// <summary>
        /// 比较版本号
        /// </summary>
        /// <param name="Old">比较基础版本号</param>
        /// <param name="New">最新的版本号</param>
        /// <returns></returns>
        private bool pCompareVersion(string Old, string New)
        {
            // Returns true only when New is strictly greater than Old, comparing dot-separated
            // parts as numbers from left to right.
            try
            {
                // Any exception in the body, such as a null argument or a part that is not a
                // number within Int16 range, falls to the catch and yields false.
                List<string> lsOld = Old.Split('.').ToList();
                List<string> lsNew = New.Split('.').ToList();
                // Parts differing in count by one are padded with "0"; for example Old "5" and New
                // "5.1" become "5.0" and "5.1".
                if (lsOld.Count != lsNew.Count)
                {
                    if (lsOld.Count > lsNew.Count)
                    {
                        for (int i = 0; i < lsOld.Count - lsNew.Count; i++)
                        {
                            lsNew.Add("0");
                        }
                    }
                    else
                    {
                        for (int i = 0; i < lsNew.Count - lsOld.Count; i++)
                        {
                            lsOld.Add("0");
                        }
                    }
                }
                // The first unequal part decides. Old "5.0" with New "5.1" gives 1 > 0 and true;
                // Old "5.3" with New "5.1" gives 1 < 3 and false.
                for (int i = 0; i < lsNew.Count; i++)
                {
                    if (Convert.ToInt16(lsNew[i]) > Convert.ToInt16(lsOld[i]))
                    {
                        return true;
                    }
                    else
                    {
                        if (Convert.ToInt16(lsNew[i]) < Convert.ToInt16(lsOld[i]))
                        {
                            return false;
                        }
                    }
                }
                // All parts equal, so the versions match and the result is false.
                return false;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Load must run its setup before pLoad, because pLoad reads from the tables this setup
        /// creates or adjusts.
        /// </summary>
        private void Frm_StartUp_Load(object sender, EventArgs e)
        {
            // 初始化
            lsql_Config = new VELLATRA_SQLITE_NEW("data source=" + L_Config
                + ";password=" + L_Func.DecodeBase64_2(Res_Leslie.s_sql_p.Substring(2)));


            #region === 初始化 ===
            // 初始化
            if (!File.Exists(L_Config))
            {
                // Fresh database: the whole list runs as one ExecSql batch, with creates ahead of
                // inserts. It seeds 11 font colors (LID 0 to 10), 6 background colors (LID 0 to 5)
                // and 3 font templates (LID 0 to 2), each with its own new GUID. The version is
                // inserted and then updated to sVersion, and values are quoted by plain string
                // Replace.
                List<string> lssql_init = new List<string>
                {
                    Res_Leslie.s_sql_create_01,
                    Res_Leslie.s_sql_create_02,
                    Res_Leslie.s_sql_create_03,
                    Res_Leslie.s_sql_create_04,
                    Res_Leslie.s_sql_create_05,
                    Res_Leslie.s_sql_create_06,
                    Res_Leslie.s_sql_create_07,
                    Res_Leslie.s_sql_create_link,
                    Res_Leslie.s_sql_insert_01,
                    Res_Leslie.s_sql_insert_02,
                    Res_Leslie.s_sql_insert_03,
                    Res_Leslie.s_sql_insert_04,
                    Res_Leslie.s_sql_insert_05,
                    Res_Leslie.s_sql_insert_06,
                    Res_Leslie.s_sql_insert_07,
                    Res_Leslie.s_sql_insert_08,
                    Res_Leslie.s_sql_insert_09,
                    Res_Leslie.s_sql_insert_10,
                    Res_Leslie.s_sql_insert_11,
                    Res_Leslie.s_sql_insert_12,
                    Res_Leslie.s_sql_insert_13,
                    Res_Leslie.s_sql_insert_14,
                    Res_Leslie.s_sql_insert_style_14,
                    Res_Leslie.s_sql_insert_style_15,
                    Res_Leslie.s_sql_i_lversion,
                    Res_Leslie.s_sql_u_version.Replace("[NOWVERSION]", sVersion),
                    Res_Leslie.s_sql_i_fontcolorlist.Replace("@GUID", "'"+Guid.NewGuid().ToString("N")+"'").Replace("@LID", "'0'").Replace("@NAME", "'无颜色'").Replace("@COLOR", "'" + cc.ConvertToInvariantString(Color.Black) + "'"),
                    Res_Leslie.s_sql_i_fontcolorlist.Replace("@GUID", "'"+Guid.NewGuid().ToString("N")+"'").Replace("@LID", "'1'").Replace("@NAME", "'颜色01'").Replace("@COLOR", "'" + cc.ConvertToInvariantString(Color.Maroon) + "'"),
                    Res_Leslie.s_sql_i_fontcolorlist.Replace("@GUID", "'"+Guid.NewGuid().ToString("N")+"'").Replace("@LID", "'2'").Replace("@NAME", "'颜色02'").Replace("@COLOR", "'" + cc.ConvertToInvariantString(Color.Red) + "'"),
                    Res_Leslie.s_sql_i_fontcolorlist.Replace("@GUID", "'"+Guid.NewGuid().ToString("N")+"'").Replace("@LID", "'3'").Replace("@NAME", "'颜色03'").Replace("@COLOR", "'" + cc.ConvertToInvariantString(Color.Orange) + "'"),
                    Res_Leslie.s_sql_i_fontcolorlist.Replace("@GUID", "'"+Guid.NewGuid().ToString("N")+"'").Replace("@LID", "'4'").Replace("@NAME", "'颜色04'").Replace("@COLOR", "'" + cc.ConvertToInvariantString(Color.Yellow) + "'"),
                    Res_Leslie.s_sql_i_fontcolorlist.Replace("@GUID", "'"+Guid.NewGuid().ToString("N")+"'").Replace("@LID", "'5'").Replace("@NAME", "'颜色05'").Replace("@COLOR", "'" + cc.ConvertToInvariantString(Color.LightGreen) + "'"),
                    Res_Leslie.s_sql_i_fontcolorlist.Replace("@GUID", "'"+Guid.NewGuid().ToString("N")+"'").Replace("@LID", "'6'").Replace("@NAME", "'颜色06'").Replace("@COLOR", "'" + cc.ConvertToInvariantString(Color.Green) + "'"),
                    Res_Leslie.s_sql_i_fontcolorlist.Replace("@GUID", "'"+Guid.NewGuid().ToString("N")+"'").Replace("@LID", "'7'").Replace("@NAME", "'颜色07'").Replace("@COLOR", "'" + cc.ConvertToInvariantString(Color.DeepSkyBlue) + "'"),
                    Res_Leslie.s_sql_i_fontcolorlist.Replace("@GUID", "'"+Guid.NewGuid().ToString("N")+"'").Replace("@LID", "'8'").Replace("@NAME", "'颜色08'").Replace("@COLOR", "'" + cc.ConvertToInvariantString(Color.Blue) + "'"),
                    Res_Leslie.s_sql_i_fontcolorlist.Replace("@GUID", "'"+Guid.NewGuid().ToString("N")+"'").Replace("@LID", "'9'").Replace("@NAME", "'颜色09'").Replace("@COLOR", "'" + cc.ConvertToInvariantString(Color.Navy) + "'"),
                    Res_Leslie.s_sql_i_fontcolorlist.Replace("@GUID", "'"+Guid.NewGuid().ToString("N")+"'").Replace("@LID", "'10'").Replace("@NAME", "'颜色10'").Replace("@COLOR", "'" + cc.ConvertToInvariantString(Color.Purple) + "'"),

                    Res_Leslie.s_sql_i_fontbackcolor.Replace("@GUID", "'"+Guid.NewGuid().ToString("N")+"'").Replace("@LID", "'0'").Replace("@NAME", "'无颜色'").Replace("@COLOR", "'" + cc.ConvertToInvariantString(Color.White) + "'"),
                    Res_Leslie.s_sql_i_fontbackcolor.Replace("@GUID", "'"+Guid.NewGuid().ToString("N")+"'").Replace("@LID", "'1'").Replace("@NAME", "'颜色01'").Replace("@COLOR", "'" + cc.ConvertToInvariantString(Color.Yellow) + "'"),
                    Res_Leslie.s_sql_i_fontbackcolor.Replace("@GUID", "'"+Guid.NewGuid().ToString("N")+"'").Replace("@LID", "'2'").Replace("@NAME", "'颜色02'").Replace("@COLOR", "'" + cc.ConvertToInvariantString(Color.Green) + "'"),
                    Res_Leslie.s_sql_i_fontbackcolor.Replace("@GUID", "'"+Guid.NewGuid().ToString("N")+"'").Replace("@LID", "'3'").Replace("@NAME", "'颜色03'").Replace("@COLOR", "'" + cc.ConvertToInvariantString(Color.Cyan) + "'"),
                    Res_Leslie.s_sql_i_fontbackcolor.Replace("@GUID", "'"+Guid.NewGuid().ToString("N")+"'").Replace("@LID", "'4'").Replace("@NAME", "'颜色04'").Replace("@COLOR", "'" + cc.ConvertToInvariantString(Color.Red) + "'"),
                    Res_Leslie.s_sql_i_fontbackcolor.Replace("@GUID", "'"+Guid.NewGuid().ToString("N")+"'").Replace("@LID", "'5'").Replace("@NAME", "'颜色05'").Replace("@COLOR", "'" + cc.ConvertToInvariantString(Color.HotPink) + "'"),

                    Res_Leslie.s_sql_i_fonttemplate.Replace("@GUID", "'" + Guid.NewGuid().ToString("N") + "'").Replace("@LID", "'0'").Replace("@NAME", "'正文'").Replace("@FONT", "'"+fc.ConvertToInvariantString(new Font("微软雅黑", 12))+"'").Replace("@FORECOLOR", "'" + cc.ConvertToInvariantString(Color.Black) + "'").Replace("@BACKCOLOR", "'" + cc.ConvertToInvariantString(Color.White) + "'"),
                    Res_Leslie.s_sql_i_fonttemplate.Replace("@GUID", "'" + Guid.NewGuid().ToString("N") + "'").Replace("@LID", "'1'").Replace("@NAME", "'标题1'").Replace("@FONT", "'"+fc.ConvertToInvariantString(new Font("微软雅黑", 14, FontStyle.Bold))+"'").Replace("@FORECOLOR", "'" + cc.ConvertToInvariantString(Color.Black) + "'").Replace("@BACKCOLOR", "'" + cc.ConvertToInvariantString(Color.White) + "'"),
                    Res_Leslie.s_sql_i_fonttemplate.Replace("@GUID", "'" + Guid.NewGuid().ToString("N") + "'").Replace("@LID", "'2'").Replace("@NAME", "'强调1'").Replace("@FONT", "'"+fc.ConvertToInvariantString(new Font("微软雅黑", 12, FontStyle.Italic))+"'").Replace("@FORECOLOR", "'" + cc.ConvertToInvariantString(Color.Red) + "'").Replace("@BACKCOLOR", "'" + cc.ConvertToInvariantString(Color.White) + "'"),
                };
                // ExecSql returns error text, and an empty result means success; a failure here
                // stops Load before pLoad runs.
                string sError = lsql_Config.ExecSql(lssql_init);
                if (!String.IsNullOrEmpty(sError))
                {
                    this.L_Error = sError;
                    this.DialogResult = DialogResult.Cancel;
                    return;
                }
                // The two vacuum statements are joined into one string and run as a separate call
                // after the build batch succeeds.
                sError = lsql_Config.ExecSql(Res_Leslie.s_sql_vacuum_01 + Res_Leslie.s_sql_vacuum_02);
                if (!String.IsNullOrEmpty(sError))
                {
                    this.L_Error = sError;
                    this.DialogResult = DialogResult.Cancel;
                    return;
                }
            }
            else
            {
                // 如果有数据库，先获取版本号（v5.1尚未支持记录版本信息）
                string sVOld = "";
                object objVersion;
                string sErrorV;
                // GetValue reports failure through sErrorV; a failure ends the form with Cancel
                // before any data is loaded.
                objVersion = lsql_Config.GetValue(Res_Leslie.s_Sql_Check_GetVersion, out sErrorV);
                if (String.IsNullOrEmpty(sErrorV))
                {
                    // The "as" cast gives null when the stored value is not a string.
                    sVOld = objVersion as string;
                }
                else
                {
                    this.L_Error = "获取版本信息时出错：" + sErrorV;
                    this.DialogResult = DialogResult.Cancel;
                    return;
                }
                // 从5.1开始，每次启动检查一次版本信息，版本不一致就调整数据库
                if (pCompareVersion(sVOld, "5.1"))    // 比较有没有达到 5.1 版本，达到，则不调整数据库
                {
                    // Runs only when the stored version is below 5.1, for example "5.0". The batch
                    // ends by writing "5.1", so on the next start pCompareVersion("5.1", "5.1") is
                    // false and the batch is not repeated.
                    List<string> lssql_check_5_1 = new List<string>
                    {
                        Res_Leslie.s_sql_check_v5_1_01,
                        Res_Leslie.s_sql_check_v5_1_02,
                        Res_Leslie.s_sql_check_v5_1_03,
                        Res_Leslie.s_sql_check_v5_1_04,
                        Res_Leslie.s_sql_check_v5_1_05,
                        Res_Leslie.s_sql_check_v5_1_06,
                        Res_Leslie.s_sql_check_v5_1_07,
                        Res_Leslie.s_sql_insert_style_14,
                        Res_Leslie.s_sql_insert_style_15,
                        Res_Leslie.s_sql_u_version.Replace("[NOWVERSION]", "5.1"),
                    };
                    sErrorV = lsql_Config.ExecSql(lssql_check_5_1);
                    // Only the failure branch does anything; success falls through to pLoad.
                    if (String.IsNullOrEmpty(sErrorV)) { }
                    else
                    {
                        this.L_Error = "调整数据库时出错：\r\n" + sErrorV;
                        this.DialogResult = DialogResult.Cancel;
                        return;
                    }
                }
            }
            #endregion
            // 加载数据
            pLoad();

            // 系统菜单
            llbcc = new VELLATRA_ListBoxCellCmd();
            // Each llbcc command handler first hides the mask, so the bar never stays open after a
            // choice.
            llbcc.L_Closed += Llbcc_L_Closed;
            llbcc.L_DeleteClicked += Llbcc_L_DeleteClicked;
            llbcc.L_EditClicked += Llbcc_L_EditClicked;
            // The bar spans panel_BG and is centred vertically; with the designer height of 217
            // its top is 217 / 2 - 25 = 108 - 25 = 83.
            llbcc.Size = new Size(panel_BG.Width, 50);
            llbcc.Location = new Point(0, panel_BG.Height / 2 - 25);
            // The black mask holds the command bar and is added to panel_BG, so it sits over the
            // list area only.
            lm = new LESLIE_MaskLayer();
            lm.BackColor = Color.Black;
            lm.Controls.Add(llbcc);
            panel_BG.Controls.Add(lm);
            // Kept hidden until a right-click calls L_ShowMask.
            lm.L_HideMask();
        }

        /// <summary>
        /// Editing needs a clicked GUID and the correct password. Frm_NewUser is then shown
        /// prefilled with L_bNew false, and on OK the row is updated and the list reloaded.
        /// </summary>
        private void Llbcc_L_EditClicked(object sender, EventArgs e)
        {
            lm.L_HideMask();
            if (!String.IsNullOrEmpty(lesliE_ListBoxPlusNew1.L_ClickedGuid))
            {
                // The filter matches the GUID column against the clicked GUID; dtts[0] is the
                // matching row from the last pLoad.
                var dtts = dtMain.Select("GUID='" + lesliE_ListBoxPlusNew1.L_ClickedGuid + "'");
                Frm_Psw fp = new Frm_Psw();
                fp.L_sPsw = L_Func.DBToString(dtts[0]["PSW"]);
                fp.L_sName = L_Func.DBToString(dtts[0]["NAME"]);
                if (fp.ShowDialog() == DialogResult.OK)
                {
                    Frm_NewUser fn = new Frm_NewUser();
                    fn.L_sName = L_Func.DBToString(dtts[0]["NAME"]);
                    fn.L_sNote = L_Func.DBToString(dtts[0]["NOTE"]);
                    fn.L_sColor = L_Func.DBToString(dtts[0]["COLOR"]);
                    fn.L_bNew = false;
                    if (fn.ShowDialog() == DialogResult.OK)
                    {
                        // 修改信息
                        var ls1 = new List<string> { "NAME", "PSW", "NOTE", "COLOR", "GUID" };
                        var ls2 = new List<object> { fn.L_sName, fn.L_sPsw, fn.L_sNote, fn.L_sColor, lesliE_ListBoxPlusNew1.L_ClickedGuid };
                        VELLATRA_SQLITE_NEW.cParameter cp = new VELLATRA_SQLITE_NEW.cParameter()
                        {
                            cSql = Res_Leslie.s_sql_update_user,
                            cParaName = ls1,
                            cParaValue = ls2,
                        };
                        string sE = lsql_Config.ExecSql(cp);
                        if (String.IsNullOrEmpty(sE))
                        {
                            // Reloading refreshes dtMain and the list, so later clicks see the
                            // edited name, note and color.
                            pLoad();
                        }
                        else
                        {
                            L_Error = "保存修改信息时出错！\r\n" + sE;
                            this.DialogResult = DialogResult.Cancel;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Deleting needs the password and a Yes to the warning. The notebook's database file is
        /// removed first, then its attachment folder, then the config row; if the row delete fails,
        /// the files are already gone and the form ends with Cancel.
        /// </summary>
        private void Llbcc_L_DeleteClicked(object sender, EventArgs e)
        {
            lm.L_HideMask();
            if (!String.IsNullOrEmpty(lesliE_ListBoxPlusNew1.L_ClickedGuid))
            {
                var dtts = dtMain.Select("GUID='" + lesliE_ListBoxPlusNew1.L_ClickedGuid + "'");
                Frm_Psw fp = new Frm_Psw();
                fp.L_sPsw = L_Func.DBToString(dtts[0]["PSW"]);
                fp.L_sName = L_Func.DBToString(dtts[0]["NAME"]);
                if (fp.ShowDialog() == DialogResult.OK)
                {
                    if (MessageBox.Show("确定删除笔记簿 [" + L_Func.DBToString(dtts[0]["NAME"]) + "] 吗？\r\n删除后将不可恢复！", "警告", MessageBoxButtons.YesNo, MessageBoxIcon.Warning)
                        == DialogResult.Yes)
                    {
                        // 先删除两个文件
                        string sfSqlite = L_Root + "\\" + L_Func.DBToString(dtts[0]["SQLITE"]);
                        string sSqliteName = L_Func.DBToString(dtts[0]["SQLITE"]);
                        if (File.Exists(sfSqlite))
                        {
                            File.Delete(sfSqlite);
                        }
                        // The folder name is the SQLITE value minus its last three characters;
                        // "abc.db" gives ATTACH\abc.
                        string sfAttach = L_Root + "\\ATTACH\\" + sSqliteName.Substring(0, sSqliteName.Length - 3);
                        if (Directory.Exists(sfAttach))
                        {
                            // Passing true removes the folder together with everything inside it.
                            Directory.Delete(sfAttach, true);
                        }
                        // 修改信息
                        var ls1 = new List<string> { "GUID" };
                        var ls2 = new List<object> { lesliE_ListBoxPlusNew1.L_ClickedGuid };
                        VELLATRA_SQLITE_NEW.cParameter cp = new VELLATRA_SQLITE_NEW.cParameter()
                        {
                            cSql = Res_Leslie.s_sql_delect_user,
                            cParaName = ls1,
                            cParaValue = ls2,
                        };
                        string sE = lsql_Config.ExecSql(cp);
                        if (String.IsNullOrEmpty(sE))
                        {
                            pLoad();
                        }
                        else
                        {
                            L_Error = "删除笔记簿时出错！\r\n" + sE;
                            this.DialogResult = DialogResult.Cancel;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Closing the bar only hides the mask; no data changes.
        /// </summary>
        private void Llbcc_L_Closed(object sender, EventArgs e)
        {
            lm.L_HideMask();
        }

        /// <summary>
        /// Hover feedback: the close button turns red while the pointer is over it.
        /// </summary>
        private void panel_Close_MouseEnter(object sender, EventArgs e)
        {
            panel_Close.BackColor = Color.Red;
        }

        private void panel_Close_MouseLeave(object sender, EventArgs e)
        {
            panel_Close.BackColor = Color.Transparent;
        }

        /// <summary>
        /// Hover feedback: the add button turns light gray while the pointer is over it.
        /// </summary>
        private void panel_Add_MouseEnter(object sender, EventArgs e)
        {
            panel_Add.BackColor = Color.LightGray;
        }

        private void panel_Add_MouseLeave(object sender, EventArgs e)
        {
            panel_Add.BackColor = Color.Transparent;
        }

        /// <summary>
        /// Adds a notebook row from Frm_NewUser's input and reloads the list; only the config row
        /// is written, and no notebook file is created here.
        /// </summary>
        private void panel_Add_Click(object sender, EventArgs e)
        {
            Frm_NewUser fn = new Frm_NewUser();
            if (fn.ShowDialog() == DialogResult.OK)
            {
                // 增加信息
                var ls1 = new List<string> { "GUID", "LID", "NAME", "PSW", "SQLITE", "NOTE", "COLOR", "LCREATE" };
                // The row GUID and the file name come from two separate NewGuid calls, so they
                // differ. LID takes the current Ticks, a count of 100-nanosecond intervals.
                var ls2 = new List<object> { Guid.NewGuid().ToString("N"),
                    DateTime.Now.Ticks,
                    fn.L_sName,
                    fn.L_sPsw,
                    Guid.NewGuid().ToString("N")+".db",
                    fn.L_sNote,
                    fn.L_sColor,
                    DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss")};
                VELLATRA_SQLITE_NEW.cParameter cp = new VELLATRA_SQLITE_NEW.cParameter()
                {
                    cSql = Res_Leslie.s_sql_i_user,
                    cParaName = ls1,
                    cParaValue = ls2,
                };
                // On failure the form ends with Cancel and the error in L_Error.
                string sE = lsql_Config.ExecSql(cp);
                if (String.IsNullOrEmpty(sE))
                {
                    pLoad();
                }
                else
                {
                    L_Error = "保存新笔记簿信息时出错！\r\n" + sE;
                    this.DialogResult = DialogResult.Cancel;
                }
            }
        }

        /// <summary>
        /// Cancel without a message, so L_Error keeps whatever it already held.
        /// </summary>
        private void panel_Close_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }

        private void Frm_StartUp_MouseDown(object sender, MouseEventArgs e)
        {
            // The designer wires the form, panel1, panel2 and label1 to this handler, so a press
            // anywhere on the header passes the form's handle to VELLATRA_FORM.Fix.
            VELLATRA_FORM.Fix(false,this.Handle);
        }

        private void lesliE_ListBoxPlusNew1_L_Entered(object sender, L_DoEventArgs e)
        {
            // Pressing Enter on an item takes the same path as a click.
            lesliE_ListBoxPlusNew1_L_Clicked(sender, e);
        }

        private void lesliE_ListBoxPlusNew1_L_Clicked(object sender, L_DoEventArgs e)
        {
            // Nothing happens unless the list reports a clicked GUID that still exists in dtMain.
            if (!String.IsNullOrEmpty(lesliE_ListBoxPlusNew1.L_ClickedGuid))
            {
                var dtts = dtMain.Select("GUID='" + lesliE_ListBoxPlusNew1.L_ClickedGuid + "'");
                if (dtts.Length >0)
                {
                    Frm_Psw fp = new Frm_Psw();
                    fp.L_sPsw = L_Func.DBToString(dtts[0]["PSW"]);
                    fp.L_sName = L_Func.DBToString(dtts[0]["NAME"]);
                    // A cancelled or failed password dialog leaves the start form open for another
                    // choice.
                    if (fp.ShowDialog() == DialogResult.OK)
                    {
                        this.L_Guid = L_Func.DBToString(dtts[0]["GUID"]);
                        this.L_Psw = fp.L_Return;
                        this.L_Name = L_Func.DBToString(dtts[0]["NAME"]);
                        this.L_Sqlite = L_Func.DBToString(dtts[0]["SQLITE"]);
                        this.L_Error = "";
                        // Setting OK closes the modal form, after all output properties have been
                        // filled.
                        this.DialogResult = DialogResult.OK;
                    }
                }

            }
        }

        private void lesliE_ListBoxPlusNew1_L_RightClicked(object sender, L_DoEventArgs e)
        {
            // Shows the edit/delete bar, which then acts on whatever L_ClickedGuid the list box
            // reports.
            lm.L_ShowMask();
        }
    }
}
