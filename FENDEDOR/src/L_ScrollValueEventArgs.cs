/*
 * Event data for a slider's position, the scroll bar's total length and the slider's length, with
 * an optional ratio; four constructor overloads each set a different subset of these.
 */
using System;

namespace FENDEDOR
{
    public class L_ScrollValueEventArgs : EventArgs
    {
        /// <summary>
        /// Ratio and SliderLength stay 0 with this overload.
        /// </summary>
        public L_ScrollValueEventArgs(int sliderTopLeft, int sliderDistance)
        {
            SliderTopLeft = sliderTopLeft;
            SliderDistance = sliderDistance;
        }
        /// <summary>
        /// SliderLength stays 0 here.
        /// </summary>
        public L_ScrollValueEventArgs(float ratio, int sliderTopLeft, int sliderDistance)
        {
            Ratio = ratio;
            SliderTopLeft = sliderTopLeft;
            SliderDistance = sliderDistance;
        }
        /// <summary>
        /// Ratio stays 0 here.
        /// </summary>
        public L_ScrollValueEventArgs(int sliderTopLeft, int sliderDistance, int sliderLength)
        {
            SliderTopLeft = sliderTopLeft;
            SliderDistance = sliderDistance;
            SliderLength = sliderLength;
        }
        /// <summary>
        /// Chains to the three-argument ratio overload for the first three fields, then adds
        /// SliderLength, so all four values are set.
        /// </summary>
        public L_ScrollValueEventArgs(float ratio, int sliderTopLeft, int sliderDistance, int sliderLength) : this(ratio, sliderTopLeft, sliderDistance)
        {
            SliderLength = sliderLength;
        }

        public float Ratio { get; set; }
        //滑块位置
        public int SliderTopLeft { get; set; }
        //滚动条总长
        public int SliderDistance { get; set; }
        //滑块长
        public int SliderLength { get; set; }
    }
}
