/*
 * Manages a set of desktop notes. Each note is a section of an INI file keyed by a GUID, and its
 * text is stored in Notes\<guid>.txt. Load runs once: it stops a second instance, sets up paths
 * and autostart, builds the list from the INI, launches every note marked as shown, and minimizes
 * to the tray. Selecting an entry fills the controls with a UseSave guard. Each later user edit
 * saves the whole section or the text file right away, then sends the message numbered 1040 to
 * that note's window, using the handle stored in its section. lsGuid and lsName are parallel
 * lists, and both are re-read after every add, delete or refresh.
 */
using DrareTec;
using FENDEDOR;
using FENDEDOR.SOFTWARE;
using VellaRio;
using VellaRio.FILE;
using VellaRio.INI;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Text;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;

namespace JalraZo {
    public partial class Frm_Main : Form {
        /// <summary>
        /// Shown in the about dialog and used as the first line of its info text.
        /// </summary>
        private static string sVersion = "v1.0";

        /// <summary>
        /// cc turns colors into invariant strings and back, and fc does the same for fonts. This is
        /// the form the INI stores them in, and lbl_Font.Text always holds the current font in fc's
        /// string form.
        /// </summary>
        private ColorConverter cc = new ColorConverter();
        private FontConverter fc = new FontConverter();
        private PointConverter pc = new PointConverter();

        /// <summary>
        /// Set in Load from VELLATRA_FILE.Path(0). Every other path is built from it, so all three
        /// stay null until Load has run.
        /// </summary>
        private string sPathRoot;
        private string sPathI;                   // 配置文件.ini路径
        private string sPathNotes;               // 便笺根目录

        /// <summary>
        /// lsGuid[i] and lsName[i] describe the same note, in INI order. Handlers index lsGuid with
        /// llbp.L_SelectIndexInAll, so this order has to match the list's full item list.
        /// </summary>
        VELLATRA_ListBoxPlus llbp;
        List<string> lsGuid;                // 便笺全局ID列表
        List<string> lsName;                // 便笺名称列表

        /// <summary>
        /// Kept false while code fills controls, so their change handlers do not write half-loaded
        /// values to the INI or message a note window. Every programmatic fill sets it back to true
        /// when done.
        /// </summary>
        private bool UseSave = false;        //是否允许保存

        /// <summary>
        /// While true, closing the form only hides it. The exit menu items and the update path set
        /// it to false before calling Close.
        /// </summary>
        private bool CloseToTaskbar = true;

        public enum LTipBarType : int {
            Good,
            Error,
            Warning,
            Normal
        }

        /// <summary>
        /// Sends a message by window handle. Handles come from the INI as decimal strings, and this
        /// form waits for no reply.
        /// </summary>
        [DllImport("user32.dll", CharSet = CharSet.Auto)]
        private static extern IntPtr SendMessage(IntPtr hWnd, int Msg, int wParam, IntPtr lParam);

        public Frm_Main() {
            InitializeComponent();

            // One resource supplies both the window icon and the tray icon.
            Icon = notifyIcon1.Icon = Res_L.LOGO2__1_;
        }

        /// <summary>
        /// Any value outside the four named members falls through to black, for example
        /// (LTipBarType)7.
        /// </summary>
        public static Color pGetBarColor(LTipBarType tipsType) {
            if (tipsType == LTipBarType.Error) {
                return Color.Red;
            } else if (tipsType == LTipBarType.Good) {
                return Color.Green;
            } else if (tipsType == LTipBarType.Normal) {
                return Color.Blue;
            } else if (tipsType == LTipBarType.Warning) {
                return Color.Orange;
            } else {
                return Color.Black;
            }
        }

