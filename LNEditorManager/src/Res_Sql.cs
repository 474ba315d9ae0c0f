/*
 * SQL statement texts stored as string resources in LNEditorManager.Res_Sql and read by name
 * through one ResourceManager created on first use. Each property does a fresh lookup, so nothing
 * is cached here beyond the manager. A name missing from an existing resource set gives null
 * rather than an exception.
 */
namespace LNEditorManager {
    /// <summary>
    /// 编辑器库 LNEditor.dll 的 SQL 语句（笔记程序的 Res_Sql.resx，嵌入为 LNEditorManager.Res_Sql；建库由笔记程序完成）
    /// </summary>
    internal class Res_Sql {
        static global::System.Resources.ResourceManager resourceMan;
        /// <summary>
        /// Left null, so every GetString call resolves against the current UI culture and falls
        /// back to the neutral resources.
        /// </summary>
        static global::System.Globalization.CultureInfo resourceCulture;
        internal static global::System.Resources.ResourceManager ResourceManager => resourceMan ?? (resourceMan = new global::System.Resources.ResourceManager("LNEditorManager.Res_Sql", typeof(Res_Sql).Assembly));
        internal static string s_sql_editor_p => ResourceManager.GetString("s_sql_editor_p", resourceCulture);
        internal static string s_sql_editor_select_main => ResourceManager.GetString("s_sql_editor_select_main", resourceCulture);
        internal static string s_sql_editor_insert_main => ResourceManager.GetString("s_sql_editor_insert_main", resourceCulture);
        internal static string s_sql_editor_insert_author => ResourceManager.GetString("s_sql_editor_insert_author", resourceCulture);
        internal static string s_sql_editor_insert_msg => ResourceManager.GetString("s_sql_editor_insert_msg", resourceCulture);
        internal static string s_sql_editor_select_author_mainguid => ResourceManager.GetString("s_sql_editor_select_author_mainguid", resourceCulture);
        internal static string s_sql_editor_select_msg_mainguid => ResourceManager.GetString("s_sql_editor_select_msg_mainguid", resourceCulture);
        internal static string s_sql_editor_update_main_update => ResourceManager.GetString("s_sql_editor_update_main_update", resourceCulture);
        /// <summary>
        /// Deletion uses four entries: one for main by guid, and one each for author, msg and
        /// extend by mainguid.
        /// </summary>
        internal static string s_sql_editor_delete_main_guid => ResourceManager.GetString("s_sql_editor_delete_main_guid", resourceCulture);
        internal static string s_sql_editor_delete_author_mainguid => ResourceManager.GetString("s_sql_editor_delete_author_mainguid", resourceCulture);
        internal static string s_sql_editor_delete_msg_mainguid => ResourceManager.GetString("s_sql_editor_delete_msg_mainguid", resourceCulture);
        internal static string s_sql_editor_delete_extend_mainguid => ResourceManager.GetString("s_sql_editor_delete_extend_mainguid", resourceCulture);
    }
}
