namespace DrareTec
{
    /// <summary>
    /// 提示的訊息種類。
    /// </summary>
    public enum LTipMsg
    {
        /// <summary>
        /// 正確的，綠色的。
        /// </summary>
        Good = 0,
        /// <summary>
        /// 錯誤的，紅色的。
        /// </summary>
        Error = 1,
        /// <summary>
        /// 警示的，黃色的。
        /// </summary>
        Warning = 2,
        /// <summary>
        /// 一般的，白色的。
        /// </summary>
        Normal = 3,
        /// <summary>
        /// 無提示的。
        /// </summary>
        None = 4,
        // 其他版本的写法，含义同上面的值
        ERROR = Error,
        Warn = Warning,
        Warm = Warning,
        Msg_Exclamation = Warning,
        Alert = Warning,
        Success = Good,
        Successful = Good,
        Correct = Good,
        Sure = Good,
        Msg = Normal,
        Info = Normal,
        Information = Normal,
        /// <summary>
        /// #459 蓝色，同 Normal。
        /// </summary>
        Color_459 = Normal,
    }
}
