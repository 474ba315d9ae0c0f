namespace DrareTec
{
    /// <summary>
    /// 提示框的外觀。
    /// </summary>
    public enum LTipLook
    {
        /// <summary>
        /// 提示框有四邊，沒有填滿。
        /// </summary>
        Bar = 0,
        /// <summary>
        /// 提示框沒有邊、全部填滿。
        /// </summary>
        Fill = 1,
        // 其他版本的写法：Color 为填满，其余为有颜色条的默认外观
        Style1 = Bar,
        Common = Bar,
        Simple = Bar,
        Sharp = Bar,
        StopWatch = Bar,
        Color = Fill,
    }
}
