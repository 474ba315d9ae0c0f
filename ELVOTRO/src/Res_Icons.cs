/*
 * Gives typed, read-only access to the toolbar button images stored in this assembly's Res_Icons
 * resources. Each property looks up its image by name through one shared ResourceManager. The
 * lookup uses the Culture override when one is set, and the current UI culture otherwise. Nothing
 * is cached per image; every property read makes a fresh GetObject call.
 */
namespace ELVOTRO {
    /// <summary>
    /// 工具按钮图标（Res_Icons.resx；图像为空白占位图）
    /// </summary>
    internal class Res_Icons {
        /// <summary>
        /// Created on first use of ResourceManager and reused after that.
        /// </summary>
        static global::System.Resources.ResourceManager resourceMan;
        /// <summary>
        /// Null until Culture is set. A null culture makes ResourceManager use the thread's current
        /// UI culture.
        /// </summary>
        static global::System.Globalization.CultureInfo resourceCulture;
        /// <summary>
        /// The ?? operator creates the manager only when the field is still null. The base name
        /// must match the resource's embedded name, or lookups find nothing.
        /// </summary>
        internal static global::System.Resources.ResourceManager ResourceManager => resourceMan ?? (resourceMan = new global::System.Resources.ResourceManager("ELVOTRO.Res_Icons", typeof(Res_Icons).Assembly));
        /// <summary>
        /// Setting this changes the culture used by every image lookup in this class.
        /// </summary>
        internal static global::System.Globalization.CultureInfo Culture { get => resourceCulture; set => resourceCulture = value; }
        /// <summary>
        /// The key string must match the resource name exactly. An unknown key makes GetObject
        /// return null, and the cast then passes that null on.
        /// </summary>
        internal static global::System.Drawing.Bitmap ic_refresh_black_24dp => (global::System.Drawing.Bitmap)ResourceManager.GetObject("ic_refresh_black_24dp", resourceCulture);
        internal static global::System.Drawing.Bitmap ic_create_black_24dp => (global::System.Drawing.Bitmap)ResourceManager.GetObject("ic_create_black_24dp", resourceCulture);
        internal static global::System.Drawing.Bitmap ic_delete_black_24dp => (global::System.Drawing.Bitmap)ResourceManager.GetObject("ic_delete_black_24dp", resourceCulture);
        internal static global::System.Drawing.Bitmap ic_clear_black_24dp => (global::System.Drawing.Bitmap)ResourceManager.GetObject("ic_clear_black_24dp", resourceCulture);
        internal static global::System.Drawing.Bitmap ic_file_download_black_24dp => (global::System.Drawing.Bitmap)ResourceManager.GetObject("ic_file_download_black_24dp", resourceCulture);
        internal static global::System.Drawing.Bitmap ic_last_page_black_24dp => (global::System.Drawing.Bitmap)ResourceManager.GetObject("ic_last_page_black_24dp", resourceCulture);
        internal static global::System.Drawing.Bitmap ic_open_in_new_black_24dp => (global::System.Drawing.Bitmap)ResourceManager.GetObject("ic_open_in_new_black_24dp", resourceCulture);
        internal static global::System.Drawing.Bitmap ic_save_black_24dp => (global::System.Drawing.Bitmap)ResourceManager.GetObject("ic_save_black_24dp", resourceCulture);
        internal static global::System.Drawing.Bitmap ic_insert_link_black_24dp => (global::System.Drawing.Bitmap)ResourceManager.GetObject("ic_insert_link_black_24dp", resourceCulture);
        /// <summary>
        /// Looked up the same way as the icons above, under the key "Transparent".
        /// </summary>
        internal static global::System.Drawing.Bitmap Transparent => (global::System.Drawing.Bitmap)ResourceManager.GetObject("Transparent", resourceCulture);
    }
}
