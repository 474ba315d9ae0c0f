/*
 * Gives typed access to the bitmaps in the embedded Res_Icons resource. One ResourceManager is
 * created on first use and then cached, and each property looks up its image by key on every read.
 */
using System.Drawing;
using System.Resources;

namespace FENDEDOR
{
    /// <summary>
    /// 控件用到的图标（Res_Icons.resx；图像为空白占位图）
    /// </summary>
    internal class Res_Icons
    {
        static ResourceManager resourceMan;
        /// <summary>
        /// The base name must equal the manifest name of the embedded resource, or every lookup
        /// fails with MissingManifestResourceException.
        /// </summary>
        internal static ResourceManager ResourceManager => resourceMan ?? (resourceMan = new ResourceManager("FENDEDOR.Res_Icons", typeof(Res_Icons).Assembly));
        /// <summary>
        /// A key that is not in the resource yields null, not an exception.
        /// </summary>
        internal static Bitmap ic_clear_black_24dp => (Bitmap)ResourceManager.GetObject("ic_clear_black_24dp");
        internal static Bitmap ic_mode_edit_black_24dp => (Bitmap)ResourceManager.GetObject("ic_mode_edit_black_24dp");
        internal static Bitmap ic_clear_black_48dp => (Bitmap)ResourceManager.GetObject("ic_clear_black_48dp");
        internal static Bitmap ic_mode_edit_black_48dp => (Bitmap)ResourceManager.GetObject("ic_mode_edit_black_48dp");
        internal static Bitmap brackets_fill => (Bitmap)ResourceManager.GetObject("brackets_fill");
        internal static Bitmap ic_last_page_black_24dp => (Bitmap)ResourceManager.GetObject("ic_last_page_black_24dp");
        internal static Bitmap ic_first_page_black_24dp => (Bitmap)ResourceManager.GetObject("ic_first_page_black_24dp");
    }
}
