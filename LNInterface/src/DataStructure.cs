using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace LNInterface
{
    /// <summary>
    /// 程序传递的参数结构
    /// </summary>
    public class LNContext
    {
        /// <summary>
        /// 全站典籍<root>目录
        /// </summary>
        public string LNRootPath
        {
            get;
            set;
        }

        /// <summary>
        /// 编辑器所放入<root>中的目录,已含有"/"后缀
        /// </summary>
        public string EditorRootPath
        {
            // Already ends with "/", so file names can be appended directly without adding a
            // separator.
            get;
            set;
        }

        /// <summary>
        /// 自动保存功能是否开启
        /// </summary>
        public bool AutoSaveEnabled
        {
            get;
            set;
        }

        /// <summary>
        /// 自动保存触发器
        /// </summary>
        public Timer AutoSaveTimer
        {
            // Shared with the host; an editor should hook its Tick rather than replace the timer.
            get;
            set;
        }

        /// <summary>
        /// 整个程序的状态栏界面
        /// </summary>
        public ToolStripStatusLabel AutoSaveStateText
        {
            get;
            set;
        }

        /// <summary>
        /// 定义编辑器可用窗体大小,在Editor会SetCompatible自动赋值
        /// </summary>
        public System.Drawing.Point LNEditor
        {
            // Point carries the usable editor area as X and Y values rather than a location.
            get;
            set;
        }

        /// <summary>
        /// 编辑器状态栏
        /// </summary>
        public ToolStripStatusLabel StateMsg
        {
            get;
            set;
        }

        /// <summary>
        /// 编辑器状态栏2
        /// </summary>
        public ToolStripStatusLabel StateMsg2
        {
            get;
            set;
        }

        /// <summary>
        /// 其它参数(单向或不可靠)
        /// </summary>
        public Dictionary<string, object> LNExtend
        {
            // Entries may flow one way only or be absent, so readers should check keys and types
            // before use.
            get;
            set;
        }
    }

    /// <summary>
    /// 编辑器事件类
    /// </summary>
    public class LEventArgs : EventArgs
    {
        /// <summary>
        /// Argument is untyped; sender and receiver must agree on its runtime type for each event
        /// name.
        /// </summary>
        public LEventArgs(object argument)
        {
            Argument = argument;
        }
        public object Argument { get; set; }
    }

    /// <summary>
    /// 编辑器通用事件
    /// </summary>
    /// <param name="sender">UI控件 当作方法的Param1</param>
    /// <param name="eventName">事件ID 当作方法名</param>
    /// <param name="e">用于传递参数 当作方法的Params 数据</param>
    public delegate void LCommonEventHandler(object sender, string eventName, LEventArgs e);

    /// <summary>
    /// Selects whether pushed email content is plain text or HTML.
    /// </summary>
    public enum LEmailPushMode
    {
        Text,
        Html
    }
}
