namespace DrareTec
{
    /// <summary>
    /// 字串對齊方式。
    /// </summary>
    public enum StringAlign
    {
        /// <summary>
        /// 靠左對齊。
        /// </summary>
        Left = 0,
        /// <summary>
        /// 置中對齊。
        /// </summary>
        Center = 1,
        /// <summary>
        /// 靠右對齊。
        /// </summary>
        Right = 2,
    }
}
