/*
 * Gives typed access to the program's icon and logo image in the Res_LOGO resources. A shared,
 * lazily created ResourceManager serves both properties, using the optional Culture override.
 */
namespace ELVOTRO {
    /// <summary>
    /// 程序图标与标志（Res_LOGO.resx；LNEditorManager 同用此 resx；图像为空白占位图）
    /// </summary>
    internal class Res_LOGO {
        static global::System.Resources.ResourceManager resourceMan;
        static global::System.Globalization.CultureInfo resourceCulture;
        /// <summary>
        /// Created on first access and cached in resourceMan.
        /// </summary>
        internal static global::System.Resources.ResourceManager ResourceManager => resourceMan ?? (resourceMan = new global::System.Resources.ResourceManager("ELVOTRO.Res_LOGO", typeof(Res_LOGO).Assembly));
        internal static global::System.Globalization.CultureInfo Culture { get => resourceCulture; set => resourceCulture = value; }
        /// <summary>
        /// This entry is cast to Icon, not Bitmap, so it can serve as a window or taskbar icon. A
        /// resource of any other type would make the cast throw.
        /// </summary>
        internal static global::System.Drawing.Icon LOGO => (global::System.Drawing.Icon)ResourceManager.GetObject("LOGO", resourceCulture);
        internal static global::System.Drawing.Bitmap logo_png => (global::System.Drawing.Bitmap)ResourceManager.GetObject("logo_png", resourceCulture);
    }
}
