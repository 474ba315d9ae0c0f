/*
 * Event data with two float positions, a slider position and a show position, stored as given and
 * settable later.
 */
using System;

namespace FENDEDOR
{
    public class L_ScrollEventArgs : EventArgs
    {
        public L_ScrollEventArgs(float sliderPosition, float showPosition)
        {
            SliderPosition = sliderPosition;
            ShowPosition = showPosition;
        }
        public float SliderPosition { get; set; }
        public float ShowPosition { get; set; }
    }
}
