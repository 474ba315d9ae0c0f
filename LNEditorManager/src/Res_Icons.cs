/*
 * Typed access to three toolbar bitmaps embedded as LNEditorManager.Res_Icons, through one
 * ResourceManager created on first use.
 */
namespace LNEditorManager {
    /// <summary>
    /// 工具按钮图标（笔记程序的 Res_Icons.resx，嵌入为 LNEditorManager.Res_Icons；图像为空白占位图）
    /// </summary>
    internal class Res_Icons {
        static global::System.Resources.ResourceManager resourceMan;
        /// <summary>
        /// Never assigned here, so it stays null and every lookup uses the current UI culture.
        /// </summary>
        static global::System.Globalization.CultureInfo resourceCulture;
        internal static global::System.Resources.ResourceManager ResourceManager => resourceMan ?? (resourceMan = new global::System.Resources.ResourceManager("LNEditorManager.Res_Icons", typeof(Res_Icons).Assembly));
        /// <summary>
        /// Each read fetches the object again, and the cast throws if the entry is not a Bitmap.
        /// </summary>
        internal static global::System.Drawing.Bitmap ic_refresh_black_24dp => (global::System.Drawing.Bitmap)ResourceManager.GetObject("ic_refresh_black_24dp", resourceCulture);
        internal static global::System.Drawing.Bitmap ic_delete_black_24dp => (global::System.Drawing.Bitmap)ResourceManager.GetObject("ic_delete_black_24dp", resourceCulture);
        internal static global::System.Drawing.Bitmap ic_file_download_black_24dp1 => (global::System.Drawing.Bitmap)ResourceManager.GetObject("ic_file_download_black_24dp1", resourceCulture);
    }
}
