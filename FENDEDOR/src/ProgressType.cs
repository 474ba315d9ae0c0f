namespace FENDEDOR
{
    /// <summary>
    /// 进度条形状
    /// </summary>
    public enum ProgressType
    {
        /// <summary>
        /// 圆形（扇形填充）
        /// </summary>
        Pie = 0,
    }
}
