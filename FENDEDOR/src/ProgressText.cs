namespace FENDEDOR
{
    /// <summary>
    /// 进度条文字类型
    /// </summary>
    public enum ProgressText
    {
        /// <summary>
        /// 不显示文字
        /// </summary>
        None = 0,
    }
}