        /// <summary>
        /// Works out the screen position of the list's top-left corner. Example: Width 839 and
        /// ClientSize.Width 823 give an 8px border. Height 535 and ClientSize.Height 496 then give
        /// a 39 - 8 = 31px title bar. The menu height and the list's own offset are added on top.
        /// </summary>
        private void pShowMsg(string sMsg, LTipBarType tipsType) {
            int windowBorderWidth = (Width - ClientSize.Width) / 2;
            int titleBarHeight = Height - ClientSize.Height - windowBorderWidth;
            Point p = new Point(Left + windowBorderWidth + llbp.L_Location_ListBox.X, Top + titleBarHeight + menuStrip1.Height + llbp.L_Location_ListBox.Y);

            LTip.Show(sMsg, new Font("微软雅黑", 14), 16, pGetBarColor(tipsType), p, Color.Black, Color.White, 170, 1000, 10, 30, false, TextFormat.None, AnimateType.VerticalPositive, 200, false, new Point(p.X, p.Y - 25), AnimateType.VerticalPositive, 200, false, new Point());
        }

        //初始化列表
        private void pLlbpInit() {
            // Built over lsName, so the name list must be read from the INI before this is called,
            // as Load does.
            llbp = new VELLATRA_ListBoxPlus(lsName);

            llbp.L_VisibleFilter = false;
            llbp.L_Page_Visiable = false;
            //工具栏设定
            llbp.L_UseDefaultMode = ListBoxDefaultButton.Refresh_Add_Delete;
            // One handler serves all three toolbar buttons and tells them apart by the button's
            // Name.
            llbp.BtnClick += Llbp_BtnClick;
            //选择项更改
            llbp.LBoxSelectChanged += Llbp_LBoxSelectChanged;
            llbp.Dock = DockStyle.Fill;

            panel1.Controls.Add(llbp);
        }
        //添加数据：包含默认
        private void pAdd(string sName) {
            // Adds a new section holding these defaults. Font is copied from whatever
            // lbl_Font.Text shows at the moment. In the Add path that is the font of the
            // previously selected note, because pAdd runs before pClear.
            VELLATRA_INI_GENERAL.L_pAdd(sName, sPathI, new Dictionary<string, string>() {
                {"Backcolor",cc.ConvertToInvariantString(Color.White) },
                {"Forecolor",cc.ConvertToInvariantString(Color.Black) },
                {"Font",lbl_Font.Text },
                {"Opacity","80" },
                {"Show","0" },
                {"Topmost","1" },
                {"Fix","0" },
                {"NoBG","0" },
                {"Autosize","1" },
                {"Cross","0" }
            });
        }
        //显示详情
        private void pShowDetail(int i) {
            // i is an index into the full list, not the filtered view. An empty or missing key
            // falls back to a default, and the selected item's text is used as the title.
            string sGuid = lsGuid[i];

            string sBackcolor = VELLATRA_INI.Read(sGuid, "Backcolor", sPathI);
            string sForecolor = VELLATRA_INI.Read(sGuid, "Forecolor", sPathI);
            string sFont = VELLATRA_INI.Read(sGuid, "Font", sPathI);
            string sOpacity = VELLATRA_INI.Read(sGuid, "Opacity", sPathI);
            string sShow = VELLATRA_INI.Read(sGuid, "Show", sPathI);
            string sTopmost = VELLATRA_INI.Read(sGuid, "Topmost", sPathI);
            string sFix = VELLATRA_INI.Read(sGuid, "Fix", sPathI);
            string sNoBG = VELLATRA_INI.Read(sGuid, "NoBG", sPathI);
            string sAutosize = VELLATRA_INI.Read(sGuid, "Autosize", sPathI);
            string sCross = VELLATRA_INI.Read(sGuid, "Cross", sPathI);
            //空值初始化
            if (string.IsNullOrEmpty(sBackcolor)) {
                lbl_BC.BackColor = Color.White;
            } else {
                lbl_BC.BackColor = (Color)cc.ConvertFromInvariantString(sBackcolor);
            }
            if (string.IsNullOrEmpty(sForecolor)) {
                lbl_FC.BackColor = Color.Black;
            } else {
                lbl_FC.BackColor = (Color)cc.ConvertFromInvariantString(sForecolor);
            }
            if (string.IsNullOrEmpty(sFont)) {
                lbl_Font.Text = fc.ConvertToInvariantString(new Font("微软雅黑", 12));
            } else {
                lbl_Font.Text = sFont;
            }
            if (string.IsNullOrEmpty(sOpacity)) {
                tBar_Opacity.Value = 80;
            } else {
                // The stored value must parse as an integer in the track bar's 0–100 range.
                // Otherwise Convert.ToInt32 or the Value setter throws.
                tBar_Opacity.Value = Convert.ToInt32(sOpacity);
            }
            if (string.IsNullOrEmpty(sShow)) {
                cBox_Show.Checked = false;
            } else {
                // Only the exact string "1" checks the box. An empty Topmost or Autosize value
                // unchecks it, even though pAdd writes "1" for both.
                cBox_Show.Checked = sShow == "1" ? true : false;
            }
            if (string.IsNullOrEmpty(sTopmost)) {
                cBox_Topmost.Checked = false;
            } else {
                cBox_Topmost.Checked = sTopmost == "1" ? true : false;
            }
            if (string.IsNullOrEmpty(sFix)) {
                cBox_Fix.Checked = false;
            } else {
                cBox_Fix.Checked = sFix == "1" ? true : false;
            }
            if (string.IsNullOrEmpty(sNoBG)) {
                cBox_NoBG.Checked = false;
            } else {
                cBox_NoBG.Checked = sNoBG == "1" ? true : false;
            }
            if (string.IsNullOrEmpty(sAutosize)) {
                cBox_AutoSize.Checked = false;
            } else {
                cBox_AutoSize.Checked = sAutosize == "1" ? true : false;
            }
            if (string.IsNullOrEmpty(sCross)) {
                cBox_Cross.Checked = false;
            } else {
                cBox_Cross.Checked = sCross == "1" ? true : false;
            }
            tBox_Title.Text = llbp.L_NowSelectItem;
            //加载文本
            if (File.Exists(sPathNotes + "\\" + sGuid + ".txt")) {
                using (StreamReader sr = new StreamReader(sPathNotes + "\\" + sGuid + ".txt", Encoding.Default)) {
                    tBox_String.Text = sr.ReadToEnd();
                }
            }

            // Redraws the preview only after every color, font and text value is in place, because
            // pDraw reads all of them.
            pDraw();
        }
        //保存
        private void pSave(int i) {
            // Rewrites every key of section i, plus the title from tBox_Title. That is why a
            // change to any single setting saves the whole current state.
            VELLATRA_INI_GENERAL.L_pEdit(i, sPathI, tBox_Title.Text, new Dictionary<string, string>() {
                {"Backcolor",cc.ConvertToInvariantString(lbl_BC.BackColor) },
                {"Forecolor",cc.ConvertToInvariantString(lbl_FC.BackColor) },
                {"Font",lbl_Font.Text },
                {"Opacity",tBar_Opacity.Value.ToString() },
                {"Show",cBox_Show.Checked?"1":"0" },
                {"Topmost",cBox_Topmost.Checked?"1":"0" },
                {"Fix",cBox_Fix.Checked?"1":"0" },
                {"NoBG",cBox_NoBG.Checked?"1":"0" },
                {"Autosize",cBox_AutoSize.Checked?"1":"0" },
                {"Cross",cBox_Cross.Checked?"1":"0" }
            });
        }
        //绘制文本
        private void pDraw() {
            // Empty text gives a plain 100×30 bitmap in the background color. Otherwise the bitmap
            // is sized to the text as measured in the stored font.
            Size size = new Size(100, 30);
            if (tBox_String.Text != "") {
                size = TextRenderer.MeasureText(tBox_String.Text, (Font)fc.ConvertFromInvariantString(lbl_Font.Text));
            }
            Bitmap b = new Bitmap(size.Width, size.Height);
            Graphics g = Graphics.FromImage(b);
            g.SmoothingMode = SmoothingMode.HighQuality;
            g.PixelOffsetMode = PixelOffsetMode.HighQuality;
            g.FillRectangle(new SolidBrush(lbl_BC.BackColor), 0, 0, b.Width, b.Height);
            g.DrawString(tBox_String.Text, (Font)fc.ConvertFromInvariantString(lbl_Font.Text), new SolidBrush(lbl_FC.BackColor), 0, 0);
            g.Dispose();
            // The bitmap becomes the lower panel's background. The panel's BackgroundImageLayout
            // is None, so the image is drawn at its own size from the top-left.
            splitContainer1.Panel2.BackgroundImage = b;
        }

