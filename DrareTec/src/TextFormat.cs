namespace DrareTec
{
    /// <summary>
    /// 呈現格式。
    /// </summary>
    public enum TextFormat
    {
        /// <summary>
        /// 往最左方或最上方呈現。
        /// </summary>
        LeftOrTop = 0,
        /// <summary>
        /// 置放在中間位置。
        /// </summary>
        CenterOrMiddle = 1,
        /// <summary>
        /// 往最右方或最下方呈現。
        /// </summary>
        RightOrBottom = 2,
        /// <summary>
        /// 不指定，同 LeftOrTop。
        /// </summary>
        None = LeftOrTop,
    }
    /// <summary>
    /// 水平放置格式。
    /// </summary>
    public enum TextFormat_Horizontal
    {
        /// <summary>
        /// 往最左方呈現。
        /// </summary>
        Left = 0,
        /// <summary>
        /// 置於中間。
        /// </summary>
        Center = 1,
        /// <summary>
        /// 往最右方呈現。
        /// </summary>
        Right = 2,
    }
    /// <summary>
    /// 垂直放置格式。
    /// </summary>
    public enum TextFormat_Vertical
    {
        /// <summary>
        /// 往最上方方呈現。
        /// </summary>
        Top = 0,
        /// <summary>
        /// 置於中間。
        /// </summary>
        Middle = 1,
        /// <summary>
        /// 往最下方呈現。
        /// </summary>
        Bottom = 2,
    }
}
