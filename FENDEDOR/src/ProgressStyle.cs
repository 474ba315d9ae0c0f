/*
 * Maps many legacy spellings onto three styles. Because an alias shares its value, comparing with
 * any alias matches all of its synonyms, and ToString on such a value may return any of those
 * names.
 */
namespace FENDEDOR
{
    /// <summary>
    /// 进度条进度样式（连续或滚动）。各版本的写法并存，同义的名字取同一个值。
    /// </summary>
    public enum ProgressStyle
    {
        /// <summary>
        /// 连续：显示进度值；还没有报告进度（值为0）时显示滚动块。
        /// </summary>
        Continuous = 0,
        Normal = Continuous,
        simple = Continuous,
        ProgressBar = Continuous,
        CircleProgress = Continuous,
        MarqueeProgressBar = Continuous,
        WithoutCancel = Continuous,
        /// <summary>
        /// 滚动：进度未知，只显示循环滚动的块。
        /// </summary>
        Marquee = 1,
        MarqueeLoop = Marquee,
        Scrolling = Marquee,
        Loop = Marquee,
        Indeterminant = Marquee,
        Unknow = Marquee,
        /// <summary>
        /// 无：只画外圈，不显示进度。
        /// </summary>
        No = 2,
    }
}