        //选中项改变
        private void Llbp_LBoxSelectChanged(object sender, System.EventArgs e) {
            // UseSave is cleared so that pClear and pShowDetail, while setting check boxes and
            // text, do not save into the selected note. A selection index of -1 leaves the fields
            // as they are.
            UseSave = false;
            if (llbp.L_NowSelectIndex > -1) {
                pClear();
                pShowDetail(llbp.L_SelectIndexInAll);
            }
            UseSave = true;
        }
        // 快捷功能区按钮：刷新，添加，删除
        private void Llbp_BtnClick(object sender, EventArgs e) {
            string sName = ((ToolStripButton)sender).Name;
            if (sName == "tBtn_Refresh") {
                UseSave = false;
                pClear();
                pDraw();
                // Reads both lists again from the INI and hands the names to the list control. The
                // fields are cleared first, so nothing remains selected in the editor.
                lsGuid = VELLATRA_INI_GENERAL.L_pGetGuids(sPathI);
                lsName = VELLATRA_INI_GENERAL.L_pGetNames(sPathI);
                llbp.L_AllList = lsName;
                UseSave = true;
            } else if (sName == "tBtn_Add") {
                UseSave = false;
                Frm_New f = new Frm_New();
                if (f.ShowDialog() == DialogResult.OK) {
                    // Only a dialog closed with OK adds a note. The lists are then rebuilt so that
                    // lsGuid includes the new GUID before anything indexes into it.
                    pAdd(f.sTitle);
                    lsGuid = VELLATRA_INI_GENERAL.L_pGetGuids(sPathI);
                    lsName = VELLATRA_INI_GENERAL.L_pGetNames(sPathI);
                    llbp.L_AllList = lsName;
                    pClear();
                    pDraw();
                }
                UseSave = true;
            } else if (sName == "tBtn_Delete") {
                UseSave = false;
                if (llbp.L_NowSelectIndex > -1) {
                    if (MessageBox.Show("确定删除选中便笺吗？", "警告", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes) {
                        // Tells the note's window first, because its handle is read from the
                        // section that L_pDelete is about to remove. After removal, the indices of
                        // the following notes also shift.
                        pSendHandle(llbp.L_SelectIndexInAll, 1042);
                        VELLATRA_INI_GENERAL.L_pDelete(llbp.L_SelectIndexInAll, sPathI);
                        lsGuid = VELLATRA_INI_GENERAL.L_pGetGuids(sPathI);
                        lsName = VELLATRA_INI_GENERAL.L_pGetNames(sPathI);
                        llbp.L_AllList = lsName;
                        pClear();
                        pDraw();
                    }
                } else {
                    // The tip appears over the list, using the position pShowMsg computes.
                    pShowMsg("未选中便笺！", LTipBarType.Error);
                }
                UseSave = true;
            }
        }
        //TextBox清除
        private void pClear() {
            // Opacity is reset to 0 here, while new notes get 80. The text box font goes back to
            // the form's font.
            tBox_Title.Text = "";           //文本置空
            tBox_String.Text = "";
            cBox_Show.Checked = false;
            cBox_Topmost.Checked = false;
            cBox_Fix.Checked = false;
            cBox_Cross.Checked = false;
            cBox_NoBG.Checked = false;
            tBar_Opacity.Value = 0;
            cBox_AutoSize.Checked = false;
            lbl_BC.BackColor = Color.White;
            lbl_FC.BackColor = Color.Black;
            lbl_Font.Text = fc.ConvertToInvariantString(new Font("微软雅黑", 12));
            tBox_String.Font = Font;
        }
        //新建便笺初始化
        private void pNewInit(string sTitle) {
            tBox_Title.Text = sTitle;
            tBox_String.Text = "";
            cBox_Show.Checked = false;
            cBox_Topmost.Checked = true;
            cBox_Fix.Checked = false;
            cBox_Cross.Checked = false;
            cBox_NoBG.Checked = false;
            tBar_Opacity.Value = 80;
            cBox_AutoSize.Checked = true;
            lbl_BC.BackColor = Color.White;
            lbl_FC.BackColor = Color.Black;
            lbl_Font.Text = fc.ConvertToInvariantString(new Font("微软雅黑", 12));
        }
        //保存文本
        private void pSaveTxt(int i) {
            // Overwrites the whole file on each call, since append is false. It writes the INI's
            // GUID for index i, then refreshes the preview.
            string sGuid = lsGuid[i];
            using (StreamWriter sw = new StreamWriter(sPathNotes + "\\" + sGuid + ".txt", false, Encoding.Default)) {
                sw.Write(tBox_String.Text);
            }

            pDraw();
        }

        /// <summary>
        /// Nothing is sent when the note's section has no Handle value. Otherwise the value is
        /// parsed as a 32-bit decimal handle.
        /// </summary>
        private void pSendHandle(int i, int msg) {
            string sGuid = lsGuid[i];
            string sHandle = VELLATRA_INI.Read(sGuid, "Handle", sPathI);
            if (!string.IsNullOrEmpty(sHandle)) {
                IntPtr hWnd = new IntPtr(Convert.ToInt32(sHandle));
                SendMessage(hWnd, msg, 0, IntPtr.Zero);
            }
        }

        /// <summary>
        /// Starts Desktop2.exe from the root folder with the note's GUID and "0" as arguments. It
        /// does nothing when the executable is absent.
        /// </summary>
        private void pStart(int i) {
            string sGuid = lsGuid[i];
            string sPath = sPathRoot + "\\Desktop2.exe";
            if (File.Exists(sPath)) {
                VELLATRA_SYS.StartWithArgu1(sPath, sGuid, "0");
            }
        }

        /// <summary>
        /// Starts one process per note whose Show value is exactly "1". Load calls it once at
        /// startup.
        /// </summary>
        private void pStartAll() {
            string sPath = sPathRoot + "\\Desktop2.exe";
            if (File.Exists(sPath)) {
                foreach (string sGuid in lsGuid) {
                    string sShow = VELLATRA_INI.Read(sGuid, "Show", sPathI);
                    if (sShow == "1") {
                        VELLATRA_SYS.StartWithArgu1(sPath, sGuid, "0");
                    }
                }
            }
        }

        /// <summary>
        /// Sends msg to every Handle value found anywhere in the INI, one SendMessage per value.
        /// </summary>
        private void pSendAll(int msg) {
            List<string> list = VELLATRA_INI_GENERAL.L_pGetValues("Handle", sPathI);
            foreach (string sVal in list) {
                IntPtr hWnd = new IntPtr(Convert.ToInt32(sVal));
                SendMessage(hWnd, msg, 0, IntPtr.Zero);
            }
        }

        /// <summary>
        /// Parses the note's stored handle the same way pSendHandle does and compares it with hwnd.
        /// </summary>
        private bool pHandleEquals(IntPtr hwnd, int i) {
            string sGuid = lsGuid[i];
            string sHandle = VELLATRA_INI.Read(sGuid, "Handle", sPathI);
            IntPtr currentHwnd = new IntPtr(Convert.ToInt32(sHandle));
            return hwnd == currentHwnd;
        }

        /// <summary>
        /// Messages from other processes: 1040 clears the editor fields, and 1042 is accepted but
        /// does nothing here. Every message, these two included, still goes to base.WndProc.
        /// </summary>
        protected override void WndProc(ref Message m) {
            switch (m.Msg) {
                case 1040: {
                        // The guard stops the check box resets in pClear from being saved into the
                        // still-selected note.
                        UseSave = false;
                        pClear();
                        UseSave = true;
                        break;
                    }
                case 1042: {
                        //此程序无该功能
                        break;
                    }
            }

            base.WndProc(ref m);
        }

        private void Frm_Main_Load(object sender, EventArgs e) {
            if (llbp != null) return;            //Mono 每次重建窗口句柄（改 ShowInTaskbar）都再触发 Load：只加载一次
            //禁止重复运行
            string sModuleName = Process.GetCurrentProcess().MainModule.ModuleName;
            string sName = Path.GetFileNameWithoutExtension(sModuleName);
            Process[] myProcess = Process.GetProcessesByName(sName);
            if (myProcess.Length > 1) {
                MessageBox.Show("VELLATRA 桌面便笺2 已经运行！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                Environment.Exit(0);
            } else {
                //路径初始化
                sPathRoot = VELLATRA_FILE.Path(0);
                sPathI = sPathRoot + "\\LDN2.ini";
                sPathNotes = sPathRoot + "\\Notes";
                if (!Directory.Exists(sPathNotes))
                    Directory.CreateDirectory(sPathNotes);
                //设置桌面便笺开机启动
                if (!VELLATRA_SYS.IsStartUp("VELLATRA 桌面便笺2")) {            //没有开机启动则加入开机启动
                    VELLATRA_SYS.StartUp(true, "VELLATRA 桌面便笺2", VELLATRA_FILE.Path(4), false, null, null);
                }
                //赋值列表
                lsGuid = VELLATRA_INI_GENERAL.L_pGetGuids(sPathI);
                lsName = VELLATRA_INI_GENERAL.L_pGetNames(sPathI);
                pLlbpInit();                            //列表初始化
                pClear();
                //显示
                pStartAll();
                UseSave = true;
                //更新主窗体句柄
                VELLATRA_INI.Write("MAIN", "MainHandle", Handle.ToString(), sPathI);
                //窗体最小化
                WindowState = FormWindowState.Minimized;
            }
        }

        #region 开始菜单
        /// <summary>
        /// Builds the change log text. The info text is the version, the log, and a blank line.
        /// </summary>
        private void 关于软件ToolStripMenuItem_Click(object sender, EventArgs e) {
            string sLog = "日期：2020.05.07\r\n"
                + "1，全新版本，全新实现方式。\r\n"
                + "2，支持统一的便笺管理。\r\n";
            string sInfo = sVersion + "\r\n" + sLog + "\r\n";
            VELLATRA_Soft.Show("VELLATRA 桌面便笺2", sLog, sInfo, sVersion, Res_L.LOGO2, "");
        }

        /// <summary>
        /// Creates the TEMP folder if needed before passing it to the dialog.
        /// </summary>
        private void 关于作者ToolStripMenuItem_Click(object sender, EventArgs e) {
            if (!Directory.Exists(sPathRoot + "\\TEMP")) {
                Directory.CreateDirectory(sPathRoot + "\\TEMP");
            }
            VELLATRA_Me.Show2(Res_L.s_Url_Recommend, sPathRoot + "\\TEMP");
        }

        // 显示 
        private void cBox_Show_CheckedChanged(object sender, EventArgs e) {
            // Saves first, then either sends 1042 to the note's window when unchecked, or starts a
            // note process when checked.
            if (llbp.L_NowSelectIndex > -1 && UseSave) {
                pSave(llbp.L_SelectIndexInAll);
                if (!cBox_Show.Checked) {
                    pSendHandle(llbp.L_SelectIndexInAll, 1042);
                } else {
                    pStart(llbp.L_SelectIndexInAll);
                }
            }
        }
        // 置顶
        private void cBox_Topmost_CheckedChanged(object sender, EventArgs e) {
            // Every settings handler has the same guard: an item must be selected and UseSave must
            // be true. They save the whole section, then send 1040 so the running note can pick up
            // the change.
            if (llbp.L_NowSelectIndex > -1 && UseSave) {
                pSave(llbp.L_SelectIndexInAll);
                pSendHandle(llbp.L_SelectIndexInAll, 1040);
            }
        }
        // 固定
        private void cBox_Fix_CheckedChanged(object sender, EventArgs e) {
            // Same save-then-notify pattern, for the fixed-position flag.
            if (llbp.L_NowSelectIndex > -1 && UseSave) {
                pSave(llbp.L_SelectIndexInAll);
                pSendHandle(llbp.L_SelectIndexInAll, 1040);
            }
        }
        // 鼠标穿透
        private void cBox_Cross_CheckedChanged(object sender, EventArgs e) {
            // Same save-then-notify pattern, for the click-through flag. The box is hidden in the
            // designer, so only code changes it.
            if (llbp.L_NowSelectIndex > -1 && UseSave) {
                pSave(llbp.L_SelectIndexInAll);
                pSendHandle(llbp.L_SelectIndexInAll, 1040);
            }
        }
        // 背景透明
        private void cBox_NoBG_CheckedChanged(object sender, EventArgs e) {
            // Same save-then-notify pattern, for the transparent-background flag.
            if (llbp.L_NowSelectIndex > -1 && UseSave) {
                pSave(llbp.L_SelectIndexInAll);
                pSendHandle(llbp.L_SelectIndexInAll, 1040);
            }
        }
        //自动尺寸
        private void cBox_AutoSize_CheckedChanged(object sender, EventArgs e) {
            // Same save-then-notify pattern, for the auto-size flag. This box is also hidden in
            // the designer.
            if (llbp.L_NowSelectIndex > -1 && UseSave) {
                pSave(llbp.L_SelectIndexInAll);
                pSendHandle(llbp.L_SelectIndexInAll, 1040);
            }
        }
        // 透明度
        private void tBar_Opacity_Scroll(object sender, EventArgs e) {
            // Scroll fires only when the user moves the bar, so Value assignments in pClear and
            // pShowDetail never reach this handler.
            if (llbp.L_NowSelectIndex > -1 && UseSave) {
                pSave(llbp.L_SelectIndexInAll);
                pSendHandle(llbp.L_SelectIndexInAll, 1040);
            }
        }
        // 背景颜色
        private void btn_BC_Click(object sender, EventArgs e) {
            // Clicks are ignored when nothing is selected. After OK, the swatch label holds the
            // color, which pSave and pDraw both read.
            if (llbp.L_NowSelectIndex > -1 && UseSave) {
                if (colorDialog1.ShowDialog() == DialogResult.OK) {
                    lbl_BC.BackColor = colorDialog1.Color;
                    pSave(llbp.L_SelectIndexInAll);
                    pSendHandle(llbp.L_SelectIndexInAll, 1040);
                    pDraw();
                }
            }
        }
        // 文本颜色
        private void btn_FC_Click(object sender, EventArgs e) {
            // Same flow as the background color, using the text color swatch lbl_FC.
            if (llbp.L_NowSelectIndex > -1 && UseSave) {
                if (colorDialog1.ShowDialog() == DialogResult.OK) {
                    lbl_FC.BackColor = colorDialog1.Color;
                    pSave(llbp.L_SelectIndexInAll);
                    pSendHandle(llbp.L_SelectIndexInAll, 1040);
                    pDraw();
                }
            }
        }
        // 文本
        private void tBox_String_TextChanged(object sender, EventArgs e) {
            // Text edits go to the .txt file instead of the INI, on every keystroke, followed by
            // 1040 to the note.
            if (llbp.L_NowSelectIndex > -1 && UseSave) {
                pSaveTxt(llbp.L_SelectIndexInAll);
                pSendHandle(llbp.L_SelectIndexInAll, 1040);
            }
        }

        /// <summary>
        /// An ordinary close is cancelled and the form is hidden. A real exit first sends 1042 to
        /// every note handle in the INI.
        /// </summary>
        private void Frm_Main_FormClosing(object sender, FormClosingEventArgs e) {
            if (CloseToTaskbar) {
                e.Cancel = true;
                Hide();
            } else {
                pSendAll(1042);
                notifyIcon1.Visible = false;     //Mono：否则退出后由终结器移除托盘图标，那时 X 连接已断开，进程报错退出
            }
        }

        /// <summary>
        /// Clearing the flag before Close lets Frm_Main_FormClosing take the real-exit branch.
        /// </summary>
        private void 退出ToolStripMenuItem_Click(object sender, EventArgs e) {
            CloseToTaskbar = false;
            Close();
        }

        /// <summary>
        /// Left click toggles the window. If it is visible and in the taskbar, it is hidden.
        /// Otherwise it is shown, put back in the taskbar and restored to normal size.
        /// </summary>
        private void notifyIcon1_MouseClick(object sender, MouseEventArgs e) {
            if (e.Button == MouseButtons.Left) {
                if (Visible && ShowInTaskbar) {
                    Hide();
                } else {
                    Show();
                    ShowInTaskbar = true;
                    WindowState = FormWindowState.Normal;
                }
            }
        }
        // 标题
        private void tBox_Title_TextChanged(object sender, System.EventArgs e) {
            // The new title is saved through pSave. lsName and the list keep the old name until
            // the list is refreshed.
            if (llbp.L_NowSelectIndex > -1 && UseSave) {
                pSave(llbp.L_SelectIndexInAll);
                pSendHandle(llbp.L_SelectIndexInAll, 1040);
            }
        }

        private void Frm_Main_SizeChanged(object sender, EventArgs e) {
            if (WindowState == FormWindowState.Minimized) {
                // Mono：首次显示时的居中也触发此事件，这时重建句柄会卡住，所以等显示完再隐藏；
                // 先改 ShowInTaskbar（重建句柄）再隐藏，否则重建的窗口会重新显示
                BeginInvoke(new Action(() => {
                    ShowInTaskbar = false;
                    Hide();
                }));
            }
        }

        /// <summary>
        /// After a confirmed update, the Update folder is copied into TEMP and the updater is run
        /// from that copy. It gets the zip path, this program's path, its name and two "0" flags,
        /// and then the program really exits.
        /// </summary>
        private void 检查更新ToolStripMenuItem_Click(object sender, EventArgs e) {
            string sSavePath = VELLATRA_FILE.Path(4);
            DialogResult dr = WeldeRix.Show("VELLATRA 桌面便笺2", Res_L.LOGO2, "http://updates.example/update/desktopnotes2/", sSavePath, sPathRoot + "\\TEMP");
            if (dr == DialogResult.OK) {
                string sUpdatePath = sPathRoot + "\\Update\\VELLATRA Update.exe";
                if (File.Exists(sUpdatePath)) {
                    VELLATRA_FILE.CopyDir2(sPathRoot + "\\Update", sPathRoot + "\\TEMP");
                    string[] sUpdateArgu2 =
                          {
                                    sPathRoot+"\\TEMP\\update.zip",
                                    sPathRoot+"\\VELLATRA 桌面便笺2.exe",
                                    "VELLATRA 桌面便笺2",
                                    "0",
                                    "0"
                               };
                    VELLATRA_SYS.StartWithArguN_2(sPathRoot + "\\TEMP\\Update\\VELLATRA Update.exe", sUpdateArgu2, null, 1);
                    CloseToTaskbar = false;
                    Close();
                } else {
                    // Shown when the updater executable is missing from the Update folder. The
                    // program then keeps running.
                    MessageBox.Show("更新失败！\r\n更新器丢失！", "更新", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        /// <summary>
        /// Same real-exit path as the tray menu's exit item.
        /// </summary>
        private void 退出ToolStripMenuItem1_Click(object sender, EventArgs e) {
            CloseToTaskbar = false;
            Close();
        }
        #endregion

        // 字体
        private void btn_Font_Click(object sender, EventArgs e) {
            // The chosen font is stored as an invariant string in lbl_Font.Text, where pSave,
            // pDraw and pAdd all read it.
            if (llbp.L_NowSelectIndex > -1 && UseSave) {
                if (fontDialog1.ShowDialog() == DialogResult.OK) {
                    lbl_Font.Text = fc.ConvertToInvariantString(fontDialog1.Font);
                    pSave(llbp.L_SelectIndexInAll);
                    pSendHandle(llbp.L_SelectIndexInAll, 1040);
                    pDraw();
                }
            }
        }

        private void 捐赠ToolStripMenuItem_Click(object sender, EventArgs e) {
            VELLATRA_Donate.Show();
        }

        private void 问题反馈ToolStripMenuItem_Click(object sender, EventArgs e) {
            VELLATRA_Feedback.Show();
        }


    }
}
