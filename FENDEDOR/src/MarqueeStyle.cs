namespace FENDEDOR
{
    /// <summary>
    /// 滚动块的运动方式
    /// </summary>
    public enum MarqueeStyle
    {
        /// <summary>
        /// 一直朝一个方向转
        /// </summary>
        Across_Continuous = 0,
        /// <summary>
        /// 来回摆动
        /// </summary>
        Swing = 1,
    }
}
