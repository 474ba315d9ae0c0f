namespace FENDEDOR
{
    /// <summary>
    /// 提示标题的位置
    /// </summary>
    public enum TitleAnchor
    {
        /// <summary>
        /// 靠左
        /// </summary>
        Left = 0,
    }
}
