/*
 * Lets the user pick an editor package, unpacks it into a temporary folder for this form, reads
 * the DLL name from its INI file, loads that assembly through MEF and lists the exported editor's
 * details in grouped rows. The Load handler creates the unpack folder from L_PathRoot, so that
 * property must be set before the form is shown. The Open button then runs the steps in order:
 * unpack, path check, composition into Editor, then display. sPathEditor is the shared state: it
 * holds the loaded DLL path after success and is blanked on failure, and Add closes the dialog
 * with OK only while it is non-empty.
 */
using VellaRio.FILE;
using VellaRio.INI;
using VellaRio.ZIP;
using LNInterface;
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.ComponentModel.Composition.Hosting;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;

namespace LNEditorManager
{
    public partial class Frm_Editors : Form
    {
        public Frm_Editors()
        {
            InitializeComponent();
            this.Icon = Res_LOGO.LOGO;
        }
        #region

        /// <summary>
        /// 基本信息
        /// </summary>
        public Dictionary<string, string> L_Main { get; set; }
        /// <summary>
        /// 作者
        /// </summary>
        public Dictionary<string, string> L_Author { get; set; }
        /// <summary>
        /// 说明
        /// </summary>
        public Dictionary<string, string> L_Msg { get; set; }
        /// <summary>
        /// ELVOTRO根目录
        /// </summary>
        public string L_PathRoot { get; set; }
        /// <summary>
        /// 解压目录
        /// </summary>
        public string L_PathUnZip { get; set; }
        /// <summary>
        /// Dll文件名
        /// </summary>
        public string L_DllName { get; set; }

        /// <summary>
        /// Full path of the DLL that composed successfully; empty means no package is loaded.
        /// </summary>
        string sPathEditor = "";
        #endregion

        #region 编辑器加载器
        /// <summary>
        /// 编辑器初始化补充器
        /// </summary>
        [Import(typeof(IEditor))]
        public Lazy<IEditor, IModuleAttribute> Editor;
        /// <summary>
        /// Loads the assembly from its bytes rather than its path, builds a MEF container over it
        /// and composes this form, which fills the Editor import. Returns empty on success, or a
        /// message for the user on any exception, including zero or several matching IEditor
        /// exports.
        /// </summary>
        private string pLoadEditors()
        {
            try
            {
                AggregateCatalog aggregateCatalog = new AggregateCatalog();
                var assembly = Assembly.Load(VELLATRA_FILE.FileToBytes(sPathEditor));
                aggregateCatalog.Catalogs.Add(new AssemblyCatalog(assembly));
                var container = new CompositionContainer(aggregateCatalog);
                container.ComposeParts(this);
                return "";
            }
            catch (Exception)
            {
                return "所选文件不是LESLIE NOTE 编辑器组件，或者与当前LESLIE NOTE 不兼容！";
            }
        }
        /// <summary>
        /// 判断文件是否位于解压目录内
        /// </summary>
        private bool pIsInUnZipPath(string sName)
        {
            // An empty DLL name from the INI file is rejected before any path work.
            if (string.IsNullOrEmpty(sName))
                return false;
            try
            {
                // Normalizes the base and ends it with a separator, so a sibling folder such as
                // ...\abc2 cannot pass the prefix test for ...\abc.
                var sBase = Path.GetFullPath(L_PathUnZip);
                if (!sBase.EndsWith(Path.DirectorySeparatorChar.ToString()))
                    sBase += Path.DirectorySeparatorChar;
                // Resolving ".." here makes escaping names fail: with base C:\T\A\ and name
                // ..\x.dll the result is C:\T\x.dll, which does not start with the base.
                var sFull = Path.GetFullPath(L_PathUnZip + "\\" + sName);
                return sFull.StartsWith(sBase, StringComparison.OrdinalIgnoreCase);
            }
            catch (Exception)
            {
                // Malformed paths make GetFullPath throw, and that counts as outside the folder.
                return false;
            }
        }
        #endregion

