/*
 * A note editor plugin built on one docked multi-line TextBox that the host gets as both Viewer
 * and Editor, with view mode mapped to the box's ReadOnly flag. Setting BodyPath loads the file
 * into the box, BodyText reads or replaces it directly, and Save writes it back; every other
 * member returns fixed metadata.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;
using LNInterface;

namespace LNEditorExample
{
    /// <summary>
    /// 示例编辑器插件：笔记正文存为 UTF-8 纯文本文件（后缀 .ltxt）。查看与编辑是同一个文本框，查看时只读。
    /// </summary>
    [LNEditor("LNEditorExample.Text")]
    public class LNTextEditor : IEditor
    {
        /// <summary>
        /// AcceptsTab makes Tab insert a tab character instead of moving focus.
        /// </summary>
        readonly TextBox box = new TextBox { Multiline = true, ScrollBars = ScrollBars.Vertical, AcceptsTab = true, Dock = DockStyle.Fill };
        string sBodyPath = "";

        public Control Viewer { get { return box; } }
        public Control Editor { get { return box; } }
        public bool IsView { get { return box.ReadOnly; } set { box.ReadOnly = value; } }
        /// <summary>
        /// Assigning null shows an empty box.
        /// </summary>
        public string BodyText { get { return box.Text; } set { box.Text = value ?? ""; } }

        /// <summary>
        /// 打开笔记文件：设置路径即读入其内容
        /// </summary>
        public string BodyPath
        {
            get { return sBodyPath; }
            // The path is stored before the read, so if the file is missing or unreadable the
            // setter throws with sBodyPath already changed.
            set { sBodyPath = value; box.Text = File.ReadAllText(value, Encoding.UTF8); }
        }

        public LNContext LNContext { get; set; }
        public Dictionary<string, object> OtherProperties { get; set; }
        public event LCommonEventHandler LCommon;

        /// <summary>
        /// Forgets the path as well as the text.
        /// </summary>
        public void Clear()
        {
            sBodyPath = "";
            box.Clear();
        }

        /// <summary>
        /// 保存为本插件的文件格式，成功返回空串，否则返回错误信息
        /// </summary>
        public string Save(string filePath)
        {
            try
            {
                // UTF8Encoding(false) writes no byte order mark.
                File.WriteAllText(filePath, box.Text, new UTF8Encoding(false));
                return "";
            }
            catch (Exception ex)
            {
                // Failures come back as text rather than exceptions; callers test for the empty
                // string to see success.
                return ex.Message;
            }
        }

        /// <summary>
        /// No function is supported: every call returns null and names funcSign in the error.
        /// </summary>
        public object Execuate(string funcSign, object argu, out string error)
        {
            error = "示例编辑器不支持：" + funcSign;
            return null;
        }

        public string Name { get { return "示例文本"; } }
        public string Suffix { get { return ".ltxt"; } }
        /// <summary>
        /// Only major.minor of the assembly version, for example "1.2".
        /// </summary>
        public string Version { get { return GetType().Assembly.GetName().Version.ToString(2); } }
        public string Version_LN_Lowest { get { return "5.0"; } }
        public bool IsOffical { get { return false; } }
        public string OfficalCode { get { return ""; } }
        public string Description { get { return "以 UTF-8 纯文本文件保存笔记的示例编辑器"; } }
        public Dictionary<string, string> OtherMsg { get { return new Dictionary<string, string> { { "文件格式", "UTF-8 纯文本（.ltxt）" } }; } }
        public Image Logo { get { return null; } }
        public string AuthorName { get { return "VELLATRA"; } }
        public string Email { get { return ""; } }
        public Dictionary<string, string> OtherAuthorMsg { get { return null; } }
    }
}
