namespace FENDEDOR
{
    /// <summary>
    /// 提示文本的对齐方式
    /// </summary>
    public enum TipStringAlignment
    {
        /// <summary>
        /// 靠左
        /// </summary>
        Left = 0,
    }
}
