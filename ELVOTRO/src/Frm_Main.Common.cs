/*
 * Handles the settings-manager callbacks for font templates, font colours and highlight colours,
 * builds SQL for the main list from a pipe-delimited filter string, runs worker bodies for
 * progress dialogs, and starts up the main form. The three manager callbacks (reset to defaults,
 * add and edit) and the selection callback all branch on the shared field eRichSettingType. Font
 * and colour values pass through fc and cc to invariant strings stored under the keys NAME, FONT,
 * FORECOLOR, BACKCOLOR and COLOR. Worker bodies read their inputs from e.Argument and report back
 * through sender.L_Argument, with an empty string meaning success. Frm_Main_Load sets paths, runs
 * the login dialog, opens the three SQLite connections, prepares the temp folders and then loads
 * data in a fixed order.
 */
using System;
using System.IO;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;
using System.Collections.Generic;

using FENDEDOR;
using VellaRio;
using VellaRio.TEXT;
using VellaRio.FILE;
using VellaRio.SQL;
using VellaRio.ZIP;
using VellaRio.FORM;

using LNStartUp;
using LNInterface;
using DrareTec;

namespace ELVOTRO
{
    public partial class Frm_Main : Form
    {
        #region 设置
        /// <summary>
        /// Replaces every stored row of the current setting type with a built-in set and runs the
        /// whole batch through e.LSN.ExecSql. Nothing happens unless the user answers Yes.
        /// </summary>
        private void Fmgr_FontColor_L_Default(Frm_Mgr sender, L_EventArgs e)
        {
            if (MessageBox.Show("是否恢复默认设置？", "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == System.Windows.Forms.DialogResult.Yes)
            {
                // Each batch begins with that type's delete-all statement and then holds one
                // insert per default row. Running the delete first clears old rows before the
                // defaults are added.
                List<string> sqls = new List<string>();
                // Font template defaults are 3 rows with LID 0 to 2, each with a font, fore colour
                // and back colour. Each @GUID gets its own Guid.NewGuid() in "N" format, which is
                // 32 hex digits with no dashes.
                if (eRichSettingType == ERichSettingType.字体模板)
                {
                    // Placeholders are filled by plain text replacement, and every value is
                    // wrapped in single quotes so it becomes a SQL string literal.
                    sqls = new List<string>
                    {
                        Res_Sql_Startup.s_sql_del_all_fonttemplate,
                        Res_Sql_Startup.s_sql_i_fonttemplate
                            .Replace("@GUID","'" + Guid.NewGuid().ToString("N") + "'")
                            .Replace("@LID", "'0'")
                            .Replace("@NAME", "'正文'")
                            .Replace("@FONT", "'" + fc.ConvertToInvariantString(new Font("微软雅黑", 12)) + "'")
                            .Replace("@FORECOLOR", "'" + cc.ConvertToInvariantString(Color.Black) + "'")
                            .Replace("@BACKCOLOR", "'" + cc.ConvertToInvariantString(Color.White) + "'"),
                        Res_Sql_Startup.s_sql_i_fonttemplate
                            .Replace("@GUID","'" + Guid.NewGuid().ToString("N") + "'")
                            .Replace("@LID", "'1'")
                            .Replace("@NAME", "'标题1'")
                            .Replace("@FONT", "'" + fc.ConvertToInvariantString(new Font("微软雅黑", 14,FontStyle.Bold)) + "'")
                            .Replace("@FORECOLOR", "'" + cc.ConvertToInvariantString(Color.Black) + "'")
                            .Replace("@BACKCOLOR", "'" + cc.ConvertToInvariantString(Color.White) + "'"),
                        Res_Sql_Startup.s_sql_i_fonttemplate
                            .Replace("@GUID","'" + Guid.NewGuid().ToString("N") + "'")
                            .Replace("@LID", "'2'")
                            .Replace("@NAME", "'强调1'")
                            .Replace("@FONT", "'" + fc.ConvertToInvariantString(new Font("微软雅黑", 12, FontStyle.Italic)) + "'")
                            .Replace("@FORECOLOR", "'" + cc.ConvertToInvariantString(Color.Red) + "'")
                            .Replace("@BACKCOLOR", "'" + cc.ConvertToInvariantString(Color.White) + "'"),
                    };
                }
                else if (eRichSettingType == ERichSettingType.字体颜色)
                {
                    // Font colour defaults are 11 rows, LID 0 to 10. LID 0 is black and the rest
                    // follow the order of the colours listed here.
                    sqls = new List<string>
                    {
                        Res_Sql_Startup.s_sql_del_all_fontcolor,
                        Res_Sql_Startup.s_sql_i_fontcolorlist
                            .Replace("@GUID","'" + Guid.NewGuid().ToString("N") + "'")
                            .Replace("@LID", "'0'")
                            .Replace("@NAME", "'无颜色'")
                            .Replace("@COLOR", "'" + cc.ConvertToInvariantString(Color.Black) + "'"),
                        Res_Sql_Startup.s_sql_i_fontcolorlist
                            .Replace("@GUID","'" + Guid.NewGuid().ToString("N") + "'")
                            .Replace("@LID","'1'")
                            .Replace("@NAME","'颜色01'")
                            .Replace("@COLOR","'" + cc.ConvertToInvariantString(Color.Maroon) + "'"),
                        Res_Sql_Startup.s_sql_i_fontcolorlist
                            .Replace("@GUID","'" + Guid.NewGuid().ToString("N") + "'")
                            .Replace("@LID","'2'")
                            .Replace("@NAME","'颜色02'")
                            .Replace("@COLOR","'" + cc.ConvertToInvariantString(Color.Red) + "'"),
                        Res_Sql_Startup.s_sql_i_fontcolorlist
                            .Replace("@GUID","'" + Guid.NewGuid().ToString("N") + "'")
                            .Replace("@LID","'3'")
                            .Replace("@NAME","'颜色03'")
                            .Replace("@COLOR","'" + cc.ConvertToInvariantString(Color.Orange) + "'"),
                        Res_Sql_Startup.s_sql_i_fontcolorlist
                            .Replace("@GUID","'" + Guid.NewGuid().ToString("N") + "'")
                            .Replace("@LID","'4'")
                            .Replace("@NAME","'颜色04'")
                            .Replace("@COLOR","'" + cc.ConvertToInvariantString(Color.Yellow) + "'"),
                        Res_Sql_Startup.s_sql_i_fontcolorlist
                            .Replace("@GUID","'" + Guid.NewGuid().ToString("N") + "'")
                            .Replace("@LID","'5'")
                            .Replace("@NAME","'颜色05'")
                            .Replace("@COLOR","'" + cc.ConvertToInvariantString(Color.LightGreen) + "'"),
                        Res_Sql_Startup.s_sql_i_fontcolorlist
                            .Replace("@GUID","'" + Guid.NewGuid().ToString("N") + "'")
                            .Replace("@LID","'6'")
                            .Replace("@NAME","'颜色06'")
                            .Replace("@COLOR","'" + cc.ConvertToInvariantString(Color.Green) + "'"),
                        Res_Sql_Startup.s_sql_i_fontcolorlist
                            .Replace("@GUID","'" + Guid.NewGuid().ToString("N") + "'")
                            .Replace("@LID","'7'")
                            .Replace("@NAME","'颜色07'")
                            .Replace("@COLOR","'" + cc.ConvertToInvariantString(Color.DeepSkyBlue) + "'"),
                        Res_Sql_Startup.s_sql_i_fontcolorlist
                            .Replace("@GUID","'" + Guid.NewGuid().ToString("N") + "'")
                            .Replace("@LID","'8'")
                            .Replace("@NAME","'颜色08'")
                            .Replace("@COLOR","'" + cc.ConvertToInvariantString(Color.Blue) + "'"),
                        Res_Sql_Startup.s_sql_i_fontcolorlist
                            .Replace("@GUID","'" + Guid.NewGuid().ToString("N") + "'")
                            .Replace("@LID","'9'")
                            .Replace("@NAME","'颜色09'")
                            .Replace("@COLOR","'" + cc.ConvertToInvariantString(Color.Navy) + "'"),
                        Res_Sql_Startup.s_sql_i_fontcolorlist
                            .Replace("@GUID","'" + Guid.NewGuid().ToString("N") + "'")
                            .Replace("@LID","'10'")
                            .Replace("@NAME","'颜色10'")
                            .Replace("@COLOR","'" + cc.ConvertToInvariantString(Color.Purple) + "'")
                    };
                }
                else
                {
                    // Any other type falls to this branch, which writes 6 highlight rows, LID 0 to
                    // 5, starting from white.
                    sqls = new List<string>
                    {
                        Res_Sql_Startup.s_sql_del_all_fontbackcolor,
                        Res_Sql_Startup.s_sql_i_fontbackcolor
                            .Replace("@GUID","'" + Guid.NewGuid().ToString("N") + "'")
                            .Replace("@LID", "'0'")
                            .Replace("@NAME", "'无颜色'")
                            .Replace("@COLOR", "'" + cc.ConvertToInvariantString(Color.White) + "'"),
                        Res_Sql_Startup.s_sql_i_fontbackcolor
                            .Replace("@GUID","'" + Guid.NewGuid().ToString("N") + "'")
                            .Replace("@LID","'1'")
                            .Replace("@NAME","'颜色01'")
                            .Replace("@COLOR","'" + cc.ConvertToInvariantString(Color.Yellow) + "'"),
                        Res_Sql_Startup.s_sql_i_fontbackcolor
                            .Replace("@GUID","'" + Guid.NewGuid().ToString("N") + "'")
                            .Replace("@LID","'2'")
                            .Replace("@NAME","'颜色02'")
                            .Replace("@COLOR","'" + cc.ConvertToInvariantString(Color.Green) + "'"),
                        Res_Sql_Startup.s_sql_i_fontbackcolor
                            .Replace("@GUID","'" + Guid.NewGuid().ToString("N") + "'")
                            .Replace("@LID","'3'")
                            .Replace("@NAME","'颜色03'")
                            .Replace("@COLOR","'" + cc.ConvertToInvariantString(Color.Cyan) + "'"),
                        Res_Sql_Startup.s_sql_i_fontbackcolor
                            .Replace("@GUID","'" + Guid.NewGuid().ToString("N") + "'")
                            .Replace("@LID","'4'")
                            .Replace("@NAME","'颜色04'")
                            .Replace("@COLOR","'" + cc.ConvertToInvariantString(Color.Red) + "'"),
                        Res_Sql_Startup.s_sql_i_fontbackcolor
                            .Replace("@GUID","'" + Guid.NewGuid().ToString("N") + "'")
                            .Replace("@LID","'5'")
                            .Replace("@NAME","'颜色05'")
                            .Replace("@COLOR","'" + cc.ConvertToInvariantString(Color.HotPink) + "'")
                    };
                }
                // ExecSql takes the whole list at once. Its result is an error message, and null
                // or empty means the batch succeeded.
                string error = e.LSN.ExecSql(sqls);
                if (!string.IsNullOrEmpty(error))
                {
                    MessageBox.Show("恢复默认设置时出错：\r\n" + error, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else
                {
                    LTipSimple.Show(sender, "恢复默认设置成功！");
                }
            }
        }

        /// <summary>
        /// Fills the preview viewer from the selected row's context, or resets it to neutral values
        /// when e.ShowClear is false. The viewer is cast to Mgr_Color on every access.
        /// </summary>
        private void Fmgr_FontColor_L_SelectedChanged(Frm_Mgr sender, L_EventArgs e)
        {
            // Only the fields for the current type are read from the context. Font colour rows set
            // only L_FontColor, highlight rows set only L_BCColor, and templates set all three
            // style fields. L_Name is set for every type.
            if (e.ShowClear)
            {
                // Each colour string is parsed back through cc, the reverse of the
                // ConvertToInvariantString calls used when the row was saved.
                if (eRichSettingType == ERichSettingType.字体颜色)
                {
                    ((Mgr_Color)e.Viewer).L_FontColor = (Color)cc.ConvertFromInvariantString((string)e.Context["COLOR"]);
                }
                else if (eRichSettingType == ERichSettingType.字体高亮颜色)
                {
                    ((Mgr_Color)e.Viewer).L_BCColor = (Color)cc.ConvertFromInvariantString((string)e.Context["COLOR"]);
                }
                else if (eRichSettingType == ERichSettingType.字体模板)
                {
                    ((Mgr_Color)e.Viewer).L_FontColor = (Color)cc.ConvertFromInvariantString((string)e.Context["FORECOLOR"]);
                    ((Mgr_Color)e.Viewer).L_BCColor=(Color)cc.ConvertFromInvariantString((string)e.Context["BACKCOLOR"]);
                    ((Mgr_Color)e.Viewer).L_Font=(Font)fc.ConvertFromInvariantString((string)e.Context["FONT"]);
                }
                ((Mgr_Color)e.Viewer).L_Name = (string)e.Context["NAME"];
            }
            else
            {
                ((Mgr_Color)e.Viewer).L_Name = "";
                ((Mgr_Color)e.Viewer).L_FontColor =Color.Black;
                ((Mgr_Color)e.Viewer).L_BCColor = Color.White;
                ((Mgr_Color)e.Viewer).L_Font = new Font("微软雅黑",9);
            }
        }

        /// <summary>
        /// Opens Frm_ColorMgr filled with the selected row's values. On OK it sends the changed
        /// values back to the manager as an update keyed by the row's GUID.
        /// </summary>
        private void Fmgr_FontColor_L_Edit(Frm_Mgr sender, L_EventArgs e)
        {
            Frm_ColorMgr frm = new Frm_ColorMgr();
            frm.L_Type = this.eRichSettingType;
            // The context's "repetition" entry must be a List<string>, otherwise this cast throws.
            frm.L_sNames = (List<string>)e.Context["repetition"];
            frm.L_Name = (string)e.Context["NAME"];
            // The branches match those in the defaults handler. Highlight rows load only
            // L_BackColor, and font colour rows load only L_ForeColor.
            if (eRichSettingType == ERichSettingType.字体模板)
            {
                frm.L_ForeColor = (Color)cc.ConvertFromInvariantString((string)e.Context["FORECOLOR"]);
                frm.L_BackColor = (Color)cc.ConvertFromInvariantString((string)e.Context["BACKCOLOR"]);
                frm.L_Font = (Font)fc.ConvertFromInvariantString((string)e.Context["FONT"]);
            }
            else if (eRichSettingType == ERichSettingType.字体颜色)
            {
                frm.L_ForeColor = (Color)cc.ConvertFromInvariantString((string)e.Context["COLOR"]);
            }
            else
            {
                frm.L_BackColor = (Color)cc.ConvertFromInvariantString((string)e.Context["COLOR"]);
            }

            // Cancelling the dialog changes nothing. Only OK builds the save dictionary.
            if (frm.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                // The dictionary keys must match the context keys read above and in
                // Fmgr_FontColor_L_SelectedChanged, so that saved values can be read back in the
                // same way.
                Dictionary<string, object> d = new Dictionary<string, object>();
                d.Add("NAME", frm.L_Name);
                if (eRichSettingType == ERichSettingType.字体模板)
                {
                    d.Add("FONT", fc.ConvertToInvariantString(frm.L_Font));
                    d.Add("FORECOLOR", cc.ConvertToInvariantString(frm.L_ForeColor));
                    d.Add("BACKCOLOR",cc.ConvertToInvariantString(frm.L_BackColor));
                }
                else if (eRichSettingType == ERichSettingType.字体颜色)
                {
                    d.Add("COLOR", cc.ConvertToInvariantString(frm.L_ForeColor));
                }
                else
                {
                    d.Add("COLOR", cc.ConvertToInvariantString( frm.L_BackColor));
                }
                // The GUID is copied unchanged from the selected row, and the manager uses it to
                // find the record to update.
                d.Add("GUID", (string)e.Context["GUID"]);
                // Passing false to L_pSave marks this as an edit. Fmgr_FontColor_L_Add passes
                // true.
                sender.L_pSave(false, d);
            }
        }

        /// <summary>
        /// Does the same as the edit handler but starts from an empty dialog, sends no GUID, and
        /// calls L_pSave(true, …) to create a new row.
        /// </summary>
        private void Fmgr_FontColor_L_Add(Frm_Mgr sender, L_EventArgs e)
        {
            Frm_ColorMgr frm = new Frm_ColorMgr();
            frm.L_Type = this.eRichSettingType;
            frm.L_sNames = (List<string>)e.Context["repetition"];
            if (frm.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                Dictionary<string, object> d = new Dictionary<string, object>();
                d.Add("NAME", frm.L_Name);
                if (eRichSettingType == ERichSettingType.字体模板)
                {
                    d.Add("FONT", fc.ConvertToInvariantString(frm.L_Font));
                    d.Add("FORECOLOR", cc.ConvertToInvariantString(frm.L_ForeColor));
                    d.Add("BACKCOLOR", cc.ConvertToInvariantString(frm.L_BackColor));
                }
                else if (eRichSettingType == ERichSettingType.字体颜色)
                {
                    d.Add("COLOR", cc.ConvertToInvariantString(frm.L_ForeColor));
                }
                else
                {
                    d.Add("COLOR", cc.ConvertToInvariantString( frm.L_BackColor));
                }
                sender.L_pSave(true, d);
            }
        }
        #endregion

        #region 公共
        /// <summary>
        /// Prepares text for a single-quoted SQL literal by doubling each single quote. For
        /// example, O'Neil becomes O''Neil. Null becomes an empty string.
        /// </summary>
        private static string pEscapeSql(string s)
        {
            return s == null ? "" : s.Replace("'", "''");
        }

        /// <summary>
        /// Turns a filter descriptor of at least 40 '|'-separated fields into the full main-list
        /// query. Flag fields choose which WHERE clauses appear, user-entered text fields are
        /// Base64 and decoded with L_Func.DecodeBase64, and the result is Res_Sql.s_sql_select_main
        /// followed by an optional WHERE, ORDER BY and direction.
        /// </summary>
        private string pParseFilter(string s)
        {
            // Indices up to ss[39] are read, so a shorter descriptor throws
            // IndexOutOfRangeException. The number comments on the locals below give the index
            // where each group starts.
            string[] ss = s.Split(new char[] { '|' });

            string up_down = "";//1
            string orderBy = "";//2

            string title_has = ""; string title_has_name = "";//3
            string body_has = "";//4

            string label_has = "";//6

            string mode_name = ""; string mode_level = "";// 8

            string level_name = "";string level_level = "";// 10

            string attach_has = "";//12

            string create_time = "";string edit_time = "";string click_c = "";//14

            string edit_a = "";string edit_b = "";string edit_c = "";//19

            string type_equal = "";//24

            string rtype_equal = "";//26

            // ss[0] picks the direction: "0" means descending, and any other value means
            // ascending.
            up_down = ss[0] == "0" ? " DESC " : " ASC ";

            // ss[1] picks the sort column: "0" means EDIT, "1" means LCREATE, and anything else
            // means TITLE. For example, fields 0 and 1 set to "1" and "1" give " ORDER BY LCREATE
            // ASC ".
            orderBy = ss[1] == "0" ? " ORDER BY EDIT " : ss[1] == "1" ? " ORDER BY LCREATE " : " ORDER BY TITLE ";

            // Substring search: when ss[2] is on, the decoded ss[3] is escaped and wrapped in %…%
            // for LIKE. Body search uses ss[4] and ss[5] in the same way.
            title_has = ss[2] == "0" ? "" : " TITLE LIKE '%" + pEscapeSql(L_Func.DecodeBase64(ss[3])) + "%' AND ";
            body_has = ss[4] == "0" ? "" : " BODY LIKE '%" + pEscapeSql(L_Func.DecodeBase64(ss[5])) + "%' AND ";

            // Label search can be inverted: ss[28] set to "1" inserts NOT before LIKE. Some
            // clauses end in "AND" and others in "AND ", and the trimming step below handles both
            // forms.
            label_has = ss[6] == "0" ? "" : " LABEL " + (ss[28] == "1" ? " NOT " : "") + " LIKE '%" + pEscapeSql(L_Func.DecodeBase64(ss[7])) + "%' AND";

            // Mode and level are exact matches. ss[29] and ss[30] choose between = and <>.
            mode_name = ss[8] == "0" ? "" : " MODE " + (ss[29] == "0" ? " = " : " <> ") + " '" + pEscapeSql(L_Func.DecodeBase64(ss[9])) + "' AND";
            level_name = ss[10] == "0" ? "" : " LEVEL " + (ss[30] == "0" ? " = " : " <> ") + " '" + pEscapeSql(L_Func.DecodeBase64(ss[11])) + "' AND";

            // Attachment filter: ss[31] chooses the normal or negated form, and ss[13] chooses the
            // value. "0" tests for a null or empty ATTACHHAS, "1" tests for '1', and anything else
            // tests for '0'.
            attach_has = ss[12] == "0" ? "" : ss[31] == "0" ?
                    ss[13] == "0" ? " (ATTACHHAS IS NULL OR ATTACHHAS='')  AND " : ss[13] == "1" ? " ATTACHHAS='1' AND " : " ATTACHHAS='0' AND " :
                    ss[13] == "0" ? " (ATTACHHAS IS NOT NULL AND ATTACHHAS<>'')  AND " : ss[13] == "1" ? " ATTACHHAS<>'1' AND " : " ATTACHHAS<>'0' AND ";

            // The creation-time filter has two modes. ss[34] set to "0" compares against literal
            // values, and any other value uses a relative window counted back from today.
            if (ss[14] == "0") create_time = "";
            else
            {
                if (ss[34] == "0")
                {
                    // ss[15] selects what is compared: characters 1–10 of LCREATE, characters
                    // 12–19, or the whole value. ss[16] then picks equality with ss[17], a between
                    // range from ss[17] to ss[18], or a one-sided bound.
                    string l = ss[15] == "0" ? " substr(LCREATE,1,10) " : ss[15] == "1" ? " substr(LCREATE,12,8) " : " LCREATE ";
                    if (ss[16] == "0")
                        create_time = l + "='" + pEscapeSql(L_Func.DecodeBase64(ss[17])) + "' AND";
                    else if (ss[16] == "1")
                        create_time = l + ">='" + pEscapeSql(L_Func.DecodeBase64(ss[17])) + "' AND " + l + " <= '" + pEscapeSql(L_Func.DecodeBase64(ss[18])) + "' AND ";
                    else
                        create_time = l + (ss[17] == "0" ? " >= '" : " <= '") + pEscapeSql(L_Func.DecodeBase64(ss[18])) + "' AND ";
                }
                else
                {
                    // The relative window length is the unit from ss[35] (1, 30 or 365 days)
                    // multiplied by the count in ss[36]. For example, unit "1" with count "2"
                    // gives 60 days, producing LCREATE> date('now','start of day','-60 day'). A
                    // non-numeric ss[36] makes Convert.ToInt32 throw.
                    int lc_tp = ss[35] == "0" ? 1 : ss[35] == "1" ? 30 : 365;
                    int lc_tn = Convert.ToInt32(ss[36]);
                    create_time = string.Format(" LCREATE> date('now','start of day','-{0} day') AND ", lc_tp * lc_tn);
                }
            }

            if (ss[19] == "0") edit_time = "";
            else
            {
                // The edit-time filter repeats the creation-time logic on the EDIT column, using
                // indices 19–23 and 37–39.
                if (ss[37] == "0")
                {
                    string l2 = ss[20] == "0" ? " substr(EDIT,1,10) " : ss[20] == "1" ? " substr(EDIT,12,8) " : " EDIT ";
                    if (ss[21] == "0")
                        edit_time = l2 + "='" + pEscapeSql(L_Func.DecodeBase64(ss[22])) + "' AND";
                    else if (ss[21] == "1")
                        edit_time = l2 + ">='" + pEscapeSql(L_Func.DecodeBase64(ss[22])) + "' AND " + l2 + " <= '" + pEscapeSql(L_Func.DecodeBase64(ss[23])) + "' AND ";
                    else
                        edit_time = l2 + (ss[22] == "0" ? " >= '" : " <= '") + pEscapeSql(L_Func.DecodeBase64(ss[23])) + "' AND ";
                }
                else
                {
                    int lc_tp = ss[38] == "0" ? 1 : ss[38] == "1" ? 30 : 365;
                    int lc_tn = Convert.ToInt32(ss[39]);
                    edit_time = string.Format(" EDIT> date('now','start of day','-{0} day') AND ", lc_tp * lc_tn);
                }
            }

            // The TYPE value in ss[25] is used as it stands. It is escaped but not Base64-decoded,
            // unlike the other text fields.
            type_equal = ss[24] == "0" ? "" : " TYPE " + (ss[32] == "0" ? " = " : " <> ") + " '" + pEscapeSql(ss[25]) + "' AND";
            rtype_equal = ss[26] == "0" ? "" : " RICHTYPE " + (ss[33] == "0" ? " = " : " <> ") + " '" + pEscapeSql(L_Func.DecodeBase64(ss[27])) + "' AND";

            // The enabled clauses are joined in a fixed order. Each one ends with an AND connector
            // that expects another clause to follow.
            string where = title_has + body_has + label_has + mode_name + level_name + attach_has + create_time + edit_time + type_equal + rtype_equal;
            // Removing the last four characters strips the final connector whether it was " AND"
            // or "AND ". For example, "… LIKE '%x%' AND " becomes "… LIKE '%x%' ". With no
            // clauses, no WHERE keyword is added.
            bool IsWhere0 = string.IsNullOrEmpty(where);
            where = IsWhere0 ? "" : where.Substring(0, where.Length - 4);
            string where_ = IsWhere0 ? " " : " WHERE ";

            where = where + orderBy + up_down;

            where = Res_Sql.s_sql_select_main + where_ + where;
            return where;
        }

        #region 线程方法
        /// <summary>
        /// Writes a byte array to a file. The argument is object[] { byte[] data, string fileName
        /// }. Failures are caught and returned as the exception message in L_Argument.
        /// </summary>
        private void Lpm_BinToFile_DoWork(VELLATRA_Progress sender, L_DoEventArgs e)
        {
            try
            {
                object[] argobj = (object[])e.Argument;
                byte[] data = (byte[])argobj[0];
                string fileName = (string)argobj[1];
                VELLATRA_FILE.BytesToFile(data, fileName);
                // An empty L_Argument reports success to whoever reads the progress dialog's
                // result.
                sender.L_Argument = "";
            }
            catch (Exception err)
            {
                sender.L_Argument = err.Message;
            }
        }

        /// <summary>
        /// Copies one file, overwriting the target. The argument is a List&lt;object&gt; holding
        /// source, destination and a bool that deletes the source afterwards, which makes the
        /// operation a move.
        /// </summary>
        private void Lpm_Copy_DoWork(VELLATRA_Progress sender, L_DoEventArgs e)
        {
            List<object> argobj0 = (List<object>)e.Argument;
            string path0 = (string)argobj0[0];
            string path1 = (string)argobj0[1];
            // Identical paths are skipped entirely, so the file is neither copied onto itself nor
            // deleted. Exceptions here are not caught.
            if (path0 != path1)
            {
                File.Copy(path0, path1, true);
                if ((bool)argobj0[2])
                {
                    File.Delete(path0);
                }
            }
        }

        /// <summary>
        /// Copies or moves each listed file into one folder and reports progress per file. The
        /// argument is a List&lt;object&gt; holding the source paths, the target folder and the cut
        /// flag.
        /// </summary>
        private void Lpm_CopyMulti_DoWork(VELLATRA_Progress sender, L_DoEventArgs e)
        {
            List<object> a = (List<object>)e.Argument;
            List<string> paths = ((List<string>)a[0]);
            string folder = (string)a[1];
            bool IsCut = (bool)a[2];
            int count = 0;
            // Each file adds an equal share of 100. For example, with 3 files per is about 33.33,
            // and the reported values are 33, 67 and 100 after Convert.ToInt32 rounding. An empty
            // list leaves the loop unrun.
            float per = 100f / paths.Count;
            foreach (string path in paths)
            {
                count++;
                sender.L_pSetProgress(Convert.ToInt32(count * per), string.Format("正在复制文件[{0}/{1}]……", count, paths.Count));
                string filenameDef = VELLATRA_FILE.PathPlus(path, true, 1);
                string exp = VELLATRA_FILE.PathPlus(path, true, 2);
                // The target name is the folder, a backslash, and the two PathPlus parts of the
                // source path joined together. A target with the same name is overwritten.
                string p = folder + "\\" + filenameDef + exp;
                File.Copy(path, p, true);
                if (IsCut)
                {
                    File.Delete(path);
                }
            }
        }

        /// <summary>
        /// Backs up the items in a List&lt;CList&gt;, either into one zip file or by copying them
        /// into a folder tree. The argument is a List&lt;object&gt; holding the zip flag, target
        /// folder, source root and the item list.
        /// </summary>
        private void Lpm_BackUp_L_Do(VELLATRA_Progress sender, L_DoEventArgs e)
        {
            List<object> argobj = (List<object>)e.Argument;
            bool isZip = (bool)argobj[0];
            string targetFolder = (string)argobj[1];
            string sRoot = (string)argobj[2];
            List<CList> lists = (List<CList>)argobj[3];
            if (isZip)
            {
                sender.L_pSetProgress("正在压缩……");
                // The zip name contains the user name, passed through
                // VELLATRA_TEXT.ReplaceFileName with ' ', and a local timestamp down to the
                // second, so backups made at different seconds get different names.
                string zipPath = targetFolder + "\\[ELVOTRO][备份][" + VELLATRA_TEXT.ReplaceFileName(sUserName, ' ') + "][" + DateTime.Now.ToString("yyyy年MM月dd日HH时mm分ss秒") + "].zip";
                // Whatever VELLATRA_ZIP.Zip returns becomes the dialog's result. Only the folder
                // branch sets an explicit empty string.
                sender.L_Argument = VELLATRA_ZIP.Zip(lists, zipPath, sRoot);
            }
            else
            {
                foreach (CList item in lists)
                {
                    sender.L_pSetProgress("正在备份：" + item.sPath);
                    // A non-empty sFolders places the item in that relative subfolder under the
                    // target. An empty one places it directly in the target.
                    string subFolder = item.sFolders == "" ? "" : "\\" + item.sFolders;
                    if (!item.bIsFolder)
                        File.Copy(item.sPath, targetFolder + subFolder + "\\" + System.IO.Path.GetFileName(item.sPath), true);
                    else
                    {
                        // Folders get their target directory created first and are then copied
                        // recursively with VELLATRA_FILE.CopyDir. Single files are copied with
                        // overwrite into the same relative location.
                        if (!Directory.Exists(targetFolder + subFolder))
                            Directory.CreateDirectory(targetFolder + subFolder);
                        VELLATRA_FILE.CopyDir(item.sPath, targetFolder + subFolder);
                    }
                }
                sender.L_Argument = "";
            }
        }

        /// <summary>
        /// Runs a batch of SQL statements against the user database and returns ExecSql's error
        /// text through L_Argument.
        /// </summary>
        private void Lpm_ExecSql_L_Do1(VELLATRA_Progress sender, L_DoEventArgs e)
        {
            List<string> SQLList = (List<string>)e.Argument;
            sender.L_Argument = lsql_Main.ExecSql(SQLList);
        }

        /// <summary>
        /// Runs a single SQL statement and passes back ExecSql's result in L_Argument, like the
        /// list version above.
        /// </summary>
        private void Lpm_ExecSql_L_Do(VELLATRA_Progress sender, L_DoEventArgs e)
        {
            string sql = (string)e.Argument;
            sender.L_Argument = lsql_Main.ExecSql(sql);
        }
        #endregion

        /// <summary>
        /// Dispatches named events raised through LEventArgs. Only "ShowMsg_Body" is handled, and
        /// any other name is ignored.
        /// </summary>
        private void Value_LCommon(object sender, string eventName, LEventArgs e)
        {
            switch (eventName)
            {
                case "ShowMsg_Body":
                    {
                        List<string> info = (List<string>)e.Argument;
                        // The argument must be a list of at least two strings. info[0] is parsed
                        // by name into LTipMsg, so a name that is not a member throws, and info[1]
                        // is the text shown over panel_Body.
                        LTipSimple.Show(panel_Body, info[1], (LTipMsg)Enum.Parse(typeof(LTipMsg), info[0]));
                        break;
                    }
                default: break;
            }
        }
        #endregion

        #region 通用方法
        /// <summary>
        /// 加载主窗体是触发
        /// </summary>
        private void Frm_Main_Load(object sender, EventArgs e)
        {
            // Every working path hangs off the application root taken from VELLATRA_FILE.Path(0).
            sPathRoot = VELLATRA_FILE.Path(0);
            // The INI file, the config and editor databases and the temp folders all sit under the
            // application root.
            sPathI = sPathRoot + "\\ELVOTRO.INI";
            sPathConfig = sPathRoot + "\\LNConfig.dll";
            sPathEditor = sPathRoot + "\\LNEditor.dll";
            sPathRichBody = sPathRoot + "\\TEMP\\RICH";
            sPathTemp = sPathRoot + "\\TEMP";

            // 鼠标滚轮事件
            tBox_Body.MouseWheel += TBox_Body_MouseWheel;

            // pWriteHandle runs before the login dialog opens.
            pWriteHandle();

            // 启动界面
            Frm_StartUp frm = new Frm_StartUp();
            frm.L_Config = this.sPathConfig;
            frm.L_Root = this.sPathRoot;
            // Anything other than OK from the login dialog leads to the else branch, which shows
            // L_Error if there is one and closes.
            if (frm.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                sUserSqlite = sPathRoot + "\\" + frm.L_Sqlite;
                sUserSqliteP = frm.L_Psw;
                sUserName = frm.L_Name;
                sUserGuid = frm.L_Guid;
                // The user database connection is built from the file and password chosen at
                // login. The config and editor connections use fixed files under the root.
                lsql_Main = new VELLATRA_SQLITE_NEW(@"data source=" + sUserSqlite + ";password=" + (sUserSqliteP) + ";");
                lsql_Config = new VELLATRA_SQLITE_NEW(@"data source=" + (sPathConfig) + ";password=" + L_Func.DecodeBase64_2(Res_Sql_Startup.s_sql_p.Substring(2)));
                lsql_Editor = new VELLATRA_SQLITE_NEW(@"data source=" + (sPathEditor) + ";password=" + L_Func.DecodeBase64_2(Res_Sql.s_sql_editor_p.Substring(2)));
                Size = new Size(1253, 763);
                // sAttachFolderName is derived from the user database path through
                // VELLATRA_FILE.PathPlus with part 1.
                sAttachFolderName = VELLATRA_FILE.PathPlus(this.sUserSqlite, true, 1);
                // TEMP2 and TEMP are deleted recursively on every successful login and TEMP is
                // recreated empty, so temp content never lasts from one session to the next.
                if (Directory.Exists(this.sPathRoot + "\\TEMP2"))
                {
                    Directory.Delete(this.sPathRoot + "\\TEMP2", true);
                }
                if (Directory.Exists(sPathTemp))
                {
                    Directory.Delete(sPathTemp, true);
                }
                Directory.CreateDirectory(sPathTemp);
                // Because TEMP was just recreated empty, RICH never exists at this point and is
                // always created.
                if (!Directory.Exists(sPathRichBody))
                {
                    Directory.CreateDirectory(sPathRichBody);
                }
                this.Text = this.sUserName + " - VELLATRA NOTE";
                this.sReturn = Res_Sql.s_sql_select_main_default;
                // A missing user database file is created with pCreateDB. If creation returns an
                // error, the form is closed.
                if (!File.Exists(this.sUserSqlite))
                {
                    string error = pCreateDB();
                    if (!string.IsNullOrEmpty(error))
                    {
                        MessageBox.Show(error, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        bCloseToTaskbar = false;
                        Close();
                    }
                }

                // A missing editor database is created with pCreateDB_Editor and checked in the
                // same way.
                if (!File.Exists(sPathEditor))
                {
                    string error = pCreateDB_Editor();
                    if (!string.IsNullOrEmpty(error))
                    {
                        MessageBox.Show(error, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        bCloseToTaskbar = false;
                        Close();
                    }
                }
                //Init
                VELLATRA_FORM.SetHintText(tBox_Title.Handle, "标题");
                // fontDefault is parsed from the string "微软雅黑, 12pt" through fc.
                fontDefault = (Font)fc.ConvertFromString("微软雅黑, 12pt");
                tBox_Body.LanguageOption = RichTextBoxLanguageOptions.UIFonts;
                重做ToolStripMenuItem.Enabled = false;
                撤消ToolStripMenuItem.Enabled = false;
                //启动界面
                VELLATRA_StartUp frmSp = new VELLATRA_StartUp();
                // The splash dialog shows for at least 500 ms while Lsu_L_Do does its work.
                // L_Argument starts as false and is read back as a string afterwards.
                frmSp.L_Bitmap = Res_Sql_Startup.startup_2020_10_01_x60;
                frmSp.L_Argument = false;
                frmSp.L_ShowTimeLeast = 500;
                frmSp.L_Do += Lsu_L_Do;
                frmSp.ShowDialog();
                // A null or empty string from the splash means success. Any other text is shown as
                // an error and the form closes.
                string sUpdateSql = (string)frmSp.L_Argument;
                // 读取数据
                //更新数据库
                if (string.IsNullOrEmpty(sUpdateSql))
                {
                    // System fonts and editors load on separate background threads. Both threads
                    // are started before the list-control defaults are set and the database
                    // loaders run below.
                    tLoadSysFont = new Thread(new ThreadStart(pBkLoadSysFont));
                    tLoadSysFont.Start();
                    tBkLoadEditors = new Thread(new ThreadStart(pBkLoadEditor));
                    tBkLoadEditors.Start();
                    cbBox_BulletType.SelectedIndex = 0;
                    cbBox_Style.SelectedIndex = 0;
                    nUD_BulletIndex.Value = 1;
                    // These loaders run in order and each returns error text. Any non-empty result
                    // shows the message, clears bCloseToTaskbar and calls Close.
                    sUpdateSql = pLoadDB();
                    if (!string.IsNullOrEmpty(sUpdateSql))
                    {
                        MessageBox.Show("数据库加载失败！程序将退出！\r\n" + sUpdateSql, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        bCloseToTaskbar = false;
                        Close();
                    }
                    sUpdateSql = pLoadTemplate(false);
                    if (!string.IsNullOrEmpty(sUpdateSql))
                    {
                        MessageBox.Show("数据库加载失败！程序将退出！\r\n" + sUpdateSql, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        bCloseToTaskbar = false;
                        Close();
                    }
                    sUpdateSql = pLoadMode();
                    if (!string.IsNullOrEmpty(sUpdateSql))
                    {
                        MessageBox.Show("数据库加载失败！程序将退出！\r\n" + sUpdateSql, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        bCloseToTaskbar = false;
                        Close();
                    }
                    sUpdateSql = pLoadLevel();
                    if (!string.IsNullOrEmpty(sUpdateSql))
                    {
                        MessageBox.Show("数据库加载失败！程序将退出！\r\n" + sUpdateSql, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        bCloseToTaskbar = false;
                        Close();
                    }
                    sUpdateSql = pCheckEmailBind();
                    if (!string.IsNullOrEmpty(sUpdateSql))
                    {
                        MessageBox.Show("数据库加载失败！程序将退出！\r\n" + sUpdateSql, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        bCloseToTaskbar = false;
                        Close();
                    }
                    // These loaders return nothing and run after the error-checked ones, ending
                    // with pShowTitle and pClear.
                    pLoadModeLevel(false);
                    pLoadLabel();
                    pLoadAllEditors();
                    pLoadRich_FontTemplate();
                    pLoadRich_FontFC();
                    pLoadRich_FontBC();
                    pLoadModeTree();
                    pShowTitle();
                    pClear();
                    // bUseSizeChangeSave is only switched on after loading has finished.
                    bUseSizeChangeSave = true;
                }
                else
                {
                    // Shows the error text that came back from the splash step.
                    MessageBox.Show(sUpdateSql, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    bCloseToTaskbar = false;
                    Close();
                }
            }
            else
            {
                if (!string.IsNullOrEmpty(frm.L_Error))
                {
                    MessageBox.Show(frm.L_Error, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                // bCloseToTaskbar is set to false before Close on this path, as on every other
                // failure path here.
                bCloseToTaskbar = false;
                Close();
            }
        }
        #endregion
    }
}
