/*
 * Serializable record for one list-box entry: text, colour and tooltip strings plus a TopMost
 * flag, all held as plain settable properties.
 */
using System;

namespace FENDEDOR
{
    [Serializable]
    public class L_ListBoxItem
    {
        /// <summary>
        /// Leaves every property at its default: null strings and TopMost false.
        /// </summary>
        public L_ListBoxItem()
        {
        }

        /// <summary>
        /// Color_Left2 has no parameter here, so it stays null, and TopMost is false when omitted.
        /// </summary>
        public L_ListBoxItem(string guid, string title, string sub, string color_Left1, string color_Title, string tip, bool topMost = false)
        {
            Guid = guid;
            Title = title;
            Sub = sub;
            Color_Left1 = color_Left1;
            Color_Title = color_Title;
            Tip = tip;
            TopMost = topMost;
        }

        public string Title { get; set; }
        public string Sub { get; set; }
        public string Color_Left1 { get; set; }
        public string Color_Left2 { get; set; }
        public string Color_Title { get; set; }
        public string Guid { get; set; }
        public string Tip { get; set; }
        public bool TopMost { get; set; }
    }
}
