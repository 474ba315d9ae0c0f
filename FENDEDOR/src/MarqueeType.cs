namespace FENDEDOR
{
    /// <summary>
    /// 滚动块的速度变化
    /// </summary>
    public enum MarqueeType
    {
        /// <summary>
        /// 慢进慢出
        /// </summary>
        SlowInSlowOut = 0,
    }
}
