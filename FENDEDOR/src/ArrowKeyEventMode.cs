namespace FENDEDOR
{
    /// <summary>
    /// 滚动条上方向键的作用
    /// </summary>
    public enum ArrowKeyEventMode
    {
        /// <summary>
        /// 切换项：引发 L_ItemChanged
        /// </summary>
        Change = 0,
    }
}
