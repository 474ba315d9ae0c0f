namespace DrareTec
{
    /// <summary>
    /// 動畫種類。
    /// </summary>
    public enum AnimateType
    {
        /// <summary>
        /// 沒有動畫。
        /// </summary>
        None = 0,
        /// <summary>
        /// 範圍顯示動畫,由左往右。
        /// </summary>
        LeftToRight = 1,
        /// <summary>
        /// 範圍顯示動畫,由右往左。
        /// </summary>
        RightToLeft = 2,
        /// <summary>
        /// 範圍顯示動畫,由上往下。
        /// </summary>
        TopToBottom = 3,
        /// <summary>
        /// 範圍顯示動畫,由下往上。
        /// </summary>
        BottomToTop = 4,
        /// <summary>
        /// 範圍顯示動畫,由左上往右下。
        /// </summary>
        LeftTopToRightBottom = 5,
        /// <summary>
        /// 範圍顯示動畫,由左下往右上。
        /// </summary>
        LeftBottomToRightTop = 6,
        /// <summary>
        /// 範圍顯示動畫,由右下往左上。
        /// </summary>
        RightBottomToLeftTop = 7,
        /// <summary>
        /// 範圍顯示動畫,由右上往左下。
        /// </summary>
        RightTopToLeftBottom = 8,
        /// <summary>
        /// 範圍顯示動畫,由中心往外擴大。
        /// </summary>
        CenterAround = 9,
        /// <summary>
        /// 範圍顯示動畫,由中心左右展開。
        /// </summary>
        CenterLeftRight = 10,
        /// <summary>
        /// 範圍顯示動畫,由中心上下展開。
        /// </summary>
        CenterTopBottom = 11,
        /// <summary>
        /// 淡入淡出。
        /// </summary>
        Fade = 12,
        /// <summary>
        /// 其他版本的写法，同 TopToBottom（由上往下）。
        /// </summary>
        VerticalPositive = TopToBottom,
    }
}
