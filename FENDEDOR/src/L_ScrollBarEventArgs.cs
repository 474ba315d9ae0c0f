/*
 * Event data for a scroll-bar slider move: a ratio, the slider's move distance, an equivalent
 * distance and a direction flag.
 */
using System;

namespace FENDEDOR
{
    public class L_ScrollBarEventArgs : EventArgs
    {
        /// <summary>
        /// Values are stored as given, so this class enforces no range or sign rule on any of them.
        /// </summary>
        public L_ScrollBarEventArgs(float ratio, float sliderMoveDistance, float equivalentDistance, bool toDownRight)
        {
            Ratio = ratio;
            SliderMoveDistance = sliderMoveDistance;
            EquivalentDistance = equivalentDistance;
            ToDownRight = toDownRight;
        }
        //Ratio: 比例
        public float Ratio { get; set; }
        //SliderMoveDistance: 滑块移动距离
        public float SliderMoveDistance { get; set; }
        //EquivalentDistance: 等效距离
        public float EquivalentDistance { get; set; }
        //ToDownRight: 方向是否朝下右
        public bool ToDownRight { get; set; }
    }
}
