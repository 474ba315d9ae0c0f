/*
 * Event data pairing a string sValue with an untyped oValue, both settable after construction.
 */
using System;

namespace FENDEDOR
{
    public class L_ValueEventArgs : EventArgs
    {
        public L_ValueEventArgs(string sValue, object oValue)
        {
            this.sValue = sValue;
            this.oValue = oValue;
        }

        public string sValue { get; set; }
        public object oValue { get; set; }
    }
}
