/*
 * Event data wrapping one untyped Argument, which is read-only once the constructor sets it.
 */
using System;

namespace FENDEDOR
{
    public class L_DoEventArgs : EventArgs
    {
        public L_DoEventArgs(object argument)
        {
            Argument = argument;
        }

        public object Argument { get; }
    }
}
