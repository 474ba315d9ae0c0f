/*
 * Bit flags that are combined with | to choose the direction and effect of a window's show or hide
 * animation.
 */
using System;

namespace FENDEDOR
{
    /// <summary>
    /// Win32 AnimateWindow 的动画标志（AW_*）
    /// </summary>
    [Flags]
    public enum AnimateWindowFlags
    {
        AW_HOR_POSITIVE = 0x00000001,
        AW_HOR_NEGATIVE = 0x00000002,
        AW_VER_POSITIVE = 0x00000004,
        AW_VER_NEGATIVE = 0x00000008,
        AW_CENTER = 0x00000010,
        /// <summary>
        /// AW_HIDE turns the animation into a hide instead of a show; AW_ACTIVATE activates the
        /// window as it appears.
        /// </summary>
        AW_HIDE = 0x00010000,
        AW_ACTIVATE = 0x00020000,
        AW_SLIDE = 0x00040000,
        AW_BLEND = 0x00080000,
    }
}
