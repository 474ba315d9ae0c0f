/*
 * Shows one note body in a viewer window, either as read-only plain or RTF text in richTextBox1 or
 * as a caller-supplied editor control, with a collapsible side list of its attachments. Callers
 * fill the L_ properties before the form loads, and Frm_BodyView_Load reads them. Opening or
 * saving an attachment goes through ViewAndSaveAttach, which runs modal progress dialogs whose
 * work handlers, Lpm_Copy_DoWork and Lpm_BinToFile_DoWork, take their inputs from L_Argument. The
 * byte-column handler reports back through two channels: sender.L_Argument holds an error message
 * ("" on success), and the field sPathBinFile holds the path it wrote. The opacity popup is shared
 * through lpopup between the toolbar click and its two callbacks.
 */
using System;
using System.IO;
using System.Drawing;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data;

using DrareTec;

using VellaRio.FILE;
using VellaRio.TEXT;
using VellaRio.SQL;

using FENDEDOR;

using LNInterface;

namespace ELVOTRO
{
    public partial class Frm_BodyView : Form
    {
        /// <summary>
        /// Created anew on each opacity button click; Lo_L_ValueChanged and Lo_L_Closed reach the
        /// popup through this field.
        /// </summary>
        VELLATRA_Popup lpopup;
        /// <summary>
        /// ViewAndSaveAttach reads this only after the dialog returns with an empty message.
        /// </summary>
        string sPathBinFile;   //Lpm_BinToFile_DoWork 写出的临时文件

        public Frm_BodyView()
        {
            InitializeComponent();

            this.Icon = Res_LOGO.LOGO;
        }

        #region L属性

        /// <summary>
        /// Loaded as RTF when L_bIsRtf is true, otherwise as plain text; not used when L_IsEditor
        /// is true.
        /// </summary>
        public string L_sContent { get; set; }

        public string L_sTitle { get; set; }

        /// <summary>
        /// Applied as the window size when the form loads.
        /// </summary>
        public Size L_sSize { get; set; }

        public bool L_bIsRtf { get; set; }

        public bool L_IsEditor { get; set; }

        /// <summary>
        /// Shown in place of richTextBox1 when L_IsEditor is true; L_Editorx is cleared on closing
        /// in that same mode.
        /// </summary>
        public Control L_EditorViewer { get; set; }

        public IEditor L_Editorx { get; set; }

        public List<L_ListBoxItem> L_AttachList { get; set; }

        /// <summary>
        /// Chooses where attachment bytes come from: a file on disk (true) or the LFILE column of
        /// L_DtAttach (false).
        /// </summary>
        public bool L_IsAttachFolder { get; set; }

        /// <summary>
        /// Rows are found by their GUID column; the code reads the GUID, LSIZE, LNAME, SUFFIX,
        /// LFILE and NOTE columns.
        /// </summary>
        public DataTable L_DtAttach { get; set; }

        public string L_sPathRoot { get; set; }

        public string L_sAttachFolderName { get; set; }

        public string L_sPathTemp { get; set; }

        #endregion

