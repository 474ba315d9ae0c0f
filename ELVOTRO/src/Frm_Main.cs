/*
 * Part of the main WinForms window. It declares the window's state: editors imported through MEF,
 * two SQLite handles, the DataTables and lists that hold loaded data, type converters, worker
 * threads and the designer's controls. It also holds the constructor and the loaders that fill
 * that state from the databases. pLoadConfig_Template, pLoadConfig_Style and
 * pLoadConfig_FontTemplate each run one query against lsql_Config and store the returned DataTable
 * in a field. Every loader returns String.Empty on success or a Chinese error text carrying the
 * database's message, so callers test the result with String.IsNullOrEmpty. pLoadConfig chains the
 * config loaders and stops at the first failure, while pLoadMainConfig reads the key/value section
 * table from lsql_Main and applies its Filter and TopMost values.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Text;
using System.Linq;
using System.Threading;
using System.Windows.Forms;

using System.ComponentModel.Composition;
using System.ComponentModel.Composition.Hosting;
using LNInterface;

using VellaRio.FILE;
using FENDEDOR;
using LSQLite=VellaRio.SQL;
namespace ELVOTRO {
    public partial class Frm_Main: Form {
        #region 变量定义
        /// <summary>
        /// MEF fills this sequence with every exported IEditor the composition container finds.
        /// AllowRecomposition lets the container replace the whole sequence when its catalogs
        /// change, so code should not keep its own copy of an older enumeration. Lazy defers
        /// creating each editor until its Value is read, while the IModuleAttribute metadata can be
        /// inspected without creating the editor.
        /// </summary>
        [ImportMany(AllowRecomposition = true)]
        public IEnumerable<Lazy<IEditor, IModuleAttribute>> Editors;
        VellaRio.NET.VELLATRA_EMAIL leEmail;

        FormWindowState fws;

        #region 版本参数
        private String sVersion = "5.5";
        #endregion

        #region 用户参数
        String sUserSqlite = "";
        String sUserSqliteP = "";
        String sUserName = "";
        String sUserGuid = "";
        #endregion

        #region 数据参数
        /// <summary>
        /// Every table starts as an empty DataTable, so none is null before its loader runs. The
        /// loaders assign the field to whatever GetDataTable returns rather than filling the
        /// existing table. Anything still holding the earlier instance therefore does not see the
        /// newly loaded rows and must read the field again.
        /// </summary>
        DataTable dtMain = new DataTable();
        DataTable dtMode = new DataTable();
        DataTable dtLevel = new DataTable();
        DataTable dtTemplate = new DataTable();
        DataTable dtStyle = new DataTable();
        DataTable dtFontTemplate = new DataTable();
        DataTable dtFontColor = new DataTable();
        DataTable dtFontBackColor = new DataTable();
        /// <summary>
        /// Filled by pLoadMainConfig from the section table of the main database. Its LKEY and
        /// LVALUE columns are turned into a dictionary there, and only the Filter and TopMost
        /// entries are applied by that method.
        /// </summary>
        DataTable dtSection = new DataTable();
        DataTable dtLink = new DataTable();
        DataTable dtAttach = new DataTable();
        DataTable dtGuid = new DataTable();
        DataTable dtEditors = new DataTable();
        DataTable dtOriMain = new DataTable();

        List<CAttachEdit> lsCAE = new List<CAttachEdit>();

        List<String> lsLabel = new List<String>();
        List<String> lsMode = new List<String>();
        List<String> lsLevel = new List<String>();
        List<String> lsAllEditorModuleName = new List<String>();
        List<String> lsAllEditorShowName = new List<String>();
        Dictionary<String, String> dicMode = new Dictionary<String, String>();
        Dictionary<String, String> dicLevel = new Dictionary<String, String>();
        /// <summary>
        /// Replaced by pLoadMainConfig with the TopMost setting split on '|'. For example, "a|b"
        /// gives ["a", "b"], and a trailing bar as in "a|" adds an empty third-style entry, giving
        /// ["a", ""]. When the stored setting is empty the list is not touched and keeps its
        /// previous contents.
        /// </summary>
        List<String> lsTopMost = new List<String>();

        List<String> lsEditorsModulelName = new List<String>();
        List<String> lsEditorsShowName= new List<String>();
        Dictionary<String, String> dicEditorsFolderName = new Dictionary<String, String>();
        Dictionary<String, String> dicModeGuidName = new Dictionary<String, String>();
        #endregion

        #region SQL参数
        /// <summary>
        /// Neither handle is assigned in its declaration, so both stay null until they are opened.
        /// lsql_Config is read by pLoadConfig_Template, _Style and _FontTemplate, and lsql_Main by
        /// pLoadMainConfig. Calling any of these loaders before the matching handle is set throws
        /// NullReferenceException instead of returning an error string.
        /// </summary>
        LSQLite.VELLATRA_SQLITE_NEW lsql_Config;
        LSQLite.VELLATRA_SQLITE_NEW lsql_Main;

        LSQLite.VELLATRA_SQLITE_NEW lsql_Editor = null;
        #endregion

        #region 窗体参数
        FENDEDOR.VELLATRA_Popup lpopup;

        Font fontDefault =null;
        #endregion

        #region 笔记参数
        private bool bNewEdit = true;
        private int iAutoSaveInterval = 0;
        public int iSearchIndex = 0;
        private string sGUID_Now = "";
        private bool bSwitchFolderAttach = false;
        private int iPageSize_Title = 100;
        private int iPageSize_Attach = 100;
        private string sAttachFolderName = "";
        private bool bIsSelection = false;

        private int iIndent = 10;
        private int iOutdent = 10;

        /// <summary>
        /// Unlike the lists above, this one is not initialised and starts null, so it must be
        /// assigned before any code adds to it or enumerates it.
        /// </summary>
        private System.Collections.Generic.List<int> lsSearchAll;

        private bool bUseSizeChangeSave = false;
        private bool bEmailIsBind = false;
        private bool bCloseToTaskbar = true;
        /// <summary>
        /// Holds the raw filter text from the Filter setting. pLoadMainConfig overwrites it only
        /// when the stored value is non-empty, so an empty setting leaves any earlier filter in
        /// place.
        /// </summary>
        private string sFilter = "";

        LNContext lNContext;

        private bool bTCBoxSecondUpdated = false;
        private int iModeLocation = 0;
        private int iLevelLocation = 0;
        #endregion

        #region 节点参数
        private String sModeParentGuid = "";
        private String sModeMineGuid = "";
        #endregion

        #region 特殊笔记参数
        private String sNoteModeGuid = "";
        #endregion

        private String sPathRoot = "";
        /// <summary>
        /// Receives the string pParseFilter returns when the filter is loaded. pLoadMainConfig does
        /// not inspect it, so that result has no effect on whether the loader reports success.
        /// </summary>
        private String sReturn = "";
        private String sPathI = "";
        private String sPathConfig = "";
        private String sPathRichBody = "";
        private String sPathTemp = "";
        private String sPathEditor = "";

        /// <summary>
        /// Standard TypeConverters that turn Font, Color and Size values into their string forms
        /// and parse them back. Because these are single shared instances, conversions should go
        /// through them rather than creating new converters.
        /// </summary>
        FontConverter fc = new FontConverter();
        ColorConverter cc = new ColorConverter();
        SizeConverter sc = new SizeConverter();

        bool bPswSucceed = false;
        String sBodyPsw = "";
        String sPswTip = "";
        int iPswCount = 0;

        List<String> lsSYS_Font_Name = new List<string>();
        List<Font> lsFT_Font = new List<Font>();
        List<Color> lsFT_BackColor = new List<Color>();
        List<Color> lsFT_ForeColor = new List<Color>();
        List<Color> lsFCL_Color = new List<Color>();
        List<Color> lsFBCL_Color = new List<Color>();

        private ERichSettingType eRichSettingType;

        private System.Threading.Thread tLoadSysFont;

        private String sTemp_LinkInput = "";

        private String sAttachNoteTip = "";

        private bool bIsAutoSaving = false;

        private int iAutoSaveIntervalZ = 0;

        private String sAdvancedCode = "";

        private int iEditorIndex = 0;

        private string sNoteCreateDT = "";

        private string sEditTitleSelectGuid = "";

        private string sNoteSummary = "";
        private string sNoteLabel = "";

        private string sInnerLink = "";

        System.Threading.Thread tBkLoadEditors;

        #endregion

        #region 控件定义
        private OpenFileDialog openFileDialog1;
        private FolderBrowserDialog folderBrowserDialog1;
        private ContextMenuStrip cMenu_RichTbox;
        private ToolStripMenuItem 复制ToolStripMenuItem;
        private ToolStripMenuItem 粘贴ToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator20;
        private ToolStripMenuItem 剪切ToolStripMenuItem;
        private FontDialog fontDialog1;
        private StatusStrip statusStrip1;
        private SplitContainer splitContainer1;
        private ToolStrip toolStrip_Left;
        private ToolStripDropDownButton toolStripDropDownButton1;
        private ToolStripMenuItem 切换ToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator9;
        private ToolStripMenuItem 分享ToolStripMenuItem;
        private ToolStripMenuItem 导入ToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator10;
        private ToolStripMenuItem 设置ToolStripMenuItem;
        private ToolStripMenuItem 设置级别ToolStripMenuItem;
        private ToolStripMenuItem 设置模板ToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator8;
        private ToolStripMenuItem 其他ToolStripMenuItem;
        private ToolStripMenuItem 导出所选ToolStripMenuItem;
        private ToolStripMenuItem 批量导出ToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator14;
        private ToolStripSeparator toolStripSeparator7;
        private ToolStripButton toolBtn_Refresh;
        private SplitContainer splitContainer2;
        private ToolStrip toolStrip_Down_Center;
        private ToolStripLabel toolStripLabel1;
        private ToolStripComboBox cBox_Level;
        private TextBox tBox_Title;
        private ToolStrip toolStrip_Center;
        private ToolStripButton tBtn_LeftShow;
        private ToolStripButton tBtn_RightShow;
        private ToolStripButton toolBtn_Add;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripButton toolBtn_Clear;
        private ToolStripDropDownButton tBtn_NewCmd;
        private ToolStripSeparator toolStripSeparator19;
        private ToolStripComboBox tCbox_Template;
        private ToolStripButton tBtn_Insert;
        private ToolStrip toolStrip_Right;
        private ToolStripSeparator toolStripSeparator33;
        private ToolStripDropDownButton tBtn_FolderAttach;
        private ToolStripMenuItem 普通附件ToolStripMenuItem;
        private ToolStripSeparator toolStripMenuItem1;
        private ToolStripMenuItem 关于文件夹附件ToolStripMenuItem;
        private ToolStripStatusLabel tlbl_State_Msg;
        private ToolStripStatusLabel tLbl_AutoSave;
        private System.Windows.Forms.Timer timer2;
        private ToolStripStatusLabel tlbl_State_Msg2;
        private ToolStripMenuItem 全选ToolStripMenuItem;
        private ToolStripButton tBtn_GoToDown;
        private ToolStripButton tBtn_GoToUp;
        private ToolStripSeparator toolStripMenuItem3;
        private ToolStripMenuItem 查找ToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator36;
        private ToolStripSeparator toolStripMenuItem4;
        private ToolStripMenuItem 退出ToolStripMenuItem;
        private ToolStripSplitButton tBtn_Zoom;
        private ToolStripMenuItem tMenu_Zoom_100;
        private ToolStripMenuItem tMenu_Zoom_500;
        private ToolStripMenuItem tMenu_Zoom_200;
        private ToolStripMenuItem tMenu_Zoom_150;
        private ToolStripMenuItem tMenu_Zoom_125;
        private ToolStripMenuItem tMenu_Zoom_75;
        private ToolStripMenuItem tMenu_Zoom_50;
        private ToolStripMenuItem 关于ToolStripMenuItem;
        private ToolStripMenuItem 关于软件ToolStripMenuItem;
        private ToolStripMenuItem 关于作者ToolStripMenuItem;
        private ToolStripSeparator toolStripMenuItem9;
        private ToolStripMenuItem 版权声明ToolStripMenuItem;
        private ToolStripMenuItem 捐赠ToolStripMenuItem;
        private ToolStripSeparator toolStripMenuItem14;
        private ToolStripMenuItem 问题反馈ToolStripMenuItem;
        private ToolStripMenuItem 查看板ToolStripMenuItem;
        private ToolStripSplitButton toolBtn_Save;
        private ToolStripMenuItem 加密笔记ToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator41;
        private ToolStripMenuItem 加密笔记说明ToolStripMenuItem;
        private ToolStripSeparator toolStripMenuItem18;
        private ToolStripMenuItem 打开选中路径URLToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator42;
        private ToolStripMenuItem 检查更新ToolStripMenuItem;
        private ToolStripMenuItem 备份本用户ToolStripMenuItem;
        private ToolStripMenuItem 打包ToolStripMenuItem1;
        private ToolStripMenuItem 不打包ToolStripMenuItem;
        private ToolStripMenuItem 打包ToolStripMenuItem2;
        private ToolStripMenuItem 加密打包ToolStripMenuItem;
        private Panel panel_Body;
        private VELLATRA_RichTextBox tBox_Body;
        private FlowLayoutPanel panel_RichBar;
        private ComboBox cbBox_Font;
        private NumericUpDown nUD_FontSize;
        private ComboBox cbBox_TextColor;
        private ComboBox cbBox_TextBackcolor;
        private ComboBox cbBox_TextStyle;
        private Button btn_Clear;
        private Button btn_Bold;
        private Button btn_Italic;
        private Button btn_Underline;
        private Button btn_Strikeout;
        private Button btn_OffsetOn;
        private Button btn_OffsetUnder;
        private Button btn_Left;
        private Button btn_Center;
        private Button btn_Right;
        private Button btn_Indent;
        private Button btn_Outdent;
        private ComboBox cbBox_BulletType;
        private ToolTip toolTip1;
        private NumericUpDown nUD_BulletIndex;
        private ComboBox cbBox_Style;
        private ToolStripSeparator toolStripSeparator43;
        private ToolStripMenuItem 嵌入附件ToolStripMenuItem;
        private ToolStripMenuItem 远程笔记ToolStripMenuItem;
        private ToolStripMenuItem 推送到邮箱ToolStripMenuItem;
        private ToolStripMenuItem 从邮箱中收取ToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator45;
        private ToolStripMenuItem 邮箱ToolStripMenuItem;
        private ToolStripMenuItem 当前绑定ToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator44;
        private ToolStripMenuItem 邮箱设置ToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator46;
        private ToolStripMenuItem 远程笔记说明ToolStripMenuItem;
        private NotifyIcon notifyIcon1;
        private ToolStripSeparator toolStripSeparator47;
        private Button btn_InsertBmp;
        private ToolStripMenuItem 自动定时ToolStripMenuItem;
        private ToolStripMenuItem 开启ToolStripMenuItem;
        private ToolStripMenuItem 关闭ToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator31;
        private ToolStripMenuItem 设置ToolStripMenuItem5;
        private ToolStripSeparator toolStripSeparator32;
        private ToolStripMenuItem 频率ToolStripMenuItem;
        private ToolStripMenuItem 当前频率ToolStripMenuItem;
        private ToolStripSeparator toolStripMenuItem5;
        private ToolStripMenuItem 记录界面布局ToolStripMenuItem;
        private ToolStripMenuItem 记录ToolStripMenuItem1;
        private ToolStripSeparator toolStripSeparator28;
        private ToolStripMenuItem 恢复默认布局ToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator30;
        private ToolStripSeparator toolStripSeparator18;
        private ToolStripMenuItem 批量管理ToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator39;
        private ToolStripMenuItem 富文本设置ToolStripMenuItem;
        private ToolStripMenuItem 字体模板设置ToolStripMenuItem;
        private ToolStripMenuItem 字体颜色设置ToolStripMenuItem;
        private ToolStripMenuItem 高亮颜色设置ToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator29;
        private ToolStripSeparator toolStripSeparator15;
        private ToolStripMenuItem 刷新系统字体列表ToolStripMenuItem;
        private ToolStripMenuItem 缩进值设置ToolStripMenuItem;
        private ToolStripMenuItem 启动器管理ToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator38;
        private ContextMenuStrip cMenu_T;
        private ToolStripMenuItem cMenu_T_Edit;
        private ToolStripMenuItem cMenu_T_Del;
        private ToolStripMenuItem cMenu_T_His;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripMenuItem 过滤器设置ToolStripMenuItem;
        private ToolStripMenuItem 设置过滤器ToolStripMenuItem;
        private ToolStripMenuItem 清除过滤器ToolStripMenuItem;
        private ToolStripMenuItem 其它ToolStripMenuItem;
        private ToolStripMenuItem 创建桌面快捷方式ToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator17;
        private ToolStripMenuItem 清除缓存ToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator3;
        private ToolStripSeparator toolStripSeparator4;
        private ToolStripButton tBtn_Pushpin;
        private ToolStripButton tBtn_Opacity;
        private ToolStripSeparator toolStripSeparator6;
        private LListBoxPlus llBox_Attach;
        private ToolStripButton tBtn_Refresh_Attach;
        private ToolStripSeparator toolStripSeparator5;
        private ContextMenuStrip cMenu_A;
        private ToolStripMenuItem cMenu_A_Edit;
        private ToolStripMenuItem cMenu_A_Del;
        private ToolStripMenuItem cMenu_A_Note;
        private ToolStripButton tBtn_A_Add;
        private ContextMenuStrip cMenu_N;
        private ToolStripMenuItem cMenu_N_Exit;
        private ToolStripMenuItem 类别级别颜色位置设置ToolStripMenuItem;
        private ToolStripSeparator cMenu_A_Separator;
        private ToolStripMenuItem cMenu_A_Open;
        private ToolStripMenuItem cMenu_A_Save;
        private ToolStripSeparator toolStripMenuItem11;
        private ToolStripMenuItem cMenu_T_TopMost;
        private ToolStripMenuItem cMenu_T_Advanced_Delete;
        private ToolStripSeparator cMenu_T_Advanced_Splite;
        private ToolStripSeparator toolStripSeparator11;
        private ToolStripMenuItem tMenu_Start_Set_Other_Advanced;
        private ToolStripMenuItem tMenu_Start_Set_Editor;
        private ToolStripComboBox tcbox_Editor;
        private ToolStripStatusLabel tlbl_State_Title;
        private ToolStripMenuItem tMenu_Start_Set_LookEditors;
        private ToolStripSeparator toolStripSeparator16;
        private ToolStripMenuItem tMenu_Start_Set_LookDetail;
        private ToolStripSeparator toolStripSeparator21;
        private SplitContainer splitContainer3;
        private TreeView treeView_Mode;
        private ImageList imageList1;
        private LListBoxPlus llBox_Title;
        private ToolStripLabel toolStripLabel3;
        private ToolStripLabel ttbox_Mode;
        private ContextMenuStrip cMenu_ModeChanged;
        private ToolStripMenuItem cMenu_ModeChanged_Changed;
        private ContextMenuStrip cMenu_T_Edit_Select;
        private ToolStripMenuItem cMenu_TES_View;
        private ToolStripButton tbtn_Label;
        private ToolStripButton tbtn_Summary;
        private ToolStripSeparator toolStripSeparator22;
        private ToolStripSeparator toolStripSeparator23;
        private ContextMenuStrip cMenu_TreeMode;
        private ToolStripMenuItem cmTreeMode_AddChild;
        private ToolStripMenuItem cmTreeMode_Edit;
        private ToolStripMenuItem cmTreeMode_Del;
        private ToolStripMenuItem cmTreeMode_Sort;
        private ToolStripSeparator toolStripSeparator24;
        private ToolStripSeparator toolStripSeparator25;
        private ToolStripMenuItem cmTreeMode_Move;
        private ToolStripMenuItem 正文查找ToolStripMenuItem;
        private ToolStripMenuItem 正文替换ToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator26;
        private ToolStripMenuItem 重做ToolStripMenuItem;
        private ToolStripMenuItem 撤消ToolStripMenuItem;
        private ToolStripSeparator toolStripMenuItem2;
        private ContextMenuStrip cMenu_Link_Title;
        private ToolStripMenuItem cMenu_LT_View;
        private ToolStripMenuItem cMenu_LT_Edit;
        private ContextMenuStrip cMenu_Link_Attach;
        private ToolStripMenuItem cMenu_LA_Open;
        private ToolStripMenuItem cMenu_LA_Save;
        private ToolStripMenuItem cMenu_LT_Summary;
        private ToolStripSeparator toolStripSeparator13;
        private ToolStripSeparator toolStripSeparator27;
        private ToolStripMenuItem cMenu_LA_Note;
        private ToolStripSeparator cMenu_A_Split_1;
        private ToolStripMenuItem cMenu_A_CopyInnerLink;
        private ToolStripSeparator toolStripMenuItem6;
        private ToolStripMenuItem cMenu_TES_CopyInnerLink;
        private ToolStripMenuItem cMenu_A_CopyName;
        private ToolStripMenuItem cMenu_TES_CopyTitle;
        private ToolStripMenuItem 正文相关功能ToolStripMenuItem;
        private ToolStripMenuItem 选中字数统计ToolStripMenuItem;
        private ToolStripMenuItem 打开正文选中路径ToolStripMenuItem;
        private ToolStripMenuItem 将TXT文件导入正文ToolStripMenuItem;
        private ToolStripMenuItem 插入路径ToolStripMenuItem;
        private ToolStripMenuItem 文件ToolStripMenuItem;
        private ToolStripMenuItem 文件夹ToolStripMenuItem;
        private ToolStripMenuItem 阿拉伯数字与中文数字ToolStripMenuItem;
        private ToolStripMenuItem 阿拉伯数字中文小写数字ToolStripMenuItem;
        private ToolStripMenuItem 中文小写数字阿拉伯数字ToolStripMenuItem;
        private ToolStripSeparator toolStripMenuItem7;
        private ToolStripMenuItem 阿拉伯数字中文大写数字ToolStripMenuItem;
        private ToolStripMenuItem 中文大写数字阿拉伯数字ToolStripMenuItem;
        private ToolStripSeparator toolStripMenuItem8;
        private ToolStripMenuItem 中文小写数字中文大写数字ToolStripMenuItem;
        private ToolStripMenuItem 字母大小写转换ToolStripMenuItem;
        private ToolStripMenuItem 小写大写ToolStripMenuItem;
        private ToolStripMenuItem 大写小写ToolStripMenuItem;
        private ToolStripSeparator toolStripMenuItem13;
        private ToolStripMenuItem 大写小写ToolStripMenuItem1;
        private ToolStripSeparator toolStripMenuItem10;
        private ToolStripMenuItem 首字母大写小写ToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator35;
        private ToolStripSeparator toolStripSeparator34;
        private ToolStripMenuItem cMenu_Body_OpenIL;
        private ToolStripMenuItem 其他ToolStripMenuItem1;
        private ToolStripMenuItem 生成中文大写金额ToolStripMenuItem;
        private ToolStripMenuItem 生成中文大写票据日期ToolStripMenuItem;
        #endregion

        #region 窗体方法
        /// <summary>
        /// InitializeComponent must run first because it creates notifyIcon1 and the other designer
        /// controls; setting notifyIcon1.Icon before it would reach a null field. The window and
        /// the tray icon share the same LOGO icon. In the EnabledChanged handler below, the
        /// IsHandleCreated test matters because Control.BeginInvoke throws
        /// InvalidOperationException when no window handle exists yet. BeginInvoke posts the focus
        /// call so that it runs after the enable has been processed.
        /// </summary>
        public Frm_Main() {
            InitializeComponent();
            this.Icon = ELVOTRO.Res_LOGO.LOGO;
            notifyIcon1.Icon = ELVOTRO.Res_LOGO.LOGO;
            // Mono disables the open forms while a modal dialog runs and gives the keyboard focus back to none of
            // them, so the shortcuts (KeyPreview) went nowhere after a save: the focus returns once enabled again.
            EnabledChanged += (s, e) => { if (Enabled && IsHandleCreated) BeginInvoke(new Action(() => ActiveControl?.Focus())); };
        }

        /// <summary>
        /// Loads the section settings from the main database and applies them to the filter and
        /// top-most fields. It returns String.Empty when the query succeeds, or the database error
        /// wrapped in a Chinese message when it fails. Exceptions raised while building or reading
        /// the dictionary are not caught here and escape to the caller.
        /// </summary>
        private String pLoadMainConfig() {
            String sResult = "";
            // This query reads from lsql_Main, not lsql_Config. A non-empty sResult means failure,
            // and the method returns at once without reading dtSection's rows, although the field
            // has already been replaced.
            dtSection = this.lsql_Main.GetDataTable(Res_Sql.s_sql_select_lsection, out sResult);
            if (!String.IsNullOrEmpty(sResult)) {
                return "加载笔记时出错！\r\n错误信息：\r\n" + sResult;
            } else {
                // Each LKEY must be unique, because Dictionary.Add throws ArgumentException on a
                // repeated key. The rows must also include both a Filter key and a TopMost key,
                // since the dictionary indexer below throws KeyNotFoundException for a missing key
                // rather than returning null.
                System.Collections.Generic.Dictionary<String, String> diSection = new Dictionary<string, string>();
                foreach (DataRow drC in dtSection.Rows) {
                    diSection.Add(VellaRio.SQL.L_Func.DBToString(drC["LKEY"]), VellaRio.SQL.L_Func.DBToString(drC["LVALUE"]));
                }

                //调取过滤相关参数
                if (!String.IsNullOrEmpty(diSection["Filter"])) {
                    // Only a non-empty value replaces sFilter. The text is then handed to
                    // pParseFilter.
                    this.sFilter = diSection["Filter"];
                    // The parse result is stored in sReturn but not checked, so this method still
                    // returns String.Empty afterwards whatever pParseFilter produced.
                    this.sReturn = pParseFilter(this.sFilter);
                }
                //是否置顶
                if (!String.IsNullOrEmpty(diSection["TopMost"])) {
                    String sTopMost = diSection["TopMost"];
                    // This replaces the whole list rather than adding to it. For example, a stored
                    // value "x|y|z" yields three entries.
                    this.lsTopMost = sTopMost.Split('|').ToList();
                }
                // An empty return tells the caller that the settings loaded.
                return String.Empty;
            }
        }

        /// <summary>
        /// Runs six config loaders in a fixed order: template, style, font template, font colour,
        /// font back colour, link. It returns the first non-empty result unchanged, so the caller
        /// sees the message of the step that failed. For example, if pLoadConfig_Style fails,
        /// dtTemplate has already been replaced, the style message is returned, and the font
        /// template, colour, back colour and link loaders never run. Tables loaded before a failure
        /// stay loaded.
        /// </summary>
        private String pLoadConfig() {
            String sRes = "";
            sRes = pLoadConfig_Template();
            if (!String.IsNullOrEmpty(sRes)) {
                return sRes;
            } else {
                sRes = pLoadConfig_Style();
                if (!String.IsNullOrEmpty(sRes)) {
                    return sRes;
                } else {
                    sRes = pLoadConfig_FontTemplate();
                    if (!String.IsNullOrEmpty(sRes)) {
                        return sRes;
                    } else {
                        sRes = pLoadConfig_FontColor();
                        if (!String.IsNullOrEmpty(sRes)) {
                            return sRes;
                        } else {
                            sRes = pLoadConfig_FontBackColor();
                            if (!String.IsNullOrEmpty(sRes)) {
                                return sRes;
                            } else {
                                // The link loader runs last, so a failure in any earlier step
                                // leaves it unrun. Only when all six steps return an empty string
                                // does pLoadConfig itself return String.Empty.
                                sRes = pLoadConfig_Link();
                                if (!String.IsNullOrEmpty(sRes)) {
                                    return sRes;
                                } else return String.Empty;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Reads the template table from lsql_Config into dtTemplate. It is the first step of
        /// pLoadConfig, so its failure stops the whole chain before any other table is read.
        /// </summary>
        private String pLoadConfig_Template() {
            String sResult = "";
            // The field is assigned before the error check, so it holds whatever GetDataTable
            // returned even when sResult reports a failure. The empty DataTable from the
            // declaration is no longer referenced after this line.
            this.dtTemplate = this.lsql_Config.GetDataTable(Res_Sql.s_sql_select_template, out sResult);
            if (!String.IsNullOrEmpty(sResult)) {
                return "加载模板时出错！\r\n错误信息：\r\n" + sResult;
            } else return String.Empty;
        }

        /// <summary>
        /// Reads the style table from lsql_Config into dtStyle. It runs only after the template
        /// step has succeeded, and on failure it returns its own prefixed message, which stops the
        /// font template step from running.
        /// </summary>
        private String pLoadConfig_Style() {
            String sResult = "";
            // As with the template loader, dtStyle is replaced before sResult is tested, so a
            // failed query still overwrites the previously loaded styles.
            this.dtStyle = this.lsql_Config.GetDataTable(Res_Sql.s_sql_select_style, out sResult);
            if (!String.IsNullOrEmpty(sResult)) {
                return "加载样式配置时出错！\r\n错误信息：\r\n" + sResult;
            } else return String.Empty;
        }
        /// <summary>
        /// Reads the font template table from lsql_Config into dtFontTemplate. It is the third step
        /// of pLoadConfig, run only after the template and style tables loaded, and its failure
        /// prevents the font colour, back colour and link loaders from running.
        /// </summary>
        private String pLoadConfig_FontTemplate() {
            String sResult = "";
            // The field is replaced before the error check here as well, so dtFontTemplate never
            // keeps its earlier contents once this line runs, whether or not the query succeeded.
            this.dtFontTemplate = this.lsql_Config.GetDataTable(Res_Sql.s_sql_select_fonttemplate, out sResult);
            if (!String.IsNullOrEmpty(sResult)) {
                return "加载字体模板时出错！\r\n错误信息：\r\n" + sResult;
            } else return String.Empty;
        }
        #endregion
    }
}
