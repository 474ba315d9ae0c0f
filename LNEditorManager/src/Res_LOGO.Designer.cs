namespace LNEditorManager {
    /// <summary>
    ///   ÓÃÓÚ²éÕÒ±¾µØ»¯×Ö·û´®µÈµÄÇ¿ÀàÐÍ×ÊÔ´µÄÒ»¸ö½á¹¹¡£
    /// </summary>
    // Õâ¸öÀà°´ÕÕ StronglyTypedResourceBuilder
    // ÀàÍ¨¹ý ResGen ºÍÀàËÆ VS 2005 µÄ¹¤¾ß×Ô¶¯Éú³É¡£
    // Òª¼ÓÈë»ò³éÈ¡³ÉÔ±£¬ÇëÒÆ³ý ResX ÎÄ¼þ£¬È»ºóÔÙ
    // ÔËÐÐ ResGen£¨Ê¹ÓÃ /str ÑûÇó£©£¬»òÖØÐÂ¹¹½¨ÄãµÄ VS ÏîÄ¿¡£
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Res_LOGO {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Res_LOGO() {
        }
        
        /// <summary>
        ///   ·µ»Ø´¦Àí³ÌÐò¼¯ÓÃÓÚ²éÕÒÇ¿ÀàÐÍ×ÊÔ´µÄ»º´æµÄ ResourceManager ¶ÔÏó¡£
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("LNEditorManager.Res_LOGO", typeof(Res_LOGO).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   ÖØÐÂÉèÖÃµ±Ç°Ïß³ÌµÄ CurrentUICulture ÊôÐÔ£¬¶ÔÊ¹ÓÃ´Ë
        ///   Ç¿ÀàÐÍ×ÊÔ´Àà½øÐÐ×ÊÔ´²éÕÒµÄ niernit Ïß³Ì¡£
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        /// <summary>
        ///   ²éÕÒÀàËÆ (Icon) µÄ±¾µØ»¯×ÊÔ´¡£
        /// </summary>
        internal static System.Drawing.Icon LOGO {
            get {
                object obj = ResourceManager.GetObject("LOGO", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
    }
}
