using System.Collections.Generic;

namespace LNInterface
{
    /// <summary>
    /// 证明编辑器与作者的关系
    /// </summary>
    public interface IAuthor
    {
        /// <summary>
        /// 编辑器作者姓名
        /// </summary>
        string AuthorName
        {
            get;
        }

        /// <summary>
        /// 编辑器作者email
        /// </summary>
        string Email
        {
            // Identifies the editor author together with AuthorName when the host shows plugin
            // ownership.
            get;
        }
        /// <summary>
        /// 其它参数(QQ、微信、github等都可以放进去)
        /// </summary>
        Dictionary<string, string> OtherAuthorMsg
        {
            // Free-form contact entries keyed by channel name; the contract sets no required keys.
            get;
        }
    }
}
