using System;
using System.Collections.Generic;
using System.Drawing;

namespace LNInterface
{
    /// <summary>
    /// 具体介绍编辑器
    /// </summary>
    public interface IMsg
    {
        /// <summary>
        /// 编辑器名称
        /// </summary>
        string Name
        {
            get;
        }

        /// <summary>
        /// 编辑器内容格式
        /// ".txt"
        /// ".md"
        /// </summary>
        string Suffix
        {
            // Content file extension including the leading dot.
            get;
        }

        /// <summary>
        /// 编辑器版本
        /// 如:2.0(我的第二代编辑器)
        /// </summary>
        string Version
        {
            get;
        }

        /// <summary>
        /// 兼容的LN最低版本
        /// >1.0.0.0
        /// >1.1.6.0
        /// (LN主程序版本使用的是X.Y.Z.W)
        /// </summary>
        string Version_LN_Lowest
        {
            // Minimum host version in X.Y.Z.W form, stated with a leading ">" sign.
            get;
        }

        /// <summary>
        /// 是否为官方插件
        /// </summary>
        bool IsOffical
        {
            get;
        }

        /// <summary>
        /// 官方代号
        /// 如:txt/md
        /// </summary>
        string OfficalCode
        {
            // Short code for official plugins, such as txt or md; only meaningful when IsOffical
            // is true.
            get;
        }

        string Description
        {
            get;
        }

        /// <summary>
        /// 其它参数
        /// </summary>
        Dictionary<string,string> OtherMsg
        {
            get;
        }

        /// <summary>
        /// 标签的Logo
        /// </summary>
        Image Logo { get; }
    }
}
