namespace FENDEDOR
{
    /// <summary>
    /// 滑动条方向
    /// </summary>
    public enum Orientation
    {
        /// <summary>
        /// 水平，从左到右增大
        /// </summary>
        Horizontal_LR = 0,
    }
}
