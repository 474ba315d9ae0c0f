/*
 * Guesses a text file's encoding from its first two bytes, its byte order mark, and returns it as
 * an Encoding object or as a display name. Both methods run the same checks in the same order, so
 * for any file they agree: UTF-8, big-endian UTF-16, little-endian UTF-16, or the system default,
 * named ANSI, when no mark matches.
 */
using System.IO;

namespace VellaRio.FILE
{
    public class VELLATRA_TXT
    {
        /// <summary>
        /// 获取txt编码type---返回编码类型
        /// </summary>
        /// <param name="sPath">文件路径</param>
        public static System.Text.Encoding GetTxtEncodeTypeE(string sPath)
        {
            FileStream fr = new FileStream(sPath, FileMode.Open, FileAccess.Read);
            BinaryReader r = new BinaryReader(fr);
            // Only two bytes are read, so UTF-8 is matched on EF BB without its third byte; files
            // shorter than two bytes fall through to the default.
            byte[] ss = r.ReadBytes(2);
            r.Close();
            fr.Close();
            // Each mark starts with a byte of at least 0xEF, so a smaller first byte skips the
            // checks.
            if (ss.Length >= 2 && ss[0] >= 0xEF)
            {
                if (ss[0] == 0xEF && ss[1] == 0xBB)
                {
                    return System.Text.Encoding.UTF8;
                }
                else if (ss[0] == 0xFE && ss[1] == 0xFF)
                {
                    return System.Text.Encoding.BigEndianUnicode;
                }
                else if (ss[0] == 0xFF && ss[1] == 0xFE)
                {
                    return System.Text.Encoding.Unicode;
                }
                else
                {
                    return System.Text.Encoding.Default;
                }
            }
            else
            {
                return System.Text.Encoding.Default;
            }
        }

        /// <summary>
        /// 获取txt编码type---返回编码string
        /// </summary>
        /// <param name="sPath">文件路径</param>
        public static string GetTxtEncodeTypeS(string sPath)
        {
            FileStream fr = new FileStream(sPath, FileMode.Open, FileAccess.Read);
            BinaryReader r = new BinaryReader(fr);
            byte[] ss = r.ReadBytes(2);
            r.Close();
            fr.Close();
            // These names match the encodings GetTxtEncodeTypeE picks for the same bytes.
            if (ss.Length >= 2 && ss[0] >= 0xEF)
            {
                if (ss[0] == 0xEF && ss[1] == 0xBB)
                {
                    return "UTF-8";
                }
                else if (ss[0] == 0xFE && ss[1] == 0xFF)
                {
                    return "Unicode big endian";
                }
                else if (ss[0] == 0xFF && ss[1] == 0xFE)
                {
                    return "Unicode";
                }
                else
                {
                    return "ANSI";
                }
            }
            else
            {
                return "ANSI";
            }
        }
    }
}
