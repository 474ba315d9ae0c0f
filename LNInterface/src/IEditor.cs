using System.Collections.Generic;
using System.Windows.Forms;

namespace LNInterface
{
    /// <summary>
    /// 需要导出的类型
    /// </summary>
    public interface IEditor : IAuthor, IMsg
    {
        /// <summary>
        /// 编辑器(上半部分标签显示)
        /// </summary>
        Control Viewer
        {
            get;
        }
        /// <summary>
        /// 编辑器(下半部分标签显示)
        /// </summary>
        Control Editor
        {
            get;
        }
        /// <summary>
        /// (用于存储文件内容)
        /// AddNewLabel 打开
        /// PrepareToSave 保存
        /// </summary>
        string BodyText
        {
            // Holds file content: filled when a document is opened and updated before saving.
            get;set;
        }

        /// <summary>
        /// (用于存储文件路径)
        /// 在Editor.Load时赋值
        /// </summary>
        string BodyPath
        {
            get;set;
        }

        /// <summary>
        /// 将Editor视图强制为阅览模式
        /// 可用于预览组件的实现
        /// (预设为Editor视图)
        /// </summary>
        bool IsView
        {
            // When true the Editor view is forced into read-only viewing, which lets a plugin act
            // as a preview component; the default is editing.
            get;set;
        }

        /// <summary>
        /// (用于获取 典籍根目录,编辑器根目录)
        /// (Root) (Root/0_???/)
        /// (赋值函数:LNEditor.SetCompatible)
        /// </summary>
        LNContext LNContext
        {
            // Assigned by the host so the plugin can resolve the site root and its own editor
            // folder.
            get;set;
        }

        /// <summary>
        /// 清空所有内容
        /// </summary>
        void Clear();

        /// <summary>
        /// 保存操作
        /// 再次文件选择框操作
        /// BodyText赋值等
        /// </summary>
        /// <param name="filePath">文件的绝对路径 代替原BodyPath</param>
        string Save(string filePath);

        /// <summary>
        /// 这是一个扩展组件
        /// 可以用来传递一些参数 格式请自定
        /// </summary>
        Dictionary<string, object> OtherProperties
        {
            get;set;
        }

        /// <summary>
        /// 这是一个扩展事件
        /// </summary>
        object Execuate(string funcSign, object argu, out string error);

        /// <summary>
        /// Raised for plugin events identified by name, carrying data in LEventArgs.
        /// </summary>
        event LCommonEventHandler LCommon;
    }
}
