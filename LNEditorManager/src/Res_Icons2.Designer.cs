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
    internal class Res_Icons2 {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Res_Icons2() {
        }
        
        /// <summary>
        ///   ·µ»Ø´¦Àí³ÌÐò¼¯ÓÃÓÚ²éÕÒÇ¿ÀàÐÍ×ÊÔ´µÄ»º´æµÄ ResourceManager ¶ÔÏó¡£
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("LNEditorManager.Res_Icons2", typeof(Res_Icons2).Assembly);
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
        ///   ²éÕÒÀàËÆ (Bitmap) µÄ±¾µØ»¯×ÊÔ´¡£
        /// </summary>
        internal static System.Drawing.Bitmap add_circle_line {
            get {
                object obj = ResourceManager.GetObject("add_circle_line", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   ²éÕÒÀàËÆ (Bitmap) µÄ±¾µØ»¯×ÊÔ´¡£
        /// </summary>
        internal static System.Drawing.Bitmap add_circle_line1 {
            get {
                object obj = ResourceManager.GetObject("add_circle_line1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   ²éÕÒÀàËÆ (Bitmap) µÄ±¾µØ»¯×ÊÔ´¡£
        /// </summary>
        internal static System.Drawing.Bitmap arrow_down_circle_fill {
            get {
                object obj = ResourceManager.GetObject("arrow_down_circle_fill", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   ²éÕÒÀàËÆ (Bitmap) µÄ±¾µØ»¯×ÊÔ´¡£
        /// </summary>
        internal static System.Drawing.Bitmap arrow_down_circle_fill1 {
            get {
                object obj = ResourceManager.GetObject("arrow_down_circle_fill1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   ²éÕÒÀàËÆ (Bitmap) µÄ±¾µØ»¯×ÊÔ´¡£
        /// </summary>
        internal static System.Drawing.Bitmap arrow_go_back_line {
            get {
                object obj = ResourceManager.GetObject("arrow_go_back_line", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   ²éÕÒÀàËÆ (Bitmap) µÄ±¾µØ»¯×ÊÔ´¡£
        /// </summary>
        internal static System.Drawing.Bitmap arrow_go_back_line1 {
            get {
                object obj = ResourceManager.GetObject("arrow_go_back_line1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   ²éÕÒÀàËÆ (Bitmap) µÄ±¾µØ»¯×ÊÔ´¡£
        /// </summary>
        internal static System.Drawing.Bitmap arrow_up_circle_fill {
            get {
                object obj = ResourceManager.GetObject("arrow_up_circle_fill", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   ²éÕÒÀàËÆ (Bitmap) µÄ±¾µØ»¯×ÊÔ´¡£
        /// </summary>
        internal static System.Drawing.Bitmap arrow_up_circle_fill1 {
            get {
                object obj = ResourceManager.GetObject("arrow_up_circle_fill1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   ²éÕÒÀàËÆ (Bitmap) µÄ±¾µØ»¯×ÊÔ´¡£
        /// </summary>
        internal static System.Drawing.Bitmap book_read_line {
            get {
                object obj = ResourceManager.GetObject("book_read_line", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   ²éÕÒÀàËÆ (Bitmap) µÄ±¾µØ»¯×ÊÔ´¡£
        /// </summary>
        internal static System.Drawing.Bitmap book_read_line1 {
            get {
                object obj = ResourceManager.GetObject("book_read_line1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   ²éÕÒÀàËÆ (Bitmap) µÄ±¾µØ»¯×ÊÔ´¡£
        /// </summary>
        internal static System.Drawing.Bitmap checkbox_fill {
            get {
                object obj = ResourceManager.GetObject("checkbox_fill", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   ²éÕÒÀàËÆ (Bitmap) µÄ±¾µØ»¯×ÊÔ´¡£
        /// </summary>
        internal static System.Drawing.Bitmap checkbox_fill1 {
            get {
                object obj = ResourceManager.GetObject("checkbox_fill1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   ²éÕÒÀàËÆ (Bitmap) µÄ±¾µØ»¯×ÊÔ´¡£
        /// </summary>
        internal static System.Drawing.Bitmap checkbox_multiple_blank_fill {
            get {
                object obj = ResourceManager.GetObject("checkbox_multiple_blank_fill", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   ²éÕÒÀàËÆ (Bitmap) µÄ±¾µØ»¯×ÊÔ´¡£
        /// </summary>
        internal static System.Drawing.Bitmap checkbox_multiple_blank_fill1 {
            get {
                object obj = ResourceManager.GetObject("checkbox_multiple_blank_fill1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   ²éÕÒÀàËÆ (Bitmap) µÄ±¾µØ»¯×ÊÔ´¡£
        /// </summary>
        internal static System.Drawing.Bitmap checkbox_multiple_blank_line {
            get {
                object obj = ResourceManager.GetObject("checkbox_multiple_blank_line", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   ²éÕÒÀàËÆ (Bitmap) µÄ±¾µØ»¯×ÊÔ´¡£
        /// </summary>
        internal static System.Drawing.Bitmap checkbox_multiple_blank_line1 {
            get {
                object obj = ResourceManager.GetObject("checkbox_multiple_blank_line1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   ²éÕÒÀàËÆ (Bitmap) µÄ±¾µØ»¯×ÊÔ´¡£
        /// </summary>
        internal static System.Drawing.Bitmap checkbox_multiple_line {
            get {
                object obj = ResourceManager.GetObject("checkbox_multiple_line", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   ²éÕÒÀàËÆ (Bitmap) µÄ±¾µØ»¯×ÊÔ´¡£
        /// </summary>
        internal static System.Drawing.Bitmap checkbox_multiple_line1 {
            get {
                object obj = ResourceManager.GetObject("checkbox_multiple_line1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   ²éÕÒÀàËÆ (Bitmap) µÄ±¾µØ»¯×ÊÔ´¡£
        /// </summary>
        internal static System.Drawing.Bitmap code_view {
            get {
                object obj = ResourceManager.GetObject("code_view", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   ²éÕÒÀàËÆ (Bitmap) µÄ±¾µØ»¯×ÊÔ´¡£
        /// </summary>
        internal static System.Drawing.Bitmap code_view1 {
            get {
                object obj = ResourceManager.GetObject("code_view1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   ²éÕÒÀàËÆ (Bitmap) µÄ±¾µØ»¯×ÊÔ´¡£
        /// </summary>
        internal static System.Drawing.Bitmap contrast_line {
            get {
                object obj = ResourceManager.GetObject("contrast_line", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   ²éÕÒÀàËÆ (Bitmap) µÄ±¾µØ»¯×ÊÔ´¡£
        /// </summary>
        internal static System.Drawing.Bitmap contrast_line1 {
            get {
                object obj = ResourceManager.GetObject("contrast_line1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   ²éÕÒÀàËÆ (Bitmap) µÄ±¾µØ»¯×ÊÔ´¡£
        /// </summary>
        internal static System.Drawing.Bitmap file_add_line {
            get {
                object obj = ResourceManager.GetObject("file_add_line", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   ²éÕÒÀàËÆ (Bitmap) µÄ±¾µØ»¯×ÊÔ´¡£
        /// </summary>
        internal static System.Drawing.Bitmap file_add_line1 {
            get {
                object obj = ResourceManager.GetObject("file_add_line1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   ²éÕÒÀàËÆ (Bitmap) µÄ±¾µØ»¯×ÊÔ´¡£
        /// </summary>
        internal static System.Drawing.Bitmap filter_2_fill {
            get {
                object obj = ResourceManager.GetObject("filter_2_fill", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   ²éÕÒÀàËÆ (Bitmap) µÄ±¾µØ»¯×ÊÔ´¡£
        /// </summary>
        internal static System.Drawing.Bitmap filter_2_fill1 {
            get {
                object obj = ResourceManager.GetObject("filter_2_fill1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   ²éÕÒÀàËÆ (Bitmap) µÄ±¾µØ»¯×ÊÔ´¡£
        /// </summary>
        internal static System.Drawing.Bitmap input_cursor_move {
            get {
                object obj = ResourceManager.GetObject("input_cursor_move", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   ²éÕÒÀàËÆ (Bitmap) µÄ±¾µØ»¯×ÊÔ´¡£
        /// </summary>
        internal static System.Drawing.Bitmap input_cursor_move1 {
            get {
                object obj = ResourceManager.GetObject("input_cursor_move1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   ²éÕÒÀàËÆ (Bitmap) µÄ±¾µØ»¯×ÊÔ´¡£
        /// </summary>
        internal static System.Drawing.Bitmap pushpin_2_fill {
            get {
                object obj = ResourceManager.GetObject("pushpin_2_fill", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   ²éÕÒÀàËÆ (Bitmap) µÄ±¾µØ»¯×ÊÔ´¡£
        /// </summary>
        internal static System.Drawing.Bitmap pushpin_2_fill1 {
            get {
                object obj = ResourceManager.GetObject("pushpin_2_fill1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   ²éÕÒÀàËÆ (Bitmap) µÄ±¾µØ»¯×ÊÔ´¡£
        /// </summary>
        internal static System.Drawing.Bitmap pushpin_fill {
            get {
                object obj = ResourceManager.GetObject("pushpin_fill", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   ²éÕÒÀàËÆ (Bitmap) µÄ±¾µØ»¯×ÊÔ´¡£
        /// </summary>
        internal static System.Drawing.Bitmap pushpin_fill1 {
            get {
                object obj = ResourceManager.GetObject("pushpin_fill1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   ²éÕÒÀàËÆ (Bitmap) µÄ±¾µØ»¯×ÊÔ´¡£
        /// </summary>
        internal static System.Drawing.Bitmap pushpin_line {
            get {
                object obj = ResourceManager.GetObject("pushpin_line", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   ²éÕÒÀàËÆ (Bitmap) µÄ±¾µØ»¯×ÊÔ´¡£
        /// </summary>
        internal static System.Drawing.Bitmap pushpin_line1 {
            get {
                object obj = ResourceManager.GetObject("pushpin_line1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   ²éÕÒÀàËÆ (Bitmap) µÄ±¾µØ»¯×ÊÔ´¡£
        /// </summary>
        internal static System.Drawing.Bitmap question_fill {
            get {
                object obj = ResourceManager.GetObject("question_fill", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   ²éÕÒÀàËÆ (Bitmap) µÄ±¾µØ»¯×ÊÔ´¡£
        /// </summary>
        internal static System.Drawing.Bitmap question_fill1 {
            get {
                object obj = ResourceManager.GetObject("question_fill1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   ²éÕÒÀàËÆ (Bitmap) µÄ±¾µØ»¯×ÊÔ´¡£
        /// </summary>
        internal static System.Drawing.Bitmap reply_fill {
            get {
                object obj = ResourceManager.GetObject("reply_fill", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   ²éÕÒÀàËÆ (Bitmap) µÄ±¾µØ»¯×ÊÔ´¡£
        /// </summary>
        internal static System.Drawing.Bitmap reply_fill1 {
            get {
                object obj = ResourceManager.GetObject("reply_fill1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   ²éÕÒÀàËÆ (Bitmap) µÄ±¾µØ»¯×ÊÔ´¡£
        /// </summary>
        internal static System.Drawing.Bitmap search_line {
            get {
                object obj = ResourceManager.GetObject("search_line", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   ²éÕÒÀàËÆ (Bitmap) µÄ±¾µØ»¯×ÊÔ´¡£
        /// </summary>
        internal static System.Drawing.Bitmap search_line1 {
            get {
                object obj = ResourceManager.GetObject("search_line1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   ²éÕÒÀàËÆ (Bitmap) µÄ±¾µØ»¯×ÊÔ´¡£
        /// </summary>
        internal static System.Drawing.Bitmap share_forward_fill {
            get {
                object obj = ResourceManager.GetObject("share_forward_fill", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   ²éÕÒÀàËÆ (Bitmap) µÄ±¾µØ»¯×ÊÔ´¡£
        /// </summary>
        internal static System.Drawing.Bitmap share_forward_fill1 {
            get {
                object obj = ResourceManager.GetObject("share_forward_fill1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   ²éÕÒÀàËÆ (Bitmap) µÄ±¾µØ»¯×ÊÔ´¡£
        /// </summary>
        internal static System.Drawing.Bitmap share_forward_line {
            get {
                object obj = ResourceManager.GetObject("share_forward_line", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   ²éÕÒÀàËÆ (Bitmap) µÄ±¾µØ»¯×ÊÔ´¡£
        /// </summary>
        internal static System.Drawing.Bitmap share_forward_line1 {
            get {
                object obj = ResourceManager.GetObject("share_forward_line1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   ²éÕÒÀàËÆ (Bitmap) µÄ±¾µØ»¯×ÊÔ´¡£
        /// </summary>
        internal static System.Drawing.Bitmap shield_user_line {
            get {
                object obj = ResourceManager.GetObject("shield_user_line", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   ²éÕÒÀàËÆ (Bitmap) µÄ±¾µØ»¯×ÊÔ´¡£
        /// </summary>
        internal static System.Drawing.Bitmap shield_user_line1 {
            get {
                object obj = ResourceManager.GetObject("shield_user_line1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   ²éÕÒÀàËÆ (Bitmap) µÄ±¾µØ»¯×ÊÔ´¡£
        /// </summary>
        internal static System.Drawing.Bitmap subscript {
            get {
                object obj = ResourceManager.GetObject("subscript", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   ²éÕÒÀàËÆ (Bitmap) µÄ±¾µØ»¯×ÊÔ´¡£
        /// </summary>
        internal static System.Drawing.Bitmap subscript1 {
            get {
                object obj = ResourceManager.GetObject("subscript1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   ²éÕÒÀàËÆ (Bitmap) µÄ±¾µØ»¯×ÊÔ´¡£
        /// </summary>
        internal static System.Drawing.Bitmap superscript {
            get {
                object obj = ResourceManager.GetObject("superscript", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   ²éÕÒÀàËÆ (Bitmap) µÄ±¾µØ»¯×ÊÔ´¡£
        /// </summary>
        internal static System.Drawing.Bitmap superscript1 {
            get {
                object obj = ResourceManager.GetObject("superscript1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   ²éÕÒÀàËÆ (Bitmap) µÄ±¾µØ»¯×ÊÔ´¡£
        /// </summary>
        internal static System.Drawing.Bitmap terminal_box_fill {
            get {
                object obj = ResourceManager.GetObject("terminal_box_fill", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   ²éÕÒÀàËÆ (Bitmap) µÄ±¾µØ»¯×ÊÔ´¡£
        /// </summary>
        internal static System.Drawing.Bitmap terminal_box_fill1 {
            get {
                object obj = ResourceManager.GetObject("terminal_box_fill1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   ²éÕÒÀàËÆ (Bitmap) µÄ±¾µØ»¯×ÊÔ´¡£
        /// </summary>
        internal static System.Drawing.Bitmap terminal_box_line {
            get {
                object obj = ResourceManager.GetObject("terminal_box_line", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   ²éÕÒÀàËÆ (Bitmap) µÄ±¾µØ»¯×ÊÔ´¡£
        /// </summary>
        internal static System.Drawing.Bitmap terminal_box_line1 {
            get {
                object obj = ResourceManager.GetObject("terminal_box_line1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   ²éÕÒÀàËÆ (Bitmap) µÄ±¾µØ»¯×ÊÔ´¡£
        /// </summary>
        internal static System.Drawing.Bitmap timer_2_line {
            get {
                object obj = ResourceManager.GetObject("timer_2_line", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   ²éÕÒÀàËÆ (Bitmap) µÄ±¾µØ»¯×ÊÔ´¡£
        /// </summary>
        internal static System.Drawing.Bitmap timer_2_line1 {
            get {
                object obj = ResourceManager.GetObject("timer_2_line1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
    }
}
