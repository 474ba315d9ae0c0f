/*
 * Gives typed access to the button images in the Res_VELLATRA resource. The ResourceManager is
 * built on first use and cached, and each property fetches its bitmap by key on every read and
 * casts it to Bitmap.
 */
using System.Drawing;
using System.Resources;

namespace FENDEDOR
{
    /// <summary>
    /// 列表控件按钮用到的图像（Res_VELLATRA.resx；图像为空白占位图）
    /// </summary>
    internal class Res_VELLATRA
    {
        static ResourceManager resourceMan;
        /// <summary>
        /// The base name has to equal the embedded resource's manifest name, otherwise lookups
        /// throw MissingManifestResourceException.
        /// </summary>
        internal static ResourceManager ResourceManager => resourceMan ?? (resourceMan = new ResourceManager("FENDEDOR.Res_VELLATRA", typeof(Res_VELLATRA).Assembly));
        /// <summary>
        /// The key string, not the property name, must match the resx entry; a key that is not
        /// found gives null.
        /// </summary>
        internal static Bitmap 箭头_线_左 => (Bitmap)ResourceManager.GetObject("箭头_线_左");
        internal static Bitmap 左_2 => (Bitmap)ResourceManager.GetObject("左_2");
        internal static Bitmap 右_2 => (Bitmap)ResourceManager.GetObject("右_2");
        internal static Bitmap 箭头_线_右 => (Bitmap)ResourceManager.GetObject("箭头_线_右");
        internal static Bitmap 设置 => (Bitmap)ResourceManager.GetObject("设置");
        internal static Bitmap 刷新 => (Bitmap)ResourceManager.GetObject("刷新");
        internal static Bitmap 箭头_上 => (Bitmap)ResourceManager.GetObject("箭头_上");
        internal static Bitmap 箭头_下 => (Bitmap)ResourceManager.GetObject("箭头_下");
        internal static Bitmap 减号 => (Bitmap)ResourceManager.GetObject("减号");
        internal static Bitmap 加号 => (Bitmap)ResourceManager.GetObject("加号");
        internal static Bitmap 重命名 => (Bitmap)ResourceManager.GetObject("重命名");
        internal static Bitmap 对号 => (Bitmap)ResourceManager.GetObject("对号");
    }
}
