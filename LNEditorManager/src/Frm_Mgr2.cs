/*
 * Lists, shows, adds, deletes, updates and validates editor plugins recorded in a database stored
 * as LNEditor.dll in the folder given by VELLATRA_FILE.Path(0). Load opens that database and fills
 * dtMain, and pShowName copies one column of it into both the list box and lsNames, so list index
 * i maps to dtMain row i; the delete, update and selection handlers rely on that mapping when they
 * read the selected row. Add and update gate on pCompareVersion, all writes go through
 * lsql_Editor, and plugin files live in one folder per editor under the Editor directory.
 * Validation and update load plugin assemblies through MEF into the Editors import, and most
 * actions end by calling the refresh handler to rebuild dtMain and the list.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Composition;
using System.ComponentModel.Composition.Hosting;
using System.ComponentModel.Composition.Primitives;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DrareTec;
using VellaRio.FILE;
using VellaRio.INI;
using VellaRio.SQL;
using VellaRio.ZIP;
using LNInterface;

namespace LNEditorManager
{
    public partial class Frm_Mgr2 : Form
    {
        public Frm_Mgr2()
        {
            InitializeComponent();

            // Replaces whatever icon the designer set with the logo resource, so this must come
            // after InitializeComponent.
            this.Icon = Res_LOGO.LOGO;
        }

#region 字段
        /// <summary>
        /// Database wrapper created in Load; every query and write in this form goes through it.
        /// </summary>
        private VELLATRA_SQLITE_NEW lsql_Editor = null;
        /// <summary>
        /// Full path of the editor database file, which is sPathRoot followed by LNEditor.dll.
        /// </summary>
        private string sPathEditor = "";
        /// <summary>
        /// Base directory for the database, the Editor and TEMP folders and the main executable
        /// path.
        /// </summary>
        private string sPathRoot = "";
        /// <summary>
        /// Rows of the main editor query; row order is the order of the list box items.
        /// </summary>
        private DataTable dtMain = null;
        /// <summary>
        /// NAME values in list order, used by the add handler to refuse an editor whose export name
        /// is already present.
        /// </summary>
        private List<string> lsNames = new List<string>();
#endregion

#region MEF
        // MEF插件引用
        [Import(typeof(IEditor))]
        public Lazy<IEditor, IModuleAttribute> Editors;
#endregion

#region 函数
        // 显示指定列列表
        public void pShowName(string name)
        {
            // Both collections are cleared before refilling so no stale entries survive; each row
            // then adds one entry to each, in row order, which keeps list index i aligned with
            // dtMain.Rows[i]. BeginUpdate and EndUpdate hold off repainting while items are added.
            this.lsNames.Clear();
            this.lBox_List.Items.Clear();

            this.lBox_List.BeginUpdate();
            foreach (DataRow dr in this.dtMain.Rows)
            {
                this.lsNames.Add(L_Func.DBToString(dr[name]));
                this.lBox_List.Items.Add(L_Func.DBToString(dr[name]));
            }
            this.lBox_List.EndUpdate();
        }

        // 新版本检测: 判断版本是否低于Now
        private bool pCompareVersion(string Old, string New)
        {
            // Returns true only when New is strictly greater than Old, compared part by part as
            // numbers. A leading ">" is stripped, and the shorter list is padded with "0".
            // Example: Old "1.2", New ">1.10.1" gives [1,2,0] against [1,10,1]; the first parts
            // are equal, and 10 > 2 returns true. Equal versions fall through to false. Any part
            // that is not a number, or is above 32767, makes Convert.ToInt16 throw, and the catch
            // returns false.
            try
            {
                // IMsg 说明最低版本写作 ">1.1.6.0"，比较时去掉前面的 ">"
                List<string> lsOld = Old.TrimStart('>').Split('.').ToList();
                List<string> lsNow = New.TrimStart('>').Split('.').ToList();

                // 补全数量
                if (lsOld.Count != lsNow.Count) // 长度不等,补全长
                {
                    // Padding the shorter side keeps the loop below from indexing past either
                    // list.
                    if (lsOld.Count > lsNow.Count) // 旧版的多于可用版的
                    {
                        for (int i = 0; i < lsOld.Count - lsNow.Count; i++)
                        {
                            lsNow.Add("0");
                        }
                    }
                    else
                    {
                        for (int i = 0; i < lsNow.Count - lsOld.Count; i++)
                        {
                            lsOld.Add("0");
                        }
                    }
                }

                // The first position that differs decides the result; later parts are never read.
                for (int i = 0; i < lsNow.Count; i++)
                {
                    if (Convert.ToInt16(lsNow[i]) > Convert.ToInt16(lsOld[i]))// 新版低于可用版，允许更新
                    {
                        return true;
                    }
                    else if (Convert.ToInt16(lsNow[i]) < Convert.ToInt16(lsOld[i]))// 新版高于可用版，不允许更新
                    {
                        return false;
                    }
                }
                return false;
            }
            catch
            {
                return false;
            }
        }

        // 根据路径加载DLL程序集
        private bool pLoadEditors(string sPath)
        {
            // Reads the file into bytes and loads the assembly from them, then composes this form
            // so the Editors import is filled from that assembly. Each call replaces the previous
            // Editors value. Any exception is returned as false, for example a file that is not a
            // .NET assembly, or composition failing because the assembly does not export exactly
            // one IEditor.
            try
            {
                // 开始引用MEF类库
                AggregateCatalog catalog = new AggregateCatalog();
                // 引用Editor程序集，这个是主程序自带
                Assembly assembly = Assembly.Load(VELLATRA_FILE.FileToBytes(sPath));
                // 添加程序集到路径
                catalog.Catalogs.Add(new AssemblyCatalog(assembly));
                // 添加完成的集合到容器r
                CompositionContainer Container = new CompositionContainer(catalog);
                // 让容器自动注册导出和导入
                AttributedModelServices.ComposeParts(Container, this);

                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

#endregion

#region 事件
        /// <summary>
        /// Builds the paths, opens the database, and loads the main table; on a query error it
        /// reports the error and closes the form, otherwise it fills the list and clears the detail
        /// view.
        /// </summary>
        private void Frm_Mgr_Load(object sender, EventArgs e)
        {
            this.sPathRoot = VELLATRA_FILE.Path(0);
            this.sPathEditor = this.sPathRoot + "\\LNEditor.dll";

            // The password is decoded from a resource string after dropping its first two
            // characters.
            this.lsql_Editor = new VELLATRA_SQLITE_NEW("data source=" + this.sPathEditor +
                                            ";password=" + L_Func.DecodeBase64_2(Res_Sql.s_sql_editor_p.Substring(2)));

            this.Text = "LESLIE NOTE 编辑器管理";

            // 显示列表
            string sErr;
            this.dtMain = this.lsql_Editor.GetDataTable(Res_Sql.s_sql_editor_select_main, out sErr);
            if (!string.IsNullOrEmpty(sErr))
            {
                MessageBox.Show("加载编辑器信息时出错！\r\n" + sErr,
                                "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                this.Close();
            }
            else
            {
                // 显示列表
                this.pShowName("NAME");

                // 显示详细属性
                this.mgr_Editor1.L_pShow(null, null , null);
            }
        }

        // 刷新列表
        private void tBtn_Refresh_Click(object sender, EventArgs e)
        {
            // 显示列表
            string sErr;
            // Reloading dtMain and rebuilding the list together keeps the index mapping valid
            // after a change; the detail view is cleared because the selection is lost when the
            // items are replaced.
            this.dtMain = this.lsql_Editor.GetDataTable(Res_Sql.s_sql_editor_select_main, out sErr);
            if (!string.IsNullOrEmpty(sErr))
            {
                MessageBox.Show("加载编辑器信息时出错！\r\n" + sErr,
                                "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                this.Close();
            }
            else
            {
                // 显示列表
                this.pShowName("NAME");

                // 显示详细属性
                this.mgr_Editor1.L_pShow(null, null, null);
            }
        }

        // 删除
        private void tBtn_Del_Click(object sender, EventArgs e)
        {
            // Nothing happens without a selection; the selected index is used directly as a dtMain
            // row index.
            if (this.lBox_List.SelectedIndex > -1)
            {
                if (MessageBox.Show("确定删除吗？\r\n此操作不可恢复！", "警告", 
                                MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
                {
                    int iPos = this.lBox_List.SelectedIndex;

                    // 删除数据
                    string sGuid = L_Func.DBToString(this.dtMain.Rows[iPos]["GUID"]);
                    // One statement per table, each made by replacing a placeholder with the GUID:
                    // the main row by GUID, and the author, message and extend rows by MAINGUID.
                    List<string> ls = new List<string>()
                    {
                        Res_Sql.s_sql_editor_delete_main_guid.Replace("[GUID]", sGuid),
                        Res_Sql.s_sql_editor_delete_author_mainguid.Replace("[MAINGUID]", sGuid),
                        Res_Sql.s_sql_editor_delete_msg_mainguid.Replace("[MAINGUID]", sGuid),
                        Res_Sql.s_sql_editor_delete_extend_mainguid.Replace("[MAINGUID]", sGuid),
                    };
                    // If the delete reports an error, the method returns before the folder is
                    // touched, so files are kept for an editor whose rows may still exist.
                    string sErr = this.lsql_Editor.ExecSql(ls);

                    if (!string.IsNullOrEmpty(sErr))
                    {
                        MessageBox.Show("删除编辑器时出错！\r\n" + sErr,
                                    "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }

                    // 删除本地文件
                    string PathEditor = this.sPathRoot + "\\Editor\\" +
                                        L_Func.DBToString(this.dtMain.Rows[iPos]["FOLDER"]);
                    // The folder is removed recursively, only after the database delete returned
                    // no error.
                    if (Directory.Exists(PathEditor))
                    {
                        Directory.Delete(PathEditor, true);
                    }

                    // 刷新
                    tBtn_Refresh_Click(sender, e);
                }
            }
        }

        // 添加
        private void tBtn_Add_Click(object sender, EventArgs e)
        {
            // The dialog supplies the main, author and message dictionaries, the DLL name and the
            // unzip folder. After OK the steps are: version check, duplicate check, insert of all
            // rows, folder copy, then refresh.
            Frm_Editors frmEdit = new Frm_Editors();
            frmEdit.L_PathRoot = this.sPathRoot;
            if (frmEdit.ShowDialog() == DialogResult.OK)
            {
                Dictionary<string, string> dicMain = frmEdit.L_Main;
                Dictionary<string, string> dicAuthor = frmEdit.L_Author;
                Dictionary<string, string> dicMsg = frmEdit.L_Msg;

                string PathUnZip = frmEdit.L_PathUnZip;

                // 如果不符合版本之间要求
                string sVERSION_LN_LOWEST = dicMain["LESLIE NOTE最低版本"];
                // 获取主程序路径，并查询版本。目前写死了
                string sPathApp = this.sPathRoot + "\\VELLATRA NOTE.exe";
                // The main executable must exist, since its ProductVersion is the version checked
                // against; otherwise nothing is added.
                if (File.Exists(sPathApp))
                {
                    string sLNVersion = FileVersionInfo.GetVersionInfo(sPathApp).ProductVersion;

                    if (this.pCompareVersion(sLNVersion, sVERSION_LN_LOWEST))
                    {
                        MessageBox.Show("当前编辑器[" + dicMain["名称"] + "]需要运行在v" + 
                                        sVERSION_LN_LOWEST + "上。\r\n高于当前LESLIE NOTE版本，当前LESLIE NOTE版本：v" + 
                                            sLNVersion,
                                        "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }
                    else
                    {// 判断现有中有无此编辑器
                        // lsNames holds the NAME column, the same column the export name is
                        // written to below, so adding the same export name a second time is
                        // refused.
                        if (this.lsNames.Contains(dicMain["导出名称"]))
                        {
                            MessageBox.Show("当前编辑器[" + dicMain["名称"] +
                                                    "]已存在，请先删除后再自行添加！",
                                            "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            return;
                        }
                    }

                    // 开始追加到库
                    List<VELLATRA_SQLITE_NEW.cParameter> cp =
                                        new List<VELLATRA_SQLITE_NEW.cParameter>();

                    // Column names are paired with values by position, so the order here must
                    // match lsValuesMain.
                    List<string> lsColsMain = new List<string>()
                    {
                        "GUID","LID","NAME","SHOWNAME","ISTEXT","SUFFIX","VERSION",
                        "VERSION_LN_LOWEST","AUTHORNAME","DLLNAME","FOLDER",
                        "ISOFFICAL","OFFICALCODE"
                    };
                    List<string> lsColsChild = new List<string>()
                    {
                        "GUID","LID","MAINGUID","LKEY", "LVALUE"
                    };

                    // One GUID links the main row to every author and message row through
                    // MAINGUID; format "N" gives 32 hex digits with no hyphens.
                    string MainGuid = Guid.NewGuid().ToString("N");

                    // LID takes the current tick count. Yes/no answers are stored as "1" or "0",
                    // and the official code is stored only for an official editor, otherwise as an
                    // empty string. FOLDER comes from VELLATRA_FILE.PathPlus applied to the unzip
                    // path.
                    List<object> lsValuesMain = new List<object>()
                    {
                        MainGuid, DateTime.Now.Ticks, dicMain["导出名称"], dicMain["名称"],
                        (dicMain["是否是纯文本"] == "是" ? "1" : "0"), dicMain["支持文件格式"],
                        dicMain["版本"], dicMain["LESLIE NOTE最低版本"],
                        dicMain["作者"], frmEdit.L_DllName, VELLATRA_FILE.PathPlus(PathUnZip),
                        (dicMain["是否是官方发布"] == "是" ? "1" : "0"),
                        (dicMain["是否是官方发布"] == "是" ? dicMain["官方编码"] : "")
                    };
                    cp.Add(new VELLATRA_SQLITE_NEW.cParameter()
                    {
                        cParaName = lsColsMain,
                        cParaValue = lsValuesMain,
                        cSql = Res_Sql.s_sql_editor_insert_main
                    });

                    // 作者
                    foreach (KeyValuePair<string, string> p in dicAuthor)
                    {
                        // Each author entry becomes one child row with its own GUID and LID, its
                        // key and value going to LKEY and LVALUE.
                        List<object> lsAuthor = new List<object>()
                        {
                            Guid.NewGuid().ToString("N"), DateTime.Now.Ticks,MainGuid,p.Key, p.Value
                        };

                        cp.Add(new VELLATRA_SQLITE_NEW.cParameter()
                        {
                            cParaName = lsColsChild,
                            cParaValue = lsAuthor,
                            cSql = Res_Sql.s_sql_editor_insert_author
                        });
                    }

                    // v1.3追加编辑器支持的语言
                    foreach (KeyValuePair<string, string> p in dicMsg)
                    {
                        // Message entries use the same child column layout as authors, only with a
                        // different insert statement.
                        List<object> lsMsg = new List<object>()
                        {
                            Guid.NewGuid().ToString("N"), DateTime.Now.Ticks,MainGuid,p.Key, p.Value
                        };

                        cp.Add(new VELLATRA_SQLITE_NEW.cParameter()
                        {
                            cParaName = lsColsChild,
                            cParaValue = lsMsg,
                            cSql = Res_Sql.s_sql_editor_insert_msg
                        });
                    }

                    // The main row and all child rows are sent in a single ExecSql call; on an
                    // error the method returns before copying, so no editor folder is written.
                    string sErr = this.lsql_Editor.ExecSql(cp);
                    if (!string.IsNullOrEmpty(sErr))
                    {
                        MessageBox.Show(sErr, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }

                    // 移动文件夹
                    VELLATRA_FILE.CopyDir2(PathUnZip, this.sPathRoot + "\\Editor");

                    // 重加载List
                    tBtn_Refresh_Click(sender,e);

                    // Reached after the copy and the refresh; the list then shows the new editor.
                    return;
                }
                else
                {
                    // Without the main executable there is no version to check against, so the add
                    // is refused.
                    MessageBox.Show("未找到VELLATRA NOTE.exe，不可添加编辑器！", "错误", 
                                MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            }
        }

        // 说明
        private void tBtn_Note_Click(object sender, EventArgs e)
        {
            MessageBox.Show("用于添加或删除编辑器插件。\r\n编辑器插件可以在LESLIE NOTE官网查找。", "说明");
        }

        // 检查编辑器有效性
        private void tBtn_Check_Click(object sender, EventArgs e)
        {
            // 检查数据库记录有效性 与 文件的有效性
            List<string> lsErrGuid = new List<string>();
            // Every row is checked: a missing DLL at Editor\FOLDER\DLLNAME, or a DLL that
            // pLoadEditors cannot compose, marks the row as bad. FOLDER and GUID are appended
            // together, so lsErrPath[i] and lsErrGuid[i] always refer to the same editor; ErrMsg
            // collects one name per line.
            List<string> lsErrPath = new List<string>();
            String ErrMsg = "";
            foreach (DataRow row in this.dtMain.Rows)
            {
                // 根据路径查文件并验证，其实验证文件是否存在即可。
                string sPath = this.sPathRoot + "\\Editor\\" + L_Func.DBToString(row["FOLDER"]) + "\\" + 
                                L_Func.DBToString(row["DLLNAME"]);
                if (File.Exists(sPath))
                {
                    // 验证DLL正确性
                    if (!this.pLoadEditors(sPath))
                    {
                        lsErrPath.Add(L_Func.DBToString(row["FOLDER"]));
                        lsErrGuid.Add(L_Func.DBToString(row["GUID"]));

                        ErrMsg += (L_Func.DBToString(row["NAME"]) + "\r\n");
                    }
                }
                else
                {
                    lsErrPath.Add(L_Func.DBToString(row["FOLDER"]));
                    lsErrGuid.Add(L_Func.DBToString(row["GUID"]));

                    ErrMsg += (L_Func.DBToString(row["NAME"]) + "\r\n");
                }
            }

            // 批量删除记录及文件
            if (lsErrGuid.Count > 0)
            {
                // The full list is shown first, and deletion is offered only afterwards, as a
                // separate yes/no question.
                MessageBox.Show("以下编辑器存在问题，请删除后重新安装！\r\n" +
                    "－－－－－－\r\n" + ErrMsg + "－－－－－－\r\n", "检查结果",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);

                if (MessageBox.Show("是否删除存在问题的编辑器？", "提示",
                    MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    // Each bad editor is deleted on its own; if one delete fails, its error is
                    // shown, its folder is kept, and the loop goes on to the next.
                    for (int i = 0; i < lsErrGuid.Count; i++)
                    {
                        string sGuid = lsErrGuid[i];

                        List<string> ls = new List<string>()
                        {
                            Res_Sql.s_sql_editor_delete_main_guid.Replace("[GUID]", sGuid),
                            Res_Sql.s_sql_editor_delete_author_mainguid.Replace("[MAINGUID]", sGuid),
                            Res_Sql.s_sql_editor_delete_msg_mainguid.Replace("[MAINGUID]", sGuid),
                            Res_Sql.s_sql_editor_delete_extend_mainguid.Replace("[MAINGUID]", sGuid),
                        };
                        string sErr = this.lsql_Editor.ExecSql(ls);

                        if (!string.IsNullOrEmpty(sErr))
                        {
                            MessageBox.Show("删除编辑器时出错！\r\n" + sErr,
                                        "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                        else
                        {
                            // 删除本地文件
                            string PathEditor = this.sPathRoot + "\\Editor\\" +
                                                lsErrPath[i];
                            if (Directory.Exists(PathEditor))
                            {
                                Directory.Delete(PathEditor, true);
                            }
                        }
                    }

                    // 刷新
                    tBtn_Refresh_Click(sender, e);
                }
            }
            else
            {
                // Shown only when every row had a DLL that loaded and composed.
                MessageBox.Show("没有发现问题，非常棒！", "提示", 
                                MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
        }
        
        // 退出时
        private void Frm_Mgr2_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Runs on every close, including the Close called after a failed load. The answer only
            // decides whether the main executable is started; the close itself is never cancelled
            // here.
            if (MessageBox.Show("是否启动“VELLATRA NOTE”？", "提示", MessageBoxButtons.YesNo,
                                    MessageBoxIcon.Question) == DialogResult.Yes)
            {
                string sPathApp = this.sPathRoot + "\\VELLATRA NOTE.exe";
                // The process is started only if the executable file exists; otherwise an error is
                // shown and the form still closes.
                if (File.Exists(sPathApp))
                {
                    // Mono 要本机路径才能在程序目录里找到它的 DLL
                    VellaRio.VELLATRA_SYS.StartWithArguN_2(sPathApp, new string[0], null, 0);
                }
                else
                {
                    MessageBox.Show("未找到“VELLATRA NOTE”！", "错误", 
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        /// <summary>
        /// Replaces the selected editor with a newer package. It unzips the chosen file into a
        /// fresh temp folder and loads the DLL named in its ini file. It then requires the same
        /// module name, a higher version and a compatible app version before updating the row and
        /// copying the files.
        /// </summary>
        private void tbtn_Update_Click(object sender, EventArgs e)
        {
            if (this.lBox_List.SelectedIndex > -1)
            {
                // 获取对应编辑器
                int iPos = this.lBox_List.SelectedIndex;
                // GUID, NAME, VERSION and FOLDER of the selected row are read before the dialog,
                // so the update targets that row.
                string sGuid = L_Func.DBToString(this.dtMain.Rows[iPos]["GUID"]);
                string sName = L_Func.DBToString(this.dtMain.Rows[iPos]["NAME"]);
                string sVersion = L_Func.DBToString(this.dtMain.Rows[iPos]["VERSION"]);
                string sFolder = L_Func.DBToString(this.dtMain.Rows[iPos]["FOLDER"]);

                // 读取主程序版本
                string PathApp = this.sPathRoot + "\\VELLATRA NOTE.exe";
                // The ProductVersion of the main executable serves as the app version in the
                // compatibility check below.
                string LNVersion = FileVersionInfo.GetVersionInfo(PathApp).ProductVersion;

                // 加载文件
                this.openFileDialog1.Filter = "LESLIE NOTE编辑器|*.editor";
                if (this.openFileDialog1.ShowDialog() == DialogResult.OK)
                {
                    // 加载编辑器压缩包
                    string PathRoot = this.sPathRoot + "\\TEMP\\" + Guid.NewGuid().ToString("N");
                    // A new GUID names the temp folder, so each update extracts into an empty
                    // directory.
                    if (!Directory.Exists(PathRoot)) Directory.CreateDirectory(PathRoot);

                    string PathZip = this.openFileDialog1.FileName;
                    // A non-empty return from UnZip is treated as failure, and the method stops
                    // before anything is loaded.
                    string sErr = VELLATRA_ZIP.UnZip(PathZip, PathRoot, "elvotroeditor");
                    if (!string.IsNullOrEmpty(sErr))
                    {
                        MessageBox.Show("读取编辑器信息时出错！\r\n" + sErr,
                                        "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }

                    // 检查编辑器的有效性
                    if (!File.Exists(PathRoot + "\\LNEditor.ini"))
                    {
                        MessageBox.Show("编辑器安装包已损坏！",
                                    "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }

                    // 加载临时的编辑器
                    string sDllName = VELLATRA_INI.Read("MAIN",  "DLLNAME",PathRoot + "\\LNEditor.ini" );
                    // The DLL file name comes from the DLLNAME key in the MAIN section of the
                    // package's LNEditor.ini.
                    string sDllPath = PathRoot + "\\" + sDllName;
                    // On success Editors now refers to the plugin just extracted, not to the
                    // installed one.
                    if (this.pLoadEditors(sDllPath ))
                    {
                        // Metadata is read from the export attributes, while Value creates the
                        // plugin instance to read its version fields.
                        string sNameNow = this.Editors.Metadata.ModuleName;
                        string sVersionNow = this.Editors.Value.Version;
                        string sLnvLowestNow = this.Editors.Value.Version_LN_Lowest;
                        // The package's module name must equal the NAME of the selected row, so
                        // one editor cannot overwrite another.
                        if (sNameNow == sName)// 名称相等
                        {
                            // The new version must be strictly above the stored one; for example
                            // stored "1.0.2" and new "1.0.10" compare 10 > 2 and pass, while an
                            // equal version is rejected. The inner check passes only when the app
                            // version is strictly above the plugin's minimum.
                            if (this.pCompareVersion(sVersion, sVersionNow ))
                            {
                                // 判断依赖版本是否兼容
                                if (this.pCompareVersion(sLnvLowestNow, LNVersion))
                                {
                                    // 数据库更新
                                    List<string> lsColsMain = new List<string>()
                                    { 
                                        "VERSION","VERSION_LN_LOWEST","GUID"
                                    };
                                    // Values line up with VERSION, VERSION_LN_LOWEST and GUID by
                                    // position.
                                    List<object> lsValuesMain = new List<object>()
                                    {
                                        sVersionNow, sLnvLowestNow, sGuid, 
                                    };
                                    sErr = lsql_Editor.ExecSql(new VELLATRA_SQLITE_NEW.cParameter()
                                    {
                                        cParaName = lsColsMain,
                                        cParaValue = lsValuesMain,
                                        cSql = Res_Sql.s_sql_editor_update_main_update
                                    });

                                    if (!string.IsNullOrEmpty(sErr))
                                    {
                                        MessageBox.Show(sErr, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    }

                                    // 文件拷贝
                                    if(!Directory.Exists(this.sPathRoot + "\\Editor\\" + sFolder))
                                    Directory.CreateDirectory(this.sPathRoot + "\\Editor\\" + sFolder);

                                    // The extracted files are copied into the existing FOLDER, so
                                    // the stored FOLDER value stays valid and needs no update.
                                    VELLATRA_FILE.CopyDir(PathRoot, this.sPathRoot + "\\Editor\\" + sFolder);

                                    // 刷新列表
                                    this.tBtn_Refresh_Click(sender, e);

                                    // The tip is shown after the refresh.
                                    LTipSimple.Show(this,"更新成功！", LTipMsg.Info, LTipLook.Color);
                                }
                                else
                                {
                                    MessageBox.Show("当前LESLIE NOTE版本" + LNVersion +
                                                "低于所选编辑器所支持的LESLIE NOTE最低版本" + sLnvLowestNow + "！",
                                                "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                }
                            }
                            else
                            {
                                MessageBox.Show("所选编辑器版本" + sVersionNow + "低于当前编辑器版本" + sVersion + "！",
                                                "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }
                        }
                        else
                        {
                            MessageBox.Show("所选编辑器文件不是当前编辑器！",
                                            "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }
                    else
                    {
                        MessageBox.Show("所选文件不是LESLIE NOTE 编辑器组件，或者与当前LESLIE NOTE 不兼容！",
                                        "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }
            else
            {
                // Without a selection there is no row to match the package against.
                LTipSimple.Show(this, "请先选择要更新的编辑器！", LTipMsg.Alert, LTipLook.Color);
            }
        }

        /// <summary>
        /// For the selected row, it loads author and message rows by GUID, builds the three detail
        /// dictionaries and passes them to the editor view; a query error stops before the view is
        /// updated.
        /// </summary>
        private void lBox_List_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.lBox_List.SelectedIndex > -1)
            {
                int iPos = this.lBox_List.SelectedIndex;
                string sGuid = L_Func.DBToString(this.dtMain.Rows[iPos]["GUID"]);

                // 显示List
                DataTable dtAuthor;
                string sErr;
                dtAuthor = this.lsql_Editor.GetDataTable(Res_Sql.s_sql_editor_select_author_mainguid.
                        Replace("[MAINGUID]", sGuid), out sErr);
                if (!string.IsNullOrEmpty(sErr))
                {
                    MessageBox.Show("加载编辑器信息时出错！\r\n" + sErr,
                                    "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                // 显示编辑器支持的语言
                DataTable dtMsg = this.lsql_Editor.GetDataTable(Res_Sql.s_sql_editor_select_msg_mainguid.
                                Replace("[MAINGUID]", sGuid), out sErr);
                if (!string.IsNullOrEmpty(sErr))
                {
                    MessageBox.Show("加载编辑器信息时出错！\r\n" + sErr,
                                    "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                else
                {    
                    // 显示详细属性
                    Dictionary<string, string> dicMain = new Dictionary<string, string>()
                    {
                        { "名称",  L_Func.DBToString(this.dtMain.Rows[iPos]["SHOWNAME"])},
                        { "版本",  L_Func.DBToString(this.dtMain.Rows[iPos]["VERSION"])},
                        { "LESLIE NOTE最低版本",  L_Func.DBToString(this.dtMain.Rows[iPos]["VERSION_LN_LOWEST"])},
                        { "作者",  L_Func.DBToString(this.dtMain.Rows[iPos]["AUTHORNAME"])},
                        { "支持文件格式",  L_Func.DBToString(this.dtMain.Rows[iPos]["SUFFIX"])},
                    };

                    // 官方版显示
                    string IsOffical = L_Func.DBToString(this.dtMain.Rows[iPos]["ISOFFICAL"]);
                    // Any ISOFFICAL value other than "0" is shown as official, but the code entry
                    // is added only when the value is exactly "1".
                    dicMain.Add("是否是官方发布", (IsOffical == "0" ? "否" : "是"));
                    if (IsOffical == "1")
                    {
                        dicMain.Add("官方编码", L_Func.DBToString(this.dtMain.Rows[iPos]["OFFICALCODE"]));
                    }

                    Dictionary<string, string> dicAuthor = new Dictionary<string, string>();
                    Dictionary<string, string> dicMsg = new Dictionary<string, string>();

                    // 加载列表
                    foreach (DataRow dr in dtAuthor.Rows)
                    {
                        // Dictionary.Add throws if two author rows share the same LKEY; message
                        // rows below behave the same way.
                        dicAuthor.Add(L_Func.DBToString(dr["LKEY"]), L_Func.DBToString(dr["LVALUE"]));
                    }

                    // 加载列表
                    foreach (DataRow dr in dtMsg.Rows)
                    {
                        dicMsg.Add(L_Func.DBToString(dr["LKEY"]), L_Func.DBToString(dr["LVALUE"]));
                    }

                    // 显示属性列表
                    this.mgr_Editor1.L_pShow(dicMain, dicAuthor, dicMsg);
                }
            }
        }
#endregion



    }
}
