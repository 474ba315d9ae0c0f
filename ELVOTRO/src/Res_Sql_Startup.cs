/*
 * Supplies SQL text and a startup image for the configuration database. The password and the three
 * insert statements are forwarded from LNStartUp.Res_Leslie, so both assemblies share a single
 * copy of them. The delete statements and the image are looked up by name in this assembly's
 * Res_Sql_Startup resources. Those lookups go through a ResourceManager that is created on first
 * use, with the Culture override when one is set.
 */
namespace ELVOTRO {
    using System;
    
    
    /// <summary>
    ///   配置数据库（LNConfig.dll）的强类型资源类。与 LNStartUp.Res_Leslie 读写同一个库：
    ///   密码和与之相同的语句取自 Res_Leslie（只存一份），其余语句和启动图在 Res_Sql_Startup.resx。
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Res_Sql_Startup {
        
        /// <summary>
        /// Stays null until the first read of ResourceManager.
        /// </summary>
        private static global::System.Resources.ResourceManager resourceMan;
        
        /// <summary>
        /// Null means the current UI culture is used. Once set, it applies to every lookup made
        /// through this class.
        /// </summary>
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        /// <summary>
        /// Every member is static, so no instance is ever needed to reach them.
        /// </summary>
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Res_Sql_Startup() {
        }
        
        /// <summary>
        ///   返回此类使用的缓存的 ResourceManager 实例。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                // Creates the manager only the first time; later reads return the same instance.
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("ELVOTRO.Res_Sql_Startup", typeof(Res_Sql_Startup).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   重写当前线程的 CurrentUICulture 属性，对
        ///   使用此强类型资源类的所有资源查找执行重写。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                // The culture override; it is null unless set, and is passed to every GetString
                // and GetObject call.
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        /// <summary>
        ///   配置数据库的密码（编码后，同 Res_Leslie.s_sql_p）。
        /// </summary>
        internal static string s_sql_p {
            get {
                // Not read from this class's resources at all: the value comes straight from
                // Res_Leslie. Changing it there changes it here too.
                return global::LNStartUp.Res_Leslie.s_sql_p;
            }
        }
        
        /// <summary>
        ///   插入字体模板（同 Res_Leslie.s_sql_i_fonttemplate）。
        /// </summary>
        internal static string s_sql_i_fonttemplate {
            get {
                // Forwarded to Res_Leslie, so inserts made through either class use the same
                // statement text.
                return global::LNStartUp.Res_Leslie.s_sql_i_fonttemplate;
            }
        }
        
        /// <summary>
        ///   插入字体颜色（同 Res_Leslie.s_sql_i_fontcolorlist）。
        /// </summary>
        internal static string s_sql_i_fontcolorlist {
            get {
                // Forwarded to Res_Leslie in the same way as the font template insert.
                return global::LNStartUp.Res_Leslie.s_sql_i_fontcolorlist;
            }
        }
        
        /// <summary>
        ///   插入高亮颜色（同 Res_Leslie.s_sql_i_fontbackcolor）。
        /// </summary>
        internal static string s_sql_i_fontbackcolor {
            get {
                // Forwarded to Res_Leslie; Culture has no effect on these forwarded members.
                return global::LNStartUp.Res_Leslie.s_sql_i_fontbackcolor;
            }
        }
        
        /// <summary>
        ///   查找类似 DELETE FROM FONTTEMPLATE 的本地化字符串。
        /// </summary>
        internal static string s_sql_del_all_fonttemplate {
            get {
                // Looked up in this class's own resources. A missing key makes GetString return
                // null.
                return ResourceManager.GetString("s_sql_del_all_fonttemplate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 DELETE FROM FONTCOLORLIST 的本地化字符串。
        /// </summary>
        internal static string s_sql_del_all_fontcolor {
            get {
                // Read by name from this class's resources with the current culture override.
                return ResourceManager.GetString("s_sql_del_all_fontcolor", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 DELETE FROM FONTBACKCOLORLIST 的本地化字符串。
        /// </summary>
        internal static string s_sql_del_all_fontbackcolor {
            get {
                // Read by name from this class's resources with the current culture override.
                return ResourceManager.GetString("s_sql_del_all_fontbackcolor", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找 System.Drawing.Bitmap 类型的本地化资源（启动图，空白占位图）。
        /// </summary>
        internal static System.Drawing.Bitmap startup_2020_10_01_x60 {
            get {
                // GetObject returns the stored object, or null if the key is missing. The cast
                // below then throws only if a non-bitmap object is stored under this key.
                object obj = ResourceManager.GetObject("startup_2020_10_01_x60", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
    }
}
