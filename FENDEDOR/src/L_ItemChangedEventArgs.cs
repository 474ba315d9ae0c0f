/*
 * Event data holding one flag, IsToDownRight, which the constructor sets and callers may later
 * overwrite.
 */
using System;

namespace FENDEDOR
{
    public class L_ItemChangedEventArgs : EventArgs
    {
        public L_ItemChangedEventArgs(bool isToDownRight)
        {
            IsToDownRight = isToDownRight;
        }
        public bool IsToDownRight { get; set; }
    }
}
