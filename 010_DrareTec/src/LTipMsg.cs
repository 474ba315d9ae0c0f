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
    }
}
