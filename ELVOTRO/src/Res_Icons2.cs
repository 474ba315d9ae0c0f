/*
 * Gives typed access to a second set of toolbar images in this assembly's Res_Icons2 resources. A
 * lazily created, shared ResourceManager serves all the properties. Each property reads its bitmap
 * by name with the optional Culture override, doing a new lookup on every access.
 */
namespace ELVOTRO {
    /// <summary>
    /// 工具按钮图标（Res_Icons2.resx；LNEditorManager 同用此 resx；图像为空白占位图）
    /// </summary>
    internal class Res_Icons2 {
        /// <summary>
        /// Filled on the first read of ResourceManager and kept for the rest of the run.
        /// </summary>
        static global::System.Resources.ResourceManager resourceMan;
        /// <summary>
        /// When this is null, lookups use the current UI culture.
        /// </summary>
        static global::System.Globalization.CultureInfo resourceCulture;
        /// <summary>
        /// Builds the manager for "ELVOTRO.Res_Icons2" in this assembly only once, when the field
        /// is still null.
        /// </summary>
        internal static global::System.Resources.ResourceManager ResourceManager => resourceMan ?? (resourceMan = new global::System.Resources.ResourceManager("ELVOTRO.Res_Icons2", typeof(Res_Icons2).Assembly));
        /// <summary>
        /// Affects every lookup made by the properties below.
        /// </summary>
        internal static global::System.Globalization.CultureInfo Culture { get => resourceCulture; set => resourceCulture = value; }
        /// <summary>
        /// A key with no matching resource yields null rather than an exception.
        /// </summary>
        internal static global::System.Drawing.Bitmap pushpin_line => (global::System.Drawing.Bitmap)ResourceManager.GetObject("pushpin_line", resourceCulture);
        internal static global::System.Drawing.Bitmap pushpin_2_fill => (global::System.Drawing.Bitmap)ResourceManager.GetObject("pushpin_2_fill", resourceCulture);
        internal static global::System.Drawing.Bitmap pushpin_fill => (global::System.Drawing.Bitmap)ResourceManager.GetObject("pushpin_fill", resourceCulture);
        internal static global::System.Drawing.Bitmap contrast_line => (global::System.Drawing.Bitmap)ResourceManager.GetObject("contrast_line", resourceCulture);
        internal static global::System.Drawing.Bitmap code_view => (global::System.Drawing.Bitmap)ResourceManager.GetObject("code_view", resourceCulture);
        internal static global::System.Drawing.Bitmap book_read_line => (global::System.Drawing.Bitmap)ResourceManager.GetObject("book_read_line", resourceCulture);
        internal static global::System.Drawing.Bitmap arrow_up_circle_fill => (global::System.Drawing.Bitmap)ResourceManager.GetObject("arrow_up_circle_fill", resourceCulture);
        internal static global::System.Drawing.Bitmap arrow_down_circle_fill => (global::System.Drawing.Bitmap)ResourceManager.GetObject("arrow_down_circle_fill", resourceCulture);
        internal static global::System.Drawing.Bitmap add_circle_line => (global::System.Drawing.Bitmap)ResourceManager.GetObject("add_circle_line", resourceCulture);
    }
}