        /// <summary>
        /// false opens the clicked attachment; true first asks for a folder and saves it there.
        /// Either way the bytes are first placed as a copy under L_sPathTemp\ATTACH, and the open
        /// or save step works from that copy.
        /// </summary>
        private void ViewAndSaveAttach(bool bViewSave)
        {
            if(!string.IsNullOrEmpty(this.llBox_Attach.L_ClickedGuid))
            {
                // Later lines read drs[0], so the clicked GUID must match a row.
                DataRow[] drs = this.L_DtAttach.Select("GUID='" + this.llBox_Attach.L_ClickedGuid + "'");
                if(!bViewSave)
                { 
                    long lSize = Convert.ToInt64(drs[0]["LSIZE"].ToString());
                    // Applies only when opening. 10485760 is 10 × 1024 × 1024, so a size of
                    // 10,485,760 bytes still opens and 10,485,761 is refused.
                    if(lSize > 10485760)
                    {
                        LTipSimple.Show(this.llBox_Attach, "附件体积大于10MB！\r\n请使用“附件另存为”导出后再行查看！", LTipMsg.Warning);
                        return;
                    }
                }
                string sGuid = L_Func.DBToString(drs[0]["GUID"]);
                string sName = L_Func.DBToString(drs[0]["LNAME"]);
                string sSuffix = L_Func.DBToString(drs[0]["SUFFIX"]);

                string sPathSave = "";

                if (bViewSave)
                {                  
                    // Cancelling the folder dialog ends the call with nothing copied.
                    if (this.folderBrowserDialog1.ShowDialog() == DialogResult.OK)
                    {
                        sPathSave = this.folderBrowserDialog1.SelectedPath;
                    }
                    else
                    {
                        return;
                    }
                }

                string sPathTempFile = ""; 
                string sPathSaveFile = "";
                // Passed as the delete flag to every copy below; because it is false, the source
                // of each copy is kept.
                bool bdeletefile = false;
                if (this.L_IsAttachFolder)
                {            
                    // Stored files are named by GUID alone. For example, root D:\Data, folder N1
                    // and GUID abc give D:\Data\ATTACH\N1\abc.
                    sPathTempFile = this.L_sPathRoot + @"\ATTACH\" + this.L_sAttachFolderName + "\\" + sGuid;
                    if (File.Exists(sPathTempFile))
                    {
                        string sPathTempDir = this.L_sPathTemp + "\\" + "ATTACH";
                        if (!Directory.Exists(sPathTempDir))
                        {
                            Directory.CreateDirectory(sPathTempDir);
                        }
                        sPathSaveFile = sPathTempDir + "\\" + sName + sSuffix;
                        // If report.pdf already sits in the temp folder, the copy becomes
                        // [new-guid]report.pdf, so the earlier temp copy is not overwritten.
                        if(File.Exists(sPathSaveFile))
                        {
                            sPathSaveFile = sPathTempDir + "\\[" + Guid.NewGuid().ToString() + "]" + sName + sSuffix;
                        }

                        // The following steps use the copied file, so they rely on ShowDialog
                        // returning after Lpm_Copy_DoWork has run.
                        VELLATRA_Progress lpc = new VELLATRA_Progress();
                        lpc.L_Title = "复制文件";
                        lpc.L_CancelBtnVisiable = false;
                        lpc.L_ProgressStyle = ProgressStyle.CircleProgress;
                        lpc.L_TextDefault = "正在复制附件到临时目录……";
                        lpc.L_Argument = new List<object>() { sPathTempFile, sPathSaveFile, bdeletefile };
                        lpc.L_Do += new VELLATRA_Progress.L_DoEventHandler(Lpm_Copy_DoWork);
                        lpc.ShowDialog();

                        // The save copy is taken from the temp copy, not from the stored file. It
                        // uses the plain name, and because Lpm_Copy_DoWork overwrites, a
                        // same-named file in the chosen folder is replaced.
                        if (sPathSave != "")
                        {
                            sPathTempFile = sPathSaveFile;

                            sPathSaveFile = sPathSave + "\\" + sName + sSuffix;
                            VELLATRA_Progress lpc1 = new VELLATRA_Progress();
                            lpc1.L_Title = "复制文件";
                            lpc1.L_CancelBtnVisiable = false;
                            lpc1.L_ProgressStyle = ProgressStyle.CircleProgress;
                            lpc1.L_TextDefault = "正在复制附件到保存目录……";
                            lpc1.L_Argument = new List<object>() { sPathTempFile, sPathSaveFile, bdeletefile };
                            lpc1.L_Do += new VELLATRA_Progress.L_DoEventHandler(Lpm_Copy_DoWork);
                            lpc1.ShowDialog();
                        }
                    }
                    else
                    {
                        LTipSimple.Show(this.llBox_Attach, "附件丢失！", LTipMsg.Error);
                        return;
                    }
                }
                else
                {
                    // L_Argument goes in as the GUID string and comes back from
                    // Lpm_BinToFile_DoWork as "" on success or as the exception message.
                    VELLATRA_Progress lp = new VELLATRA_Progress();
                    lp.L_Title = "读取附件";
                    lp.L_CancelBtnVisiable = false;
                    lp.L_ProgressStyle = ProgressStyle.CircleProgress;
                    lp.L_TextDefault = "正在从数据库中读取附件……";
                    lp.L_Argument = this.llBox_Attach.L_ClickedGuid;
                    lp.L_Do += new VELLATRA_Progress.L_DoEventHandler(Lpm_BinToFile_DoWork);
                    lp.ShowDialog();

                    string sMsg = (string)lp.L_Argument;

                    if (string.IsNullOrEmpty(sMsg))
                    {
                        // 工作线程写出的文件（同名文件已存在时带 [GUID] 前缀）
                        sPathTempFile = sPathBinFile;
                        if(File.Exists(sPathTempFile))
                        {
                            if (sPathSave != "")
                            {
                                sPathSaveFile = sPathSave + "\\" + sName + sSuffix;
                                VELLATRA_Progress lpc = new VELLATRA_Progress();
                                lpc.L_Title = "读取附件";
                                lpc.L_CancelBtnVisiable = false;
                                lpc.L_ProgressStyle = ProgressStyle.CircleProgress;
                                lpc.L_TextDefault = "正在复制附件到保存目录……";
                                lpc.L_Argument = new List<object>() { sPathTempFile, sPathSaveFile, bdeletefile };
                                lpc.L_Do += new VELLATRA_Progress.L_DoEventHandler(Lpm_Copy_DoWork);
                                lpc.ShowDialog();
                            }
                            else
                            {
                                // When opening, the temp file itself is what gets opened below.
                                sPathSaveFile = sPathTempFile;
                            }
                        }
                        else
                        {
                            LTipSimple.Show(this.llBox_Attach, "附件丢失！", LTipMsg.Error);
                            return;
                        }                      
                    }
                    else
                    {
                        LTipSimple.Show(this.llBox_Attach, "获取附件时出错！\r\n" + sMsg, LTipMsg.Error);
                        return;
                    }   
                }

                // An empty sPathSave means the open path was taken; otherwise the save succeeded
                // and the user may reveal the file.
                if (sPathSave == "")
                {
                    VELLATRA_FILE.OpenPath(sPathSaveFile);
                }
                else 
                {
                    if(MessageBox.Show("保存成功！\r\n是否在资源管理器中打开？", "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        VELLATRA_FILE.LocateFile(sPathSaveFile);
                    }
                }
            }
            else
            {
                LTipSimple.Show(this.llBox_Attach, "未选中附件！", LTipMsg.Error);
            }            
        }

        /// <summary>
        /// Expects L_Argument as [source path, destination path, delete flag]. Equal paths skip the
        /// copy entirely, and an existing destination is overwritten.
        /// </summary>
        private void Lpm_Copy_DoWork(VELLATRA_Progress sender, L_DoEventArgs e)
        {
            List<object> ltemp = (List<object>)e.Argument;
            string sPathTempFile = (string)ltemp[0];
            string sPathSaveFile = (string)ltemp[1];
            if (sPathTempFile != sPathSaveFile)
            {
                File.Copy(sPathTempFile, sPathSaveFile, true);
                if((bool)ltemp[2])
                {
                    File.Delete(sPathTempFile);
                }
            }
        }

        /// <summary>
        /// Writes the row's LFILE bytes into L_sPathTemp\ATTACH and stores the written path in
        /// sPathBinFile. It replaces L_Argument, which held the GUID, with "" or with the caught
        /// exception's message.
        /// </summary>
        private void Lpm_BinToFile_DoWork(VELLATRA_Progress sender, L_DoEventArgs e)
        {
            try
            {
                string sPathTempPath = this.L_sPathTemp + "\\" + "ATTACH";
                if (!Directory.Exists(sPathTempPath))
                {
                    Directory.CreateDirectory(sPathTempPath);
                }
                string sGuid = (string)e.Argument;
                DataRow[] drs = this.L_DtAttach.Select("GUID='" + sGuid + "'");
                string sName = L_Func.DBToString(drs[0]["LNAME"]);
                string sSuffix = L_Func.DBToString(drs[0]["SUFFIX"]);
                byte[] bFile = drs[0]["LFILE"] as byte[];
                string sPathSaveFile = sPathTempPath + @"\" + sName + sSuffix;
                // Same clash rule as the folder branch: an existing name gets a [GUID] prefix.
                if (File.Exists(sPathSaveFile))
                {
                    sPathSaveFile = sPathTempPath + "\\" + "[" + Guid.NewGuid().ToString() + "]" + sName + sSuffix;
                }
                // Set before the write, so the field may name a file that failed to be written;
                // the caller checks the message first and then File.Exists.
                sPathBinFile = sPathSaveFile;
                VELLATRA_FILE.BytesToFile(bFile, sPathSaveFile);
                sender.L_Argument = "";
            }
            catch(Exception ex)
            {
                sender.L_Argument = ex.Message;
            }
        }

        #region 界面加载

        /// <summary>
        /// Reads the L_ properties set by the caller, so they must be assigned before the form is
        /// shown.
        /// </summary>
        private void Frm_BodyView_Load(object sender, EventArgs e)
        {
            this.Size = this.L_sSize;

            this.Text = this.L_sTitle + " - 查看器";

            if (this.L_IsEditor)
            {
                // Removes richTextBox1 from the panel, so the caller's control fills the body
                // instead.
                this.panel_Body.Controls.Clear();
                this.panel_Body.BorderStyle = BorderStyle.None;
                this.L_EditorViewer.Dock = DockStyle.Fill;
                this.panel_Body.Controls.Add(this.L_EditorViewer);
            }
            else
            {
                this.panel_Body.BorderStyle = BorderStyle.FixedSingle;
                // richTextBox1 is added back only when the panel no longer holds it, which avoids
                // a duplicate add.
                if (!this.panel_Body.Controls.Contains(this.richTextBox1))
                {
                    this.panel_Body.Controls.Clear();
                    this.richTextBox1.Dock = DockStyle.Fill;
                    this.richTextBox1.Visible = true;
                    this.panel_Body.Controls.Add(this.richTextBox1);
                }
                if (this.L_bIsRtf)
                {
                    this.richTextBox1.Rtf = this.L_sContent;
                }
                else
                {
                    this.richTextBox1.Text = this.L_sContent;
                }
                // Puts the caret at the start with nothing selected after the content is loaded.
                this.richTextBox1.SelectionLength = 0;
                this.richTextBox1.SelectionStart = 0;
            }
            if (this.L_AttachList != null)
            {
                // A null list leaves the list box's items unchanged.
                this.llBox_Attach.L_AllItems = this.L_AttachList;                
            }
            // The attachment list always starts hidden; tbtn_ShowAttachList toggles it.
            this.splitContainer1.Panel2Collapsed = true;
        }

        /// <summary>
        /// Clears the shared editor only in editor mode, because in text mode L_Editorx is not
        /// used.
        /// </summary>
        private void Frm_BodyView_FormClosing(object sender, FormClosingEventArgs e)
        {
            if(this.L_IsEditor)
            {
                this.L_Editorx.Clear();
            }
        }

        # endregion

        /// <summary>
        /// Flips TopMost and swaps the pin icon and tooltip to match the new state.
        /// </summary>
        private void tbtn_Topmost_Click(object sender, EventArgs e)
        {
            if (this.TopMost == false)
            {
                this.tbtn_Topmost.Image = Res_Icons2.pushpin_2_fill;
                this.TopMost = true;
                this.tbtn_Topmost.ToolTipText = "已置顶显示";
            }
            else
            {
                this.tbtn_Topmost.Image = Res_Icons2.pushpin_line;
                this.TopMost = false;
                this.tbtn_Topmost.ToolTipText = "未置顶显示";
            }
        }

        private void tbtn_Opacity_Click(object sender, EventArgs e)
        {
            VELLATRA_Opacity lo = new VELLATRA_Opacity();
            lo.L_BackColor = Color.Black;
            lo.L_ForeColor = Color.White;
            // Converts the form's 0–1 opacity to a 0–100 value, so 0.85 becomes 85.
            lo.L_Opacity = Convert.ToInt32(this.Opacity * 100);
            lo.L_ValueChanged += new VELLATRA_Opacity.L_ValueChangedEventHandler(Lo_L_ValueChanged);
            lo.L_Closed += new VELLATRA_Opacity.L_ClosedEventHandler(Lo_L_Closed);

            this.lpopup = new VELLATRA_Popup(lo, false);
            this.lpopup.Opacity = this.Opacity;
            this.lpopup.L_Show(this.tbtn_Opacity);
        }

        /// <summary>
        /// The form's own opacity changes only when the popup closes; for example, 70 becomes 0.7.
        /// </summary>
        private void Lo_L_Closed(object sender, L_DoEventArgs e)
        {
            this.lpopup.Close();
            this.Opacity = Convert.ToDouble((int)e.Argument) / 100;
        }

        /// <summary>
        /// While the slider moves, only the popup previews the value.
        /// </summary>
        private void Lo_L_ValueChanged(object sender, L_DoEventArgs e)
        {
            this.lpopup.Opacity = Convert.ToDouble((int)e.Argument) / 100;
        }

        private void tbtn_ShowAttachList_Click(object sender, EventArgs e)
        {
            this.splitContainer1.Panel2Collapsed = !this.splitContainer1.Panel2Collapsed;
        }

        private void cMenu_A_Note_Click(object sender, EventArgs e)
        {
            if(this.L_DtAttach != null)
            {
                if (this.L_DtAttach.Rows.Count > 0)
                {
                    // Unlike ViewAndSaveAttach, this does nothing when no row matches.
                    DataRow[] drs = this.L_DtAttach.Select("GUID='" + this.llBox_Attach.L_ClickedGuid + "'");
                    if (drs.Length > 0)
                    {
                        string sNote = L_Func.DBToString(drs[0]["NOTE"]);
                        MessageBox.Show(VELLATRA_REFLECTION.RString(sNote), "附件备注");
                    }
                }
            }
        }

        private void cMenu_A_Open_Click(object sender, EventArgs e)
        {
            this.ViewAndSaveAttach(false);
        }

        private void cMenu_A_Save_Click(object sender, EventArgs e)
        {
            this.ViewAndSaveAttach(true);
        }

        private void cMenu_A_CopyInnerLink_Click(object sender, EventArgs e)
        {
            if(!string.IsNullOrEmpty(this.llBox_Attach.L_ClickedGuid))
            {
                // The token is "{", the storage-mode prefix, the GUID and "}". For example, folder
                // storage and GUID abc give {ILAFabc}.
                string sprotocol = this.L_IsAttachFolder ? "ILAF" : "ILAI";
                Clipboard.SetText("{" + sprotocol + this.llBox_Attach.L_ClickedGuid + "}");
                LTipSimple.Show(llBox_Attach, "内链复制成功！", LTipMsg.Correct);
            }            
        }

        private void cMenu_A_CopyName_Click(object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty(this.llBox_Attach.L_ClickedGuid))
            {
                // The guard checks L_ClickedGuid, while the text is taken from L_Selected.Title.
                Clipboard.SetText(this.llBox_Attach.L_Selected.Title);
                LTipSimple.Show(llBox_Attach, "名称复制成功！", LTipMsg.Correct);
            }
        }

        private void llBox_Attach_L_RightClicked(object sender, L_DoEventArgs e)
        {
            // MousePosition is in screen coordinates, which is what ContextMenuStrip.Show(Point)
            // expects.
            this.cMenu_A.Show(MousePosition);
        }

        /// <summary>
        /// richTextBox1 has ShortcutsEnabled off in the designer, so Ctrl+C and Ctrl+A come from
        /// this menu's ShortcutKeys.
        /// </summary>
        private void cMenu_Rtb_Copy_Click(object sender, EventArgs e)
        {
            this.richTextBox1.Copy();
        }

        private void cMenu_Rtb_SelectAll_Click(object sender, EventArgs e)
        {
            this.richTextBox1.SelectAll();
        }
    }
}
