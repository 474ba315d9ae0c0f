/*
 * Typed access to the embedded resources named JalraZo.Res_L. The ResourceManager is built on
 * first use and kept, and each property looks its entry up by name on every read.
 */
using System.Drawing;
using System.Resources;

namespace JalraZo
{
    /// <summary>
    /// 程序资源（Res_L.resx；图标为空白占位图）
    /// </summary>
    internal class Res_L
    {
        static ResourceManager resourceMan;
        internal static ResourceManager ResourceManager => resourceMan ?? (resourceMan = new ResourceManager("JalraZo.Res_L", typeof(Res_L).Assembly));
        internal static Bitmap LOGO2 => (Bitmap)ResourceManager.GetObject("LOGO2");
        internal static Icon LOGO2__1_ => (Icon)ResourceManager.GetObject("LOGO2 (1)");
        /// <summary>
        /// 推荐页面地址
        /// </summary>
        internal static string s_Url_Recommend => ResourceManager.GetString("s_Url_Recommend");
    }
}
