/*
 * Static helpers for UTF-8 Base64 text, tip-bar colours and database values. The Base64 methods
 * come in two pairs. EncodeBase64_2 and DecodeBase64_2 swap the '=' padding for '<', while
 * EncodeBase64 and DecodeBase64 keep standard output, so text must be decoded by the partner of
 * its encoder. Every Base64 method swallows exceptions and returns an empty string on failure.
 */
using System;
using System.Text;

namespace VellaRio.SQL
{
    /// <summary>
    /// Shared by the notes program, LNStartUp and LNEditorManager (they all import VellaRio.SQL).
    /// </summary>
    public static class L_Func
    {
        public static string EncodeBase64_2(string code)
        {
            string encode = "";
            try
            {
                byte[] bytes = System.Text.Encoding.UTF8.GetBytes(code);
                encode = Convert.ToBase64String(bytes);
                // For example, "ab" becomes bytes 0x61 0x62, then "YWI=", and is returned as
                // "YWI<".
                encode = encode.Replace("=", "<");
            }
            catch
            {
            }
            return encode;
        }

        public static string DecodeBase64_2(this string code)
        {
            string decode = "";
            // This must run before decoding, because '<' is not a valid Base64 character and
            // FromBase64String would throw.
            code = code.Replace("<", "=");
            try
            {
                byte[] bytes = Convert.FromBase64String(code);
                decode = System.Text.Encoding.UTF8.GetString(bytes);
            }
            catch
            {
            }
            return decode;
        }

        public static string EncodeBase64(string code)
        {
            string encode = "";
            try
            {
                byte[] bytes = System.Text.Encoding.UTF8.GetBytes(code);
                encode = Convert.ToBase64String(bytes);
            }
            catch
            {
            }
            return encode;
        }

        /// <summary>
        /// Text from EncodeBase64_2 that ends in '&lt;' fails to parse here and comes back as "".
        /// </summary>
        public static string DecodeBase64(string code)
        {
            string decode = "";
            try
            {
                byte[] bytes = Convert.FromBase64String(code);
                decode = System.Text.Encoding.UTF8.GetString(bytes);
            }
            catch
            {
            }
            return decode;
        }

        public static System.Drawing.Color pGetBarColor(LTipBarType tipsType)
        {
            // Any value outside the four named members, such as a cast integer, falls through to
            // black.
            if (tipsType == LTipBarType.Error) return System.Drawing.Color.Red;
            else if (tipsType == LTipBarType.Good) return System.Drawing.Color.Green;
            else if (tipsType == LTipBarType.Normal) return System.Drawing.Color.Blue;
            else if (tipsType == LTipBarType.Warning) return System.Drawing.Color.Orange;
            else return System.Drawing.Color.Black;
        }

        /// <summary>
        /// Turns a DBNull cell into "" and calls ToString on anything else.
        /// </summary>
        public static string DBToString(this object dr)
        {
            return dr == DBNull.Value ? "" : dr.ToString();
        }

    }

    /// <summary>
    /// Bar colour of a tip (see L_Func.pGetBarColor).
    /// </summary>
    public enum LTipBarType
    {
        Good,
        Error,
        Warning,
        Normal
    }
}
