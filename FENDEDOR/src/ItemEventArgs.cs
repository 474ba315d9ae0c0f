/*
 * Event data holding one readonly integer, iNum, set at construction.
 */
using System;

namespace FENDEDOR
{
    public class ItemEventArgs : EventArgs
    {
        public readonly int iNum;
        public ItemEventArgs(int iNum)
        {
            this.iNum = iNum;
        }
    }
}
