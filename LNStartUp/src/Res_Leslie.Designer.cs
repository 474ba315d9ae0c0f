namespace LNStartUp {
    using System;
    
    
    /// <summary>
    ///   一个强类型的资源类，用于查找本地化的字符串等。
    /// </summary>
    // 此类是由 StronglyTypedResourceBuilder
    // 类通过类似于 ResGen 或 Visual Studio 的工具自动生成的。
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public class Res_Leslie {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Res_Leslie() {
        }
        
        /// <summary>
        ///   返回此类使用的缓存的 ResourceManager 实例。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("LNStartUp.Res_Leslie", typeof(Res_Leslie).Assembly);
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
        public static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        /// <summary>
        ///   查找类似 （编码后的数据库密码） 的本地化字符串。
        /// </summary>
        public static string s_sql_p {
            get {
                return ResourceManager.GetString("s_sql_p", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 CREATE TABLE USER (GUID TEXT PRIMARY KEY [字符串的其余部分被截断] 的本地化字符串。
        /// </summary>
        public static string s_sql_create_01 {
            get {
                return ResourceManager.GetString("s_sql_create_01", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 CREATE TABLE STYLE (LKEY TEXT PRIMARY KE [字符串的其余部分被截断] 的本地化字符串。
        /// </summary>
        public static string s_sql_create_02 {
            get {
                return ResourceManager.GetString("s_sql_create_02", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 CREATE TABLE TEMPLATE (GUID TEXT PRIMARY [字符串的其余部分被截断] 的本地化字符串。
        /// </summary>
        public static string s_sql_create_03 {
            get {
                return ResourceManager.GetString("s_sql_create_03", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 CREATE TABLE FONTTEMPLATE (GUID TEXT PRI [字符串的其余部分被截断] 的本地化字符串。
        /// </summary>
        public static string s_sql_create_04 {
            get {
                return ResourceManager.GetString("s_sql_create_04", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 CREATE TABLE FONTCOLORLIST (GUID TEXT PR [字符串的其余部分被截断] 的本地化字符串。
        /// </summary>
        public static string s_sql_create_05 {
            get {
                return ResourceManager.GetString("s_sql_create_05", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 CREATE TABLE FONTBACKCOLORLIST (GUID TEX [字符串的其余部分被截断] 的本地化字符串。
        /// </summary>
        public static string s_sql_create_06 {
            get {
                return ResourceManager.GetString("s_sql_create_06", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 CREATE TABLE LVERSION (VERSION TEXT) 的本地化字符串。
        /// </summary>
        public static string s_sql_create_07 {
            get {
                return ResourceManager.GetString("s_sql_create_07", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 CREATE TABLE IF NOT EXISTS LINK (GUID TE [字符串的其余部分被截断] 的本地化字符串。
        /// </summary>
        public static string s_sql_create_link {
            get {
                return ResourceManager.GetString("s_sql_create_link", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 INSERT INTO STYLE (LKEY, LVALUE) VALUES  [字符串的其余部分被截断] 的本地化字符串。
        /// </summary>
        public static string s_sql_insert_01 {
            get {
                return ResourceManager.GetString("s_sql_insert_01", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 INSERT INTO STYLE (LKEY, LVALUE) VALUES  [字符串的其余部分被截断] 的本地化字符串。
        /// </summary>
        public static string s_sql_insert_02 {
            get {
                return ResourceManager.GetString("s_sql_insert_02", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 INSERT INTO STYLE (LKEY, LVALUE) VALUES  [字符串的其余部分被截断] 的本地化字符串。
        /// </summary>
        public static string s_sql_insert_03 {
            get {
                return ResourceManager.GetString("s_sql_insert_03", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 INSERT INTO STYLE (LKEY, LVALUE) VALUES  [字符串的其余部分被截断] 的本地化字符串。
        /// </summary>
        public static string s_sql_insert_04 {
            get {
                return ResourceManager.GetString("s_sql_insert_04", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 INSERT INTO TEMPLATE (GUID, LID, NAME, B [字符串的其余部分被截断] 的本地化字符串。
        /// </summary>
        public static string s_sql_insert_05 {
            get {
                return ResourceManager.GetString("s_sql_insert_05", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 INSERT INTO TEMPLATE (GUID, LID, NAME, B [字符串的其余部分被截断] 的本地化字符串。
        /// </summary>
        public static string s_sql_insert_06 {
            get {
                return ResourceManager.GetString("s_sql_insert_06", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 INSERT INTO TEMPLATE (GUID, LID, NAME, B [字符串的其余部分被截断] 的本地化字符串。
        /// </summary>
        public static string s_sql_insert_07 {
            get {
                return ResourceManager.GetString("s_sql_insert_07", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 INSERT INTO TEMPLATE (GUID, LID, NAME, B [字符串的其余部分被截断] 的本地化字符串。
        /// </summary>
        public static string s_sql_insert_08 {
            get {
                return ResourceManager.GetString("s_sql_insert_08", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 INSERT INTO TEMPLATE (GUID, LID, NAME, B [字符串的其余部分被截断] 的本地化字符串。
        /// </summary>
        public static string s_sql_insert_09 {
            get {
                return ResourceManager.GetString("s_sql_insert_09", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 INSERT INTO TEMPLATE (GUID, LID, NAME, B [字符串的其余部分被截断] 的本地化字符串。
        /// </summary>
        public static string s_sql_insert_10 {
            get {
                return ResourceManager.GetString("s_sql_insert_10", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 INSERT INTO TEMPLATE (GUID, LID, NAME, B [字符串的其余部分被截断] 的本地化字符串。
        /// </summary>
        public static string s_sql_insert_11 {
            get {
                return ResourceManager.GetString("s_sql_insert_11", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 INSERT INTO TEMPLATE (GUID, LID, NAME, B [字符串的其余部分被截断] 的本地化字符串。
        /// </summary>
        public static string s_sql_insert_12 {
            get {
                return ResourceManager.GetString("s_sql_insert_12", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 INSERT INTO TEMPLATE (GUID, LID, NAME, B [字符串的其余部分被截断] 的本地化字符串。
        /// </summary>
        public static string s_sql_insert_13 {
            get {
                return ResourceManager.GetString("s_sql_insert_13", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 INSERT INTO TEMPLATE (GUID, LID, NAME, B [字符串的其余部分被截断] 的本地化字符串。
        /// </summary>
        public static string s_sql_insert_14 {
            get {
                return ResourceManager.GetString("s_sql_insert_14", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 INSERT INTO STYLE (LKEY, LVALUE) VALUES  [字符串的其余部分被截断] 的本地化字符串。
        /// </summary>
        public static string s_sql_insert_style_14 {
            get {
                return ResourceManager.GetString("s_sql_insert_style_14", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 INSERT INTO STYLE (LKEY, LVALUE) VALUES  [字符串的其余部分被截断] 的本地化字符串。
        /// </summary>
        public static string s_sql_insert_style_15 {
            get {
                return ResourceManager.GetString("s_sql_insert_style_15", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 INSERT INTO LVERSION (VERSION) VALUES (' [字符串的其余部分被截断] 的本地化字符串。
        /// </summary>
        public static string s_sql_i_lversion {
            get {
                return ResourceManager.GetString("s_sql_i_lversion", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 UPDATE LVERSION SET VERSION='[NOWVERSION [字符串的其余部分被截断] 的本地化字符串。
        /// </summary>
        public static string s_sql_u_version {
            get {
                return ResourceManager.GetString("s_sql_u_version", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 INSERT INTO FONTCOLORLIST (GUID, LID, NA [字符串的其余部分被截断] 的本地化字符串。
        /// </summary>
        public static string s_sql_i_fontcolorlist {
            get {
                return ResourceManager.GetString("s_sql_i_fontcolorlist", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 INSERT INTO FONTBACKCOLORLIST (GUID, LID [字符串的其余部分被截断] 的本地化字符串。
        /// </summary>
        public static string s_sql_i_fontbackcolor {
            get {
                return ResourceManager.GetString("s_sql_i_fontbackcolor", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 INSERT INTO FONTTEMPLATE (GUID, LID, NAM [字符串的其余部分被截断] 的本地化字符串。
        /// </summary>
        public static string s_sql_i_fonttemplate {
            get {
                return ResourceManager.GetString("s_sql_i_fonttemplate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 PRAGMA auto_vacuum = 1; 的本地化字符串。
        /// </summary>
        public static string s_sql_vacuum_01 {
            get {
                return ResourceManager.GetString("s_sql_vacuum_01", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 VACUUM; 的本地化字符串。
        /// </summary>
        public static string s_sql_vacuum_02 {
            get {
                return ResourceManager.GetString("s_sql_vacuum_02", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 SELECT IFNULL(MAX(VERSION), '0') FROM LV [字符串的其余部分被截断] 的本地化字符串。
        /// </summary>
        public static string s_Sql_Check_GetVersion {
            get {
                return ResourceManager.GetString("s_Sql_Check_GetVersion", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 ALTER TABLE USER ADD COLUMN NOTE TEXT 的本地化字符串。
        /// </summary>
        public static string s_sql_check_v5_1_01 {
            get {
                return ResourceManager.GetString("s_sql_check_v5_1_01", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 ALTER TABLE USER ADD COLUMN COLOR TEXT 的本地化字符串。
        /// </summary>
        public static string s_sql_check_v5_1_02 {
            get {
                return ResourceManager.GetString("s_sql_check_v5_1_02", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 CREATE TABLE IF NOT EXISTS LINK (GUID TE [字符串的其余部分被截断] 的本地化字符串。
        /// </summary>
        public static string s_sql_check_v5_1_03 {
            get {
                return ResourceManager.GetString("s_sql_check_v5_1_03", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 DELETE FROM LVERSION 的本地化字符串。
        /// </summary>
        public static string s_sql_check_v5_1_04 {
            get {
                return ResourceManager.GetString("s_sql_check_v5_1_04", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 INSERT INTO LVERSION (VERSION) VALUES (' [字符串的其余部分被截断] 的本地化字符串。
        /// </summary>
        public static string s_sql_check_v5_1_05 {
            get {
                return ResourceManager.GetString("s_sql_check_v5_1_05", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 DELETE FROM STYLE WHERE LKEY='ModeLocati [字符串的其余部分被截断] 的本地化字符串。
        /// </summary>
        public static string s_sql_check_v5_1_06 {
            get {
                return ResourceManager.GetString("s_sql_check_v5_1_06", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 DELETE FROM STYLE WHERE LKEY='LevelLocat [字符串的其余部分被截断] 的本地化字符串。
        /// </summary>
        public static string s_sql_check_v5_1_07 {
            get {
                return ResourceManager.GetString("s_sql_check_v5_1_07", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 SELECT GUID, LID, NAME, PSW, SQLITE, NOT [字符串的其余部分被截断] 的本地化字符串。
        /// </summary>
        public static string s_sql_select_usr {
            get {
                return ResourceManager.GetString("s_sql_select_usr", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 INSERT INTO USER (GUID, LID, NAME, PSW,  [字符串的其余部分被截断] 的本地化字符串。
        /// </summary>
        public static string s_sql_i_user {
            get {
                return ResourceManager.GetString("s_sql_i_user", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 UPDATE USER SET NAME=@NAME, PSW=@PSW, NO [字符串的其余部分被截断] 的本地化字符串。
        /// </summary>
        public static string s_sql_update_user {
            get {
                return ResourceManager.GetString("s_sql_update_user", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 DELETE FROM USER WHERE GUID=@GUID 的本地化字符串。
        /// </summary>
        public static string s_sql_delect_user {
            get {
                return ResourceManager.GetString("s_sql_delect_user", resourceCulture);
            }
        }
    }
}
