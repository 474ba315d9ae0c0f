/*
 * Shows one borderless desktop note whose INI section and text file are both named by the first
 * command-line argument. Frm_Main_Load builds the paths to LDN2.ini and the Notes folder, then
 * pLoad applies colours, font, opacity, flags, title, size and position from that section. The
 * settings menu handlers share one order: change a control or flag, pSave to write the INI, pLoad
 * to apply it again, then pSendToMain to notify the controlling window whose handle the MAIN
 * section holds. Double-clicking opens a text box over the note, and leaving it writes the text
 * file. WndProc answers two custom messages: one reloads the settings and one ends the process.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using VellaRio.INI;
using VellaRio.FILE;
using System.Drawing;
using FENDEDOR;
using VellaRio.FORM;
using System.IO;
using System.Text;

namespace Desktop2
{
    public partial class Frm_Main : Form
    {
        #region Api
        [DllImport("user32", EntryPoint = "SetWindowLong")]
        private static extern uint SetWindowLong(IntPtr hwnd, int nIndex, uint dwNewLong);
        [DllImport("user32", EntryPoint = "GetWindowLong")]
        private static extern uint GetWindowLong(IntPtr hwnd, int nIndex);
        [DllImport("user32", EntryPoint = "SetLayeredWindowAttributes")]
        private static extern int SetLayeredWindowAttributes(IntPtr hwnd, int crKey, int bAlpha, int dwFlags);
        [DllImport("user32.dll", EntryPoint = "SendMessage", CharSet = System.Runtime.InteropServices.CharSet.Auto)]
        private static extern IntPtr SendMessage(IntPtr hWnd, int Msg, int wParam, IntPtr lParam);
        const uint WS_EX_LAYERED = 0x80000;
        const int WS_EX_TRANSPARENT = 0x20;
        const int GWL_EXSTYLE = (-20);
        const int LWA_ALPHA = 0x2;
        const int LWA_COLORKEY = 0x1;
        #endregion Api
        #region Var
        /// <summary>
        /// Folder returned by VELLATRA_FILE.Path(0), set in Frm_Main_Load; the INI and Notes paths
        /// are built from it.
        /// </summary>
        private string sPathRoot;
        /// <summary>
        /// Full path of LDN2.ini, null until Frm_Main_Load runs, so pLoad and pSave can only work
        /// after Load.
        /// </summary>
        private string sPathI;
        /// <summary>
        /// Folder holding one text file per note, named after args[0] with a .txt extension.
        /// </summary>
        private string sPathNotes;
        /// <summary>
        /// args[0] serves as both the INI section name and the notes file name, so at least one
        /// argument is required or pLoad throws.
        /// </summary>
        private string[] args;
        /// <summary>
        /// The same converters both parse in pLoad and format in pSave, so stored strings always
        /// round-trip in the invariant format.
        /// </summary>
        ColorConverter cc = new ColorConverter();
        FontConverter fc = new FontConverter();
        PointConverter pc = new PointConverter();
        /// <summary>
        /// Loaded from the Fix key and passed to VELLATRA_FORM.Fix on every single click; stored as
        /// "1" or "0".
        /// </summary>
        private bool bFix = false;
        /// <summary>
        /// When true, pSetNoBG sets TransparencyKey to the back colour; stored under the NoBG key.
        /// </summary>
        private bool bNoBG = false;
        /// <summary>
        /// Stored and reloaded under the Cross key, and mirrored by the check on its menu item.
        /// </summary>
        private bool bCross = false;
        /// <summary>
        /// Window of the controlling app, read from the MAIN section; change notifications are sent
        /// here.
        /// </summary>
        private IntPtr mainHandle = IntPtr.Zero;
        #endregion Var
        /// <summary>
        /// Only keeps the arguments and builds the controls; no setting is read until
        /// Frm_Main_Load.
        /// </summary>
        public Frm_Main(string[] ARGU)
        {
            args = ARGU;
            InitializeComponent();
        }
        private void pSetCross()
        {
        }
        /// <summary>
        /// Re-reads every setting of this note's INI section and applies it. Each menu handler
        /// calls this after pSave, so the INI, not the form, is the source of truth.
        /// </summary>
        private void pLoad()
        {
            // Every key below is read from the section named by the first argument.
            string S_NAME = args[0];
            string Main = VELLATRA_INI.Read("MAIN", "MainHandle", sPathI);
            // Convert.ToInt32 parses the stored decimal handle, so a MainHandle value that is not
            // a number throws a FormatException here.
            mainHandle = new IntPtr(Convert.ToInt32(Main));
            // Publishes this window's handle so the controlling app can send it messages.
            VELLATRA_INI.Write(S_NAME, "Handle", this.Handle.ToString(), sPathI);
            // An empty string from any of these reads is treated as absent, and each setting falls
            // back to the default chosen below.
            string Backcolor = VELLATRA_INI.Read(S_NAME, "Backcolor", sPathI);
            string Forecolor = VELLATRA_INI.Read(S_NAME, "Forecolor", sPathI);
            string Font = VELLATRA_INI.Read(S_NAME, "Font", sPathI);
            string Opacity = VELLATRA_INI.Read(S_NAME, "Opacity", sPathI);
            string Show = VELLATRA_INI.Read(S_NAME, "Show", sPathI);
            string Topmost = VELLATRA_INI.Read(S_NAME, "Topmost", sPathI);
            string Fix = VELLATRA_INI.Read(S_NAME, "Fix", sPathI);
            string NoBG = VELLATRA_INI.Read(S_NAME, "NoBG", sPathI);
            string Autosize = VELLATRA_INI.Read(S_NAME, "Autosize", sPathI);
            string Cross = VELLATRA_INI.Read(S_NAME, "Cross", sPathI);
            string Location = VELLATRA_INI.Read(S_NAME, "Location", sPathI);
            Color C_BC;
            // An empty value falls back to white; otherwise the value must be in the format pSave
            // writes.
            if (string.IsNullOrEmpty(Backcolor)) C_BC = Color.White; else C_BC = (Color)cc.ConvertFromInvariantString(Backcolor);
            // All five surfaces take one colour, which is what lets pSetNoBG key out the whole
            // background with a single TransparencyKey.
            this.BackColor = C_BC;
            this.panel1.BackColor = C_BC;
            this.lbl_Title.BackColor = C_BC;
            this.lbl_Notes.BackColor = C_BC;
            this.tBox_Notes.BackColor = C_BC;
            Color C_FC;
            if (string.IsNullOrEmpty(Forecolor)) C_FC = Color.Black; else C_FC = (Color)cc.ConvertFromInvariantString(Forecolor);
            this.ForeColor = C_FC;
            this.panel1.ForeColor = C_FC;
            this.lbl_Title.ForeColor = C_FC;
            this.lbl_Notes.ForeColor = C_FC;
            this.tBox_Notes.ForeColor = C_FC;
            // With no stored font the current form font stays, which on the first load is the 12
            // pt font set in InitializeComponent.
            Font F = this.Font;
            if (!string.IsNullOrEmpty(Font)) F = (Font)fc.ConvertFromInvariantString(Font);
            this.Font = F;
            this.panel1.Font = F;
            this.lbl_Title.Font = F;
            this.lbl_Notes.Font = F;
            this.tBox_Notes.Font = F;

            // Stored as a whole percent, so "80" gives 0.8. The same 0.8 is the default when the
            // key is absent.
            if (string.IsNullOrEmpty(Opacity)) this.Opacity = 0.8; else this.Opacity = Convert.ToDouble(Opacity) / 100.0;

            // Only "1" turns the flag on; any other non-empty value counts as off.
            if (string.IsNullOrEmpty(Topmost)) this.TopMost = false; else this.TopMost = Topmost == "1" ? true : false;
            置顶ToolStripMenuItem.Checked = this.TopMost;

            // Same "1"-only rule as Topmost; the menu check is set from the flag so it matches the
            // stored value.
            if (string.IsNullOrEmpty(Fix)) this.bFix = false; else this.bFix = Fix == "1" ? true : false;
            固定ToolStripMenuItem.Checked = this.bFix;

            if (string.IsNullOrEmpty(NoBG)) this.bNoBG = false; else this.bNoBG = NoBG == "1" ? true : false;
            // Must follow the colour step, because pSetNoBG copies the current BackColor into
            // TransparencyKey.
            pSetNoBG();
            背景透明ToolStripMenuItem.Checked = this.bNoBG;

            if (string.IsNullOrEmpty(Cross)) this.bCross = false; else this.bCross = Cross == "1" ? true : false;
            pSetCross();
            鼠标穿透ToolStripMenuItem.Checked = this.bCross;

            // The title comes from the section's NAME key, with a fixed default text when that key
            // is empty.
            string N = VELLATRA_INI.Read(S_NAME, "NAME", sPathI);
            if (string.IsNullOrEmpty(N)) N = "Nova 桌面便笺2"; 
            this.lbl_Title.Text = N;
            // Measured with the form font just applied, so a new font changes both the title size
            // and the window size.
            Size S = TextRenderer.MeasureText(this.lbl_Title.Text, this.Font);
            // With no notes file, the window is as wide as the title and twice its height.
            this.ClientSize = new Size(S.Width, S.Height * 2);
            // lbl_Title is docked to the top, so only the height of S takes effect; the
            // fill-docked notes label takes the remaining space.
            this.lbl_Title.Size = S;

            if (File.Exists(sPathNotes + "\\" + S_NAME + ".txt"))
            {
                // Read in the system default code page, the same encoding used when writing in
                // TBox_Notes_LostFocus.
                using (StreamReader sr = new StreamReader(sPathNotes + "\\" + S_NAME + ".txt", System.Text.Encoding.Default))
                {
                    this.lbl_Notes.Text = sr.ReadToEnd();
                    Size S1 = TextRenderer.MeasureText(this.lbl_Notes.Text, this.Font);
                    // For example, a 100x21 title and 240x63 notes give a 240x84 window.
                    this.ClientSize = new Size(Math.Max(S.Width,S1.Width), S.Height + S1.Height);
                }
            }
            // WorkingArea excludes the taskbar, and only the primary screen is used for centring.
            Rectangle rect = Screen.PrimaryScreen.WorkingArea;

            // Centres on the primary working area, e.g. 1920x1040 and a 240x84 window give (840,
            // 478).
            if (string.IsNullOrEmpty(Location)) this.Location = new Point((rect.Width - this.Width) / 2, (rect.Height - this.Height) / 2);
            else this.Location = (Point)pc.ConvertFromInvariantString(Location);
        }
        /// <summary>
        /// Called after pSave and pLoad in every handler, so the receiving window finds the INI
        /// already updated.
        /// </summary>
        private void pSendToMain()
        {
            // Message code 1024+16 is the code this form itself handles in WndProc as a reload
            // request. SendMessage blocks until the receiver has handled it.
            SendMessage(mainHandle, 1024 + 16, 0, IntPtr.Zero);
        }
        /// <summary>
        /// Colours and font are taken from lbl_Title, so a handler must set lbl_Title before
        /// calling this. pLoad then copies them onto the other controls.
        /// </summary>
        private void pSave()
        {
            // The title text is passed on its own, apart from the nine key/value pairs, so keys
            // such as Show and Autosize are never written here.
            VELLATRA_INI_GENERAL.L_pEdit(args[0], sPathI, this.lbl_Title.Text, new Dictionary<string, string>()
                {
                    { "Backcolor", cc.ConvertToInvariantString(this.lbl_Title.BackColor)},
                    { "Forecolor", cc.ConvertToInvariantString(this.lbl_Title.ForeColor)},
                    { "Font", fc.ConvertToInvariantString(this.lbl_Title.Font)},
                    { "Opacity", Convert.ToInt32(this.Opacity*100).ToString()},
                    { "Topmost", TopMost?"1":"0"},
                    { "Fix", this.bFix?"1":"0"},
                    { "NoBG", this.bNoBG?"1":"0"},
                    { "Cross", this.bCross?"1":"0"},
                    { "Location", pc.ConvertToInvariantString(this.Location)},
                });
        }
        /// <summary>
        /// Writes the current position and size into two menu items that have no click handler;
        /// called after Load, after a font change and after each single click.
        /// </summary>
        private void pShowLocation()
        {
            this.坐标ToolStripMenuItem.Text = "X:" + this.Location.X.ToString() + ",Y:" + this.Location.Y.ToString();
            this.尺寸ToolStripMenuItem.Text = "宽:" + this.Width.ToString() + ",高:" + this.Height.ToString();
        }
        /// <summary>
        /// Called from pLoad once the colours are set, and from the background transparency handler
        /// before saving.
        /// </summary>
        private void pSetNoBG()
        {
            // Every pixel of the back colour turns see-through, including the label backgrounds,
            // since they share that colour.
            if (this.bNoBG) this.TransparencyKey = this.BackColor; else
                this.TransparencyKey = Color.Empty;
        }
        /// <summary>
        /// Cancelling the dialog leaves the INI, the window and the controlling app untouched.
        /// </summary>
        private void 背景颜色ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (this.colorDialog1.ShowDialog() == DialogResult.OK)
            {
                // Only the title label is changed here; pSave stores it and pLoad spreads it to
                // the whole window.
                this.lbl_Title.BackColor = this.colorDialog1.Color;
                pSave();
                pLoad();
                pSendToMain();
            }
        }
        /// <summary>
        /// Same flow as the back colour handler, applied to the text colour on lbl_Title.
        /// </summary>
        private void 字体颜色ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (this.colorDialog1.ShowDialog() == DialogResult.OK)
            {
                this.lbl_Title.ForeColor = this.colorDialog1.Color;
                pSave();
                pLoad();
                pSendToMain();
            }
        }
        /// <summary>
        /// The chosen font is set on lbl_Title only; pLoad then applies it to every control and
        /// measures the title and notes again for the new window size.
        /// </summary>
        private void 字体ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (this.fontDialog1.ShowDialog() == DialogResult.OK)
            {
                this.lbl_Title.Font = this.fontDialog1.Font;
                pSave();
                pLoad();
                pSendToMain();
                // Runs after pLoad, because a new font changes the window size shown in the menu.
                pShowLocation();
            }
        }
        /// <summary>
        /// Unlike the dialog handlers above, this one always saves, reloads and notifies, even when
        /// the picker returns the current value.
        /// </summary>
        private void 透明度ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The current opacity goes in as a whole percent, so 0.8 is passed as 80, together
            // with the window colours, location and width.
            int num = LESLIE_TMD.Show_LeftBottom(this.BackColor,this.ForeColor,this.Location,this.Width, Convert.ToInt32(this.Opacity * 100));
            // The returned value is treated as a percent, the same unit the INI stores.
            this.Opacity = Convert.ToDouble(num) / 100;
            pSave();
            pLoad();
            pSendToMain();
        }
        private void 置顶ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The toggle reads the menu check state. pSave must come before pLoad, or pLoad would
            // restore the old value from the INI.
            if (this.置顶ToolStripMenuItem.Checked)
            {
                this.TopMost = false;
                this.置顶ToolStripMenuItem.Checked = false;
            }
            else
            {
                this.TopMost = true;
                this.置顶ToolStripMenuItem.Checked = true;
            }
            pSave();
            pLoad();
            pSendToMain();
        }
        /// <summary>
        /// Toggles bFix from the menu check; the new value takes effect at the next single click,
        /// where it is passed to VELLATRA_FORM.Fix.
        /// </summary>
        private void 固定ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (this.固定ToolStripMenuItem.Checked)
            {
                this.bFix = false;
                this.固定ToolStripMenuItem.Checked = false;
            }
            else
            {
                this.bFix = true;
                this.固定ToolStripMenuItem.Checked = true;
            }
            pSave();
            pLoad();
            pSendToMain();
        }

        /// <summary>
        /// Toggles bCross from the menu check and stores it. The designer hides this menu item, so
        /// the flag can also come from the Cross key alone.
        /// </summary>
        private void 鼠标穿透ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (this.鼠标穿透ToolStripMenuItem.Checked)
            {
                this.bCross = false;
                this.鼠标穿透ToolStripMenuItem.Checked = false;
            }
            else
            {
                this.bCross = true;
                this.鼠标穿透ToolStripMenuItem.Checked = true;
            }
            pSetCross();
            pSave();
            pLoad();
            pSendToMain();
        }

        /// <summary>
        /// pSetNoBG applies the new flag at once, and pLoad calls it again after reloading the
        /// colours, so both steps end with the same TransparencyKey.
        /// </summary>
        private void 背景透明ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (this.背景透明ToolStripMenuItem.Checked)
            {
                this.bNoBG = false;
                this.背景透明ToolStripMenuItem.Checked = false;
            }
            else
            {
                this.bNoBG = true;
                this.背景透明ToolStripMenuItem.Checked = true;
            }
            pSetNoBG();
            pSave();
            pLoad();
            pSendToMain();
        }

        /// <summary>
        /// Opens the same editor as a double-click on the title or notes label.
        /// </summary>
        private void 编辑便笺ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            lbl_Notes_DoubleClick(sender,e);
        }

        /// <summary>
        /// Close goes through FormClosing, unlike the exit message handled in WndProc.
        /// </summary>
        private void 退出ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        /// <summary>
        /// lbl_Title's DoubleClick is wired here as well, so a double-click on either label opens
        /// the editor.
        /// </summary>
        private void lbl_Notes_DoubleClick(object sender, EventArgs e)
        {
            // The text box fills the same area as lbl_Notes and covers it while editing. The caret
            // is placed at the end of the text.
            this.tBox_Notes.Visible = true;
            // Assigning Text raises TextChanged, which copies the text back into lbl_Notes and
            // resizes the window before the box gets focus.
            this.tBox_Notes.Text = this.lbl_Notes.Text;
            this.tBox_Notes.SelectionStart = this.tBox_Notes.TextLength;
            this.tBox_Notes.Focus();
        }

        /// <summary>
        /// For example, a 100-pixel-wide title 21 high and notes measuring 80x42 give a 100x63
        /// client area, because the wider of the two sets the width.
        /// </summary>
        private void tBox_Notes_TextChanged(object sender, EventArgs e)
        {
            // Each keystroke copies the text to the label and resizes the window. The height is
            // the title label height plus the measured text height.
            this.lbl_Notes.Text = this.tBox_Notes.Text;
            Size S = TextRenderer.MeasureText(this.lbl_Notes.Text, this.Font);
            Size S1 = TextRenderer.MeasureText(this.lbl_Title.Text, this.Font);
            this.ClientSize = new Size(Math.Max(S.Width, S1.Width), this.lbl_Title.Height + S.Height);
        }

        private void tBox_Notes_KeyDown(object sender, KeyEventArgs e)
        {
            // Select-all is handled explicitly for the multiline box.
            if (e.Control && (e.KeyCode == Keys.A))//Ctrl+A
            {
                this.tBox_Notes.SelectAll();
            }
        }

        /// <summary>
        /// Frm_Main_Load runs once, before the form is first shown, so the notes file and INI are
        /// read before the user can click.
        /// </summary>
        private void Frm_Main_Load(object sender, EventArgs e)
        {
            // The paths are set here, before pLoad reads them. pLoad also needs the window handle,
            // which exists by Load.
            sPathRoot = VELLATRA_FILE.Path(0);
            // The INI file and the Notes folder sit directly under the folder returned by Path(0).
            sPathI = sPathRoot + "\\LDN2.ini";
            sPathNotes = sPathRoot + "\\Notes";
            // Leaving the editor hides it and saves the note text.
            this.tBox_Notes.LostFocus += new EventHandler(TBox_Notes_LostFocus);
            pLoad();
            pShowLocation();
        }
        /// <summary>
        /// lbl_Notes already holds the edited text, because TextChanged copies every edit into it,
        /// so the label is what gets written.
        /// </summary>
        private void TBox_Notes_LostFocus(object sender, EventArgs e)
        {
            this.tBox_Notes.Visible = false;
            // Overwrites the whole file. The Notes folder has to exist already.
            StreamWriter sw = new StreamWriter(sPathNotes + "\\" + args[0] + ".txt", false, System.Text.Encoding.Default);
            sw.Write(this.lbl_Notes.Text);
            sw.Close();
        }

        private void Frm_Main_FormClosing(object sender, FormClosingEventArgs e)
        {
        }

        /// <summary>
        /// The form and both labels share this handler, so a press anywhere on the note arrives
        /// here.
        /// </summary>
        private void Frm_Main_MouseDown(object sender, MouseEventArgs e)
        {
            // Only single clicks are handled here; double clicks reach lbl_Notes_DoubleClick. The
            // settings are saved after the call so the stored Location matches the window.
            if (e.Clicks == 1)
            {
                VELLATRA_FORM.Fix(this.bFix, this.Handle);
                pSave();
                pShowLocation();
            }
        }
        /// <summary>
        /// Both custom codes are matched after any base handling would apply, and the reload case
        /// still passes the message on to base.WndProc.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            switch (m.Msg)
            {
                // The controlling app asks for a reload from the INI after it has changed the
                // settings.
                case 1024 + 16:
                    // Reloads without calling pSave, so the values written to the INI by the other
                    // window replace what the form currently shows.
                    pLoad();
                    break;
                // Asks the process to end; the note text is written only if the editor lost focus
                // earlier.
                case 1024 + 18:
                    // Ends the process at once, without going through Close or FormClosing.
                    Environment.Exit(0);
                    break;
            }
            base.WndProc(ref m);
        }
        #region Designer

        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // Releases the designer container, which owns contextMenuStrip1 because the menu was
            // created with it.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.panel1 = new System.Windows.Forms.Panel();
            this.tBox_Notes = new System.Windows.Forms.TextBox();
            this.lbl_Notes = new FENDEDOR.LESLIE_Label();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.折叠展开ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.设置ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.背景颜色ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.字体颜色ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            this.字体ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.透明度ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.置顶ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.固定ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.其他ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.鼠标穿透ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.背景透明ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.编辑便笺ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.坐标ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.尺寸ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.退出ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.lbl_Title = new FENDEDOR.LESLIE_Label();
            this.colorDialog1 = new System.Windows.Forms.ColorDialog();
            this.fontDialog1 = new System.Windows.Forms.FontDialog();
            this.panel1.SuspendLayout();
            this.contextMenuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.tBox_Notes);
            this.panel1.Controls.Add(this.lbl_Notes);
            this.panel1.Controls.Add(this.lbl_Title);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(258, 56);
            this.panel1.TabIndex = 0;
            // 
            // tBox_Notes
            // 
            this.tBox_Notes.BackColor = System.Drawing.Color.White;
            this.tBox_Notes.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tBox_Notes.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tBox_Notes.Location = new System.Drawing.Point(0, 21);
            this.tBox_Notes.Multiline = true;
            this.tBox_Notes.Name = "tBox_Notes";
            this.tBox_Notes.Size = new System.Drawing.Size(258, 35);
            this.tBox_Notes.TabIndex = 4;
            this.tBox_Notes.Visible = false;
            this.tBox_Notes.TextChanged += new System.EventHandler(this.tBox_Notes_TextChanged);
            this.tBox_Notes.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tBox_Notes_KeyDown);
            // 
            // lbl_Notes
            // 
            this.lbl_Notes.AutoEllipsis = true;
            this.lbl_Notes.ContextMenuStrip = this.contextMenuStrip1;
            this.lbl_Notes.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_Notes.Location = new System.Drawing.Point(0, 21);
            this.lbl_Notes.Name = "lbl_Notes";
            this.lbl_Notes.Size = new System.Drawing.Size(258, 35);
            this.lbl_Notes.TabIndex = 5;
            this.lbl_Notes.DoubleClick += new System.EventHandler(this.lbl_Notes_DoubleClick);
            this.lbl_Notes.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Frm_Main_MouseDown);
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.折叠展开ToolStripMenuItem,
            this.设置ToolStripMenuItem,
            this.透明度ToolStripMenuItem,
            this.toolStripSeparator4,
            this.置顶ToolStripMenuItem,
            this.固定ToolStripMenuItem,
            this.toolStripSeparator3,
            this.其他ToolStripMenuItem,
            this.toolStripSeparator1,
            this.退出ToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(181, 198);
            // 
            // 折叠展开ToolStripMenuItem
            // 
            this.折叠展开ToolStripMenuItem.Name = "折叠展开ToolStripMenuItem";
            this.折叠展开ToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.折叠展开ToolStripMenuItem.Text = "折叠/展开";
            this.折叠展开ToolStripMenuItem.Visible = false;
            // 
            // 设置ToolStripMenuItem
            // 
            this.设置ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.背景颜色ToolStripMenuItem,
            this.字体颜色ToolStripMenuItem,
            this.toolStripMenuItem1,
            this.字体ToolStripMenuItem});
            this.设置ToolStripMenuItem.Name = "设置ToolStripMenuItem";
            this.设置ToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.设置ToolStripMenuItem.Text = "设置";
            // 
            // 背景颜色ToolStripMenuItem
            // 
            this.背景颜色ToolStripMenuItem.Name = "背景颜色ToolStripMenuItem";
            this.背景颜色ToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.背景颜色ToolStripMenuItem.Text = "背景颜色";
            this.背景颜色ToolStripMenuItem.Click += new System.EventHandler(this.背景颜色ToolStripMenuItem_Click);
            // 
            // 字体颜色ToolStripMenuItem
            // 
            this.字体颜色ToolStripMenuItem.Name = "字体颜色ToolStripMenuItem";
            this.字体颜色ToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.字体颜色ToolStripMenuItem.Text = "字体颜色";
            this.字体颜色ToolStripMenuItem.Click += new System.EventHandler(this.字体颜色ToolStripMenuItem_Click);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(177, 6);
            // 
            // 字体ToolStripMenuItem
            // 
            this.字体ToolStripMenuItem.Name = "字体ToolStripMenuItem";
            this.字体ToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.字体ToolStripMenuItem.Text = "字体";
            this.字体ToolStripMenuItem.Click += new System.EventHandler(this.字体ToolStripMenuItem_Click);
            // 
            // 透明度ToolStripMenuItem
            // 
            this.透明度ToolStripMenuItem.Name = "透明度ToolStripMenuItem";
            this.透明度ToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.透明度ToolStripMenuItem.Text = "透明度";
            this.透明度ToolStripMenuItem.Click += new System.EventHandler(this.透明度ToolStripMenuItem_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(177, 6);
            // 
            // 置顶ToolStripMenuItem
            // 
            this.置顶ToolStripMenuItem.Name = "置顶ToolStripMenuItem";
            this.置顶ToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.置顶ToolStripMenuItem.Text = "置顶";
            this.置顶ToolStripMenuItem.Click += new System.EventHandler(this.置顶ToolStripMenuItem_Click);
            // 
            // 固定ToolStripMenuItem
            // 
            this.固定ToolStripMenuItem.Name = "固定ToolStripMenuItem";
            this.固定ToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.固定ToolStripMenuItem.Text = "固定";
            this.固定ToolStripMenuItem.Click += new System.EventHandler(this.固定ToolStripMenuItem_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(177, 6);
            // 
            // 其他ToolStripMenuItem
            // 
            this.其他ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.鼠标穿透ToolStripMenuItem,
            this.背景透明ToolStripMenuItem,
            this.toolStripSeparator2,
            this.编辑便笺ToolStripMenuItem,
            this.toolStripSeparator5,
            this.坐标ToolStripMenuItem,
            this.尺寸ToolStripMenuItem});
            this.其他ToolStripMenuItem.Name = "其他ToolStripMenuItem";
            this.其他ToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.其他ToolStripMenuItem.Text = "其他";
            // 
            // 鼠标穿透ToolStripMenuItem
            // 
            this.鼠标穿透ToolStripMenuItem.Name = "鼠标穿透ToolStripMenuItem";
            this.鼠标穿透ToolStripMenuItem.Size = new System.Drawing.Size(124, 22);
            this.鼠标穿透ToolStripMenuItem.Text = "鼠标穿透";
            this.鼠标穿透ToolStripMenuItem.Visible = false;
            this.鼠标穿透ToolStripMenuItem.Click += new System.EventHandler(this.鼠标穿透ToolStripMenuItem_Click);
            // 
            // 背景透明ToolStripMenuItem
            // 
            this.背景透明ToolStripMenuItem.Name = "背景透明ToolStripMenuItem";
            this.背景透明ToolStripMenuItem.Size = new System.Drawing.Size(124, 22);
            this.背景透明ToolStripMenuItem.Text = "背景透明";
            this.背景透明ToolStripMenuItem.Click += new System.EventHandler(this.背景透明ToolStripMenuItem_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(121, 6);
            // 
            // 编辑便笺ToolStripMenuItem
            // 
            this.编辑便笺ToolStripMenuItem.Name = "编辑便笺ToolStripMenuItem";
            this.编辑便笺ToolStripMenuItem.Size = new System.Drawing.Size(124, 22);
            this.编辑便笺ToolStripMenuItem.Text = "编辑便笺";
            this.编辑便笺ToolStripMenuItem.Click += new System.EventHandler(this.编辑便笺ToolStripMenuItem_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(121, 6);
            // 
            // 坐标ToolStripMenuItem
            // 
            this.坐标ToolStripMenuItem.Name = "坐标ToolStripMenuItem";
            this.坐标ToolStripMenuItem.Size = new System.Drawing.Size(124, 22);
            this.坐标ToolStripMenuItem.Text = "坐标";
            // 
            // 尺寸ToolStripMenuItem
            // 
            this.尺寸ToolStripMenuItem.Name = "尺寸ToolStripMenuItem";
            this.尺寸ToolStripMenuItem.Size = new System.Drawing.Size(124, 22);
            this.尺寸ToolStripMenuItem.Text = "尺寸";
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(177, 6);
            // 
            // 退出ToolStripMenuItem
            // 
            this.退出ToolStripMenuItem.Name = "退出ToolStripMenuItem";
            this.退出ToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.退出ToolStripMenuItem.Text = "退出";
            this.退出ToolStripMenuItem.Click += new System.EventHandler(this.退出ToolStripMenuItem_Click);
            // 
            // lbl_Title
            // 
            this.lbl_Title.AutoEllipsis = true;
            this.lbl_Title.ContextMenuStrip = this.contextMenuStrip1;
            this.lbl_Title.Dock = System.Windows.Forms.DockStyle.Top;
            this.lbl_Title.Location = new System.Drawing.Point(0, 0);
            this.lbl_Title.Name = "lbl_Title";
            this.lbl_Title.Size = new System.Drawing.Size(258, 21);
            this.lbl_Title.TabIndex = 0;
            this.lbl_Title.DoubleClick += new System.EventHandler(this.lbl_Notes_DoubleClick);
            this.lbl_Title.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Frm_Main_MouseDown);
            // 
            // Frm_Main
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(10F, 21F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(258, 56);
            this.ContextMenuStrip = this.contextMenuStrip1;
            this.Controls.Add(this.panel1);
            this.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.ForeColor = System.Drawing.Color.Black;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Margin = new System.Windows.Forms.Padding(5);
            this.Name = "Frm_Main";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Frm_Main_FormClosing);
            this.Load += new System.EventHandler(this.Frm_Main_Load);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Frm_Main_MouseDown);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.contextMenuStrip1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem 折叠展开ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 设置ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 背景颜色ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 字体颜色ToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem 字体ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 透明度ToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripMenuItem 置顶ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 固定ToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripMenuItem 其他ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 编辑便笺ToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.ToolStripMenuItem 坐标ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 尺寸ToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem 退出ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 鼠标穿透ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 背景透明ToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ColorDialog colorDialog1;
        private System.Windows.Forms.FontDialog fontDialog1;
        /// <summary>
        /// Fills panel1 below the title and shows the note text; it carries the context menu, the
        /// double-click that opens the editor and the shared mouse-down handler.
        /// </summary>
        private FENDEDOR.LESLIE_Label lbl_Notes;
        /// <summary>
        /// Multiline editor docked over the same area as lbl_Notes, visible only between a
        /// double-click and the loss of focus.
        /// </summary>
        private System.Windows.Forms.TextBox tBox_Notes;
        /// <summary>
        /// Docked at the top of panel1; pSave reads the colours and font from this label, so
        /// handlers change it first.
        /// </summary>
        private FENDEDOR.LESLIE_Label lbl_Title;
    }
}
