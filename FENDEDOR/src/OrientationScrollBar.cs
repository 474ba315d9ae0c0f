namespace FENDEDOR
{
    /// <summary>
    /// 滚动条方向
    /// </summary>
    public enum OrientationScrollBar
    {
        /// <summary>
        /// 竖直
        /// </summary>
        Vertical = 0,
    }
}
