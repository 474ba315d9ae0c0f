/*
 * Holds the SQL query text that reads a notebook's version, kept in the Res_VELLATRA resources. A
 * lazily created, shared ResourceManager fetches it by name.
 */
namespace ELVOTRO {
    /// <summary>
    /// 笔记簿（及其分享副本）的版本查询（Res_VELLATRA.resx）。
    /// </summary>
    internal class Res_VELLATRA {
        static global::System.Resources.ResourceManager resourceMan;
        static global::System.Globalization.CultureInfo resourceCulture;
        internal static global::System.Resources.ResourceManager ResourceManager => resourceMan ?? (resourceMan = new global::System.Resources.ResourceManager("ELVOTRO.Res_VELLATRA", typeof(Res_VELLATRA).Assembly));
        internal static global::System.Globalization.CultureInfo Culture { get => resourceCulture; set => resourceCulture = value; }
        /// <summary>
        /// Fetched again on every read, using the Culture override when one is set. A missing key
        /// makes this null.
        /// </summary>
        internal static string s_Sql_Check_GetVersion => ResourceManager.GetString("s_Sql_Check_GetVersion", resourceCulture);
    }
}