        #region 显示
        /// <summary>
        /// 显示基本信息
        /// </summary>
        private void L_pShow(Dictionary<string, string> L_Base, Dictionary<string, string> L_Author, Dictionary<string, string> L_Msg)
        {
            // Clear also removes the columns, so they are rebuilt on each call.
            this.listView1.Clear();
            this.listView1.Columns.Add("标题", 150, HorizontalAlignment.Left);
            // The second column takes the form width left over after the 150-pixel title column.
            this.listView1.Columns.Add("说明", this.Width - 150, HorizontalAlignment.Left);
            this.listView1.Groups.Add(new ListViewGroup("Base", "基本信息"));
            this.listView1.Groups.Add(new ListViewGroup("Author", "作者信息"));
            this.listView1.Groups.Add(new ListViewGroup("Msg", "相关信息"));
            listView1.BeginUpdate();
            foreach (var item in L_Base)
            {
                ListViewItem ll = new ListViewItem();
                ll.Text = item.Key;
                ll.SubItems.Add(item.Value);
                // Each row is placed in its group and then in the list, and the group decides
                // which heading it appears under.
                this.listView1.Groups["Base"].Items.Add(ll);
                this.listView1.Items.Add(ll);
            }
            foreach (var item in L_Author)
            {
                ListViewItem ll = new ListViewItem();
                ll.Text = item.Key;
                ll.SubItems.Add(item.Value);
                this.listView1.Groups["Author"].Items.Add(ll);
                this.listView1.Items.Add(ll);
            }
            foreach (var item in L_Msg)
            {
                ListViewItem ll = new ListViewItem();
                ll.Text = item.Key;
                ll.SubItems.Add(item.Value);
                this.listView1.Groups["Msg"].Items.Add(ll);
                this.listView1.Items.Add(ll);
            }
            listView1.EndUpdate();
        }
        private void pShow()
        {
            // The first read of Editor.Value creates the exported editor object; later reads reuse
            // it.
            var m1 = new Dictionary<string, string>()
            {
                {"名称",Editor.Value.Name },
                {"版本",Editor.Value.Version },
                {"LESLIE NOTE最低版本",Editor.Value.Version_LN_Lowest },
                {"作者",Editor.Value.AuthorName },
                { "支持文件格式",Editor.Value.Suffix }
            };
            var b = Editor.Value.IsOffical;
            m1.Add("是否是官方发布", b ? "是" : "否");
            // The official code row appears only for officially released editors.
            if (b)
            {
                m1.Add("官方编码", Editor.Value.OfficalCode);
            }

            //作者信息
            var m2 = new Dictionary<string, string>()
            {
                { "作者",Editor.Value.AuthorName},
                {"Email",Editor.Value.Email },
            };
            if (Editor.Value.OtherAuthorMsg != null)
            {
                foreach (var item in Editor.Value.OtherAuthorMsg)
                {
                    // Add throws on a key that is already present, such as an extra entry named
                    // Email, and nothing here catches it.
                    m2.Add(item.Key, item.Value);
                }
            }

            //说明
            var m3 = new Dictionary<string, string>()
            {
                {"功能",Editor.Value.Description },
            };
            if (Editor.Value.OtherMsg != null)
            {
                foreach (var item in Editor.Value.OtherMsg)
                {
                    m3.Add(item.Key, item.Value);
                }
            }
            // The stored copies differ from what is shown. L_Main gains the export name from the
            // metadata and a fixed "no" for plain text, and L_Author drops the author key that
            // L_Main already holds, while L_pShow receives the unmodified maps.
            L_Main = new Dictionary<string, string>(m1);
            L_Main.Add("导出名称", Editor.Metadata.ModuleName);
            L_Main.Add("是否是纯文本", "否");
            L_Author = new Dictionary<string, string>(m2);
            L_Author.Remove("作者");
            L_Msg = new Dictionary<string, string>(m3);

            L_pShow(m1, m2, m3);
        }
        #endregion

        #region 事件
        private void Frm_Editors_Load(object sender, EventArgs e)
        {
            // A new GUID folder under the root's TEMP directory keeps each form's unpacked files
            // apart.
            L_PathUnZip = L_PathRoot + "\\TEMP\\" + Guid.NewGuid().ToString("N");
            if (!Directory.Exists(L_PathUnZip))
                Directory.CreateDirectory(L_PathUnZip);
        }
        /// <summary>
        /// 打开文件
        /// </summary>
        private void btn_Open_Click(object sender, EventArgs e)
        {
            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                var p = openFileDialog1.FileName;
                // An empty or null result means success; any other text is the error shown to the
                // user.
                var s = VELLATRA_ZIP.UnZip(p, L_PathUnZip, "elvotroeditor", false);
                if (!string.IsNullOrEmpty(s))
                {
                    MessageBox.Show("读取编辑器信息时出错！\r\n" + s, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                // The INI file at the package root is required; without it the package counts as
                // damaged.
                if (!File.Exists(L_PathUnZip + "\\LNEditor.ini"))
                {
                    MessageBox.Show("编辑器安装包已损坏！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                else
                {
                    L_DllName = VELLATRA_INI.Read("MAIN", "DLLNAME", L_PathUnZip + "\\LNEditor.ini");
                    // The DLL name must resolve inside the unpack folder before it is joined into
                    // sPathEditor and loaded.
                    if (!pIsInUnZipPath(L_DllName))
                    {
                        MessageBox.Show("编辑器安装包已损坏！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        // Clearing sPathEditor also drops any earlier successful load, so Add
                        // cannot accept the failed package.
                        this.label1.Text = sPathEditor = "";
                        return;
                    }
                    this.sPathEditor = L_PathUnZip + "\\" + L_DllName;
                    // pLoadEditors reads sPathEditor, so the path must be assigned first.
                    s = pLoadEditors();
                    if (string.IsNullOrEmpty(s))
                    {
                        label1.Text = p;
                        pShow();
                    }
                    else
                    {
                        MessageBox.Show(s, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        this.label1.Text = sPathEditor = "";
                        return;
                    }
                }
            }
        }

        private void btn_Add_Click(object sender, EventArgs e)
        {
            // 尚未成功读入编辑器安装包时不返回
            if (string.IsNullOrEmpty(sPathEditor))
                return;
            // Setting DialogResult on a modal form closes it with OK, and the caller can then read
            // the L_ properties.
            DialogResult = DialogResult.OK;
        }

        private void listView1_ItemActivate(object sender, EventArgs e)
        {
            // Shows the activated row's description with its title as the caption. MultiSelect is
            // off, so the first selected item is the activated one.
            MessageBox.Show(listView1.SelectedItems[0].SubItems[1].Text, listView1.SelectedItems[0].Text);
        }

        #endregion
    }
}
