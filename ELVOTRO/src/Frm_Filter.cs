/*
 * Lets the user build a note filter and sort order, and round-trips it as one '|'-separated string
 * in sFilter. The caller fills the lookup lists and the editor name dictionaries, may set sFilter,
 * and then shows the form. Load copies the lists into the drop-downs, then either applies defaults
 * or rebuilds every control from sFilter through pDecodeFilter. On OK, btn_OK_Click checks that
 * each enabled criterion has a value, pCreateFilter writes the 40-field string back to sFilter,
 * and the dialog closes. The checkbox and radio handlers keep each criterion's inputs enabled or
 * visible only while that criterion or sub-mode is active.
 */
using DrareTec;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using VellaRio.SQL;
namespace ELVOTRO {
  /// <summary>
  /// Frm_Filter
  /// </summary>
  public partial class Frm_Filter:Form {
    /// <summary>
    /// Items for the label drop-down. Load copies them once, so all four lists must be filled
    /// before the form is shown.
    /// </summary>
    public List<string> lsLabel { get; set; } = new List<string>();
    /// <summary>
    /// Items for cBox_Mode, copied in Load like the other lists.
    /// </summary>
    public List<string> lsMode { get; set; } = new List<string>();
    /// <summary>
    /// Items for cBox_Level; a decoded level text is only selected if it is still in this list.
    /// </summary>
    public List<string> lsLevel { get; set; } = new List<string>();
    /// <summary>
    /// Editor names as displayed. They should match keys of dicShowVSReal, or the chosen editor
    /// encodes as an empty value.
    /// </summary>
    public List<string> lsEditor { get; set; } = new List<string>();
    /// <summary>
    /// Maps an editor name shown in cbox_Editor to the value stored in field 27. pGetReal reads it
    /// while encoding.
    /// </summary>
    public Dictionary<string,string> dicShowVSReal = new Dictionary<string,string>();
    /// <summary>
    /// Reverse of dicShowVSReal, read by pGetShow while decoding field 27. The two maps must mirror
    /// each other, or a round trip loses the editor selection.
    /// </summary>
    public Dictionary<string,string> dicRealVSShow = new Dictionary<string,string>();
    /// <summary>
    /// The icon is assigned after InitializeComponent, once the designer has built the form.
    /// </summary>
    public Frm_Filter() { InitializeComponent(); this.Icon = Res_LOGO.LOGO; }
    /// <summary>
    /// Input before Load and output after OK. It holds 40 '|'-separated fields. The order is: sort
    /// direction, sort key, then on/value pairs for title, body, label, mode, level and attach.
    /// Then come create (14–18), edit (19–23), type (24–25) and editor (26–27). Then the six
    /// comparison indices (28–33) and the relative-date fields for create (34–36) and edit (37–39).
    /// </summary>
    public string sFilter { get; set; }
    /// <summary>
    /// Returns "" for a name not in the map, so an unknown editor is encoded as an empty value, not
    /// an error.
    /// </summary>
    private string pGetReal(string show) {
      if(dicShowVSReal.ContainsKey(show)) {
        return dicShowVSReal[show];
      } else return "";
    }
    /// <summary>
    /// Returns "" for an unknown stored value; that empty text is what cbox_Editor receives.
    /// </summary>
    private string pGetShow(string real) {
      if(dicRealVSShow.ContainsKey(real)) {
        return dicRealVSShow[real];
      } else return "";
    }
    /// <summary>
    /// Rebuilds every control from sFilter. Most flags are tested against "0", and any other value
    /// counts as on. Indices beyond a flag are read only when that flag is on, so a short string
    /// throws only when it reaches a missing index.
    /// </summary>
    private void pDecodeFilter() {
      // The split relies on no field holding '|'. Free text is stored only after
      // L_Func.EncodeBase64.
      string[] a = sFilter.Split('|');
      // "0" is descending; any other value selects ascending.
      if(a[0]=="0") { rBtn_Order_Desc.Checked=true; rBtn_Order_Asc.Checked=false; }
      else { rBtn_Order_Desc.Checked=false; rBtn_Order_Asc.Checked=true; }
      // "0" sorts by edit time and "1" by creation time; anything else falls through to title.
      if(a[1]=="0") { rBtn_Type_Edit.Checked=true; rBtn_Type_Create.Checked=false; rBtn_Type_Title.Checked=false; }
      else if(a[1]=="1") { rBtn_Type_Edit.Checked=false; rBtn_Type_Create.Checked=true; rBtn_Type_Title.Checked=false; }
      else { rBtn_Type_Edit.Checked=false; rBtn_Type_Create.Checked=false; rBtn_Type_Title.Checked=true; }
      // Setting Checked also fires checkBox_Title_CheckedChanged, which sets Enabled again. The
      // explicit Enabled keeps the state right even when Checked does not change.
      if(a[2]=="0") { checkBox_Title.Checked=false; tBox_Title.Enabled=false; }
      else { checkBox_Title.Checked=true; tBox_Title.Enabled=true; tBox_Title.Text=L_Func.DecodeBase64(a[3]); }
      if(a[4]=="0") { checkBox_Body.Checked=false; tBox_Body.Enabled=false; }
      else { checkBox_Body.Checked=true; tBox_Body.Enabled=true; tBox_Body.Text=L_Func.DecodeBase64(a[5]); }
      // a[28] is the 等于/不等于 index and a[7] is the encoded label. Assigning Text to a DropDownList
      // selects the matching item added in Load, so the label must still exist in lsLabel.
      if(a[6]=="0") { checkBox_Label.Checked=false; cBox_Label.Enabled=false; cbox_Is_Lbl.Enabled=false; }
      else { checkBox_Label.Checked=true; cBox_Label.Enabled=true; cbox_Is_Lbl.Enabled=true; cbox_Is_Lbl.SelectedIndex=Convert.ToInt16(a[28]); cBox_Label.Text=L_Func.DecodeBase64(a[7]); }
      if(a[8]=="0") { checkBox_Mode.Checked=false; cBox_Mode.Enabled=false; cbox_Is_Mode.Enabled=false; }
      else { checkBox_Mode.Checked=true; cBox_Mode.Enabled=true; cbox_Is_Mode.Enabled=true; cbox_Is_Mode.SelectedIndex=Convert.ToInt16(a[29]); cBox_Mode.Text=L_Func.DecodeBase64(a[9]); }
      if(a[10]=="0") { checkBox_Level.Checked=false; cBox_Level.Enabled=false; cbox_Is_Level.Enabled=false; }
      else { checkBox_Level.Checked=true; cBox_Level.Enabled=true; cbox_Is_Level.Enabled=true; cbox_Is_Level.SelectedIndex=Convert.ToInt16(a[30]); cBox_Level.Text=L_Func.DecodeBase64(a[11]); }
      // a[13] values 0, 1 and 2 map to the three cBox_Attach items in their list order.
      if(a[12]=="0") { checkBox_Attach.Checked=false; cBox_Attach.Enabled=false; cbox_Is_Attach.Enabled=false; }
      else { checkBox_Attach.Checked=true; cBox_Attach.Enabled=true; cbox_Is_Attach.Enabled=true; cbox_Is_Attach.SelectedIndex=Convert.ToInt16(a[31]); cBox_Attach.Text=a[13]=="0" ? "没有附件" : (a[13]=="1" ? "普通附件" : "嵌入附件"); }
      // Creation-date block: flag 14, explicit fields 15–18, relative fields 34–36.
      if(a[14]=="0") { checkBox_Create.Checked=false; panel_Create.Enabled=false; } else {
        checkBox_Create.Checked=true; panel_Create.Enabled=true;
        // a[34] "0" means explicit dates; anything else means the relative "last N units" mode.
        if(a[34]=="0") {
          rbtn_Real_Create.Checked=true; rbtn_Near_Create.Checked=false;
          // Field 15 picks the picker display format, and field 16 picks the mode: 0 equals, 1
          // closed range, anything else open. Setting the combo Text also fires their
          // SelectedIndexChanged handlers, which apply the same format and visibility.
          cBox_Create_Type.Text=a[15]=="0" ? "日期" : (a[15]=="1" ? "时间" : "日期时间"); datePicker_Create_End.CustomFormat=datePicker_Create_Start.CustomFormat=a[15]=="0" ? "yyyy-MM-dd" : (a[15]=="1" ? "HH:mm:ss" : "yyyy-MM-dd HH:mm:ss"); cBox_Create_Mode.Text=a[16]=="0" ? "等于" : (a[16]=="1" ? "闭区间" : "开区间");
          if(a[16]=="0") {
            cBox_Create_Open.Visible=false; lbl_Create_Start.Visible=false; lbl_Create_End.Visible=false; datePicker_Create_End.Visible=false;
            // Dates are always stored in full yyyy-MM-dd HH:mm:ss form, whatever display format
            // field 15 chose.
            datePicker_Create_Start.Value=DateTime.ParseExact(L_Func.DecodeBase64(a[17]),"yyyy-MM-dd HH:mm:ss",null);
          } else if(a[16]=="1") {
            cBox_Create_Open.Visible=false; lbl_Create_Start.Visible=true; lbl_Create_End.Visible=true; datePicker_Create_End.Visible=true;
            datePicker_Create_Start.Value=DateTime.ParseExact(L_Func.DecodeBase64(a[17]),"yyyy-MM-dd HH:mm:ss",null);
            datePicker_Create_End.Value=DateTime.ParseExact(L_Func.DecodeBase64(a[18]),"yyyy-MM-dd HH:mm:ss",null);
          } else {
            // In open mode a[17] holds the comparison flag, not a date, and the date sits in
            // a[18]. For example, "...|2|1|<encoded date>" restores "<=" with that date.
            cBox_Create_Open.Visible=true; lbl_Create_Start.Visible=false; lbl_Create_End.Visible=false; datePicker_Create_End.Visible=false;
            cBox_Create_Open.Text=a[17]=="0" ? ">=" : "<=";
            datePicker_Create_Start.Value=DateTime.ParseExact(L_Func.DecodeBase64(a[18]),"yyyy-MM-dd HH:mm:ss",null);
          }
        } else {
          rbtn_Real_Create.Checked=false; rbtn_Near_Create.Checked=true;
          // a[35] indexes 天/月/年 and a[36] is the count. A count outside the designer range 1–1000
          // makes NumericUpDown throw ArgumentOutOfRangeException.
          cbox_Near_Create.SelectedIndex=Convert.ToInt32(a[35]); nud_Near_Create.Value=Convert.ToInt32(a[36]);
        }
      }
      // Edit-date block, laid out exactly like the create block but shifted: flag 19, fields
      // 20–23, relative fields 37–39.
      if(a[19]=="0") { checkBox_Edit.Checked=false; panel_Edit.Enabled=false; } else {
        checkBox_Edit.Checked=true; panel_Edit.Enabled=true;
        if(a[37]=="0") {
          rbtn_Real_Edit.Checked=true; rbtn_Near_Edit.Checked=false;
          cBox_Edit_Type.Text=a[20]=="0" ? "日期" : (a[20]=="1" ? "时间" : "日期时间"); datePicker_Edit_End.CustomFormat=datePicker_Edit_Start.CustomFormat=a[20]=="0" ? "yyyy-MM-dd" : (a[20]=="1" ? "HH:mm:ss" : "yyyy-MM-dd HH:mm:ss"); cBox_Edit_Mode.Text=a[21]=="0" ? "等于" : (a[21]=="1" ? "闭区间" : "开区间");
          if(a[21]=="0") {
            cBox_Edit_Open.Visible=false; lbl_Edit_Start.Visible=false; lbl_Edit_End.Visible=false; datePicker_Edit_End.Visible=false;
            datePicker_Edit_Start.Value=DateTime.ParseExact(L_Func.DecodeBase64(a[22]),"yyyy-MM-dd HH:mm:ss",null);
          } else if(a[21]=="1") {
            cBox_Edit_Open.Visible=false; lbl_Edit_Start.Visible=true; lbl_Edit_End.Visible=true; datePicker_Edit_End.Visible=true;
            datePicker_Edit_Start.Value=DateTime.ParseExact(L_Func.DecodeBase64(a[22]),"yyyy-MM-dd HH:mm:ss",null);
            datePicker_Edit_End.Value=DateTime.ParseExact(L_Func.DecodeBase64(a[23]),"yyyy-MM-dd HH:mm:ss",null);
          } else {
            cBox_Edit_Open.Visible=true; lbl_Edit_Start.Visible=false; lbl_Edit_End.Visible=false; datePicker_Edit_End.Visible=false;
            cBox_Edit_Open.Text=a[22]=="0" ? ">=" : "<=";
            datePicker_Edit_Start.Value=DateTime.ParseExact(L_Func.DecodeBase64(a[23]),"yyyy-MM-dd HH:mm:ss",null);
          }
        } else {
          rbtn_Real_Edit.Checked=false; rbtn_Near_Edit.Checked=true;
          cbox_Near_Edit.SelectedIndex=Convert.ToInt32(a[38]); nud_Near_Edit.Value=Convert.ToInt32(a[39]);
        }
      }
      // a[32] is the comparison index and a[25] indexes 普通笔记/加密笔记 in item order.
      if(a[24]=="0") { checkBox_Type.Checked=false; cbox_Type.Enabled=false; cbox_Is_Type.Enabled=false; }
      else { checkBox_Type.Checked=true; cbox_Type.Enabled=true; cbox_Is_Type.Enabled=true; cbox_Is_Type.SelectedIndex=Convert.ToInt16(a[32]); cbox_Type.SelectedIndex=Convert.ToInt16(a[25]); }
      // Field 27 holds the stored editor value, and pGetShow turns it back into the displayed
      // name.
      if(a[26]=="0") { checkBox_Editor.Checked=false; cbox_Editor.Enabled=false; cbox_Is_Editor.Enabled=false; }
      else { checkBox_Editor.Checked=true; cbox_Editor.Enabled=true; cbox_Is_Editor.Enabled=true; cbox_Is_Editor.SelectedIndex=Convert.ToInt16(a[33]); cbox_Editor.Text=pGetShow(L_Func.DecodeBase64(a[27])); }
    }
    /// <summary>
    /// Writes all 40 fields even for unchecked criteria. Disabled criteria still contribute their
    /// flag as "0" and, for some fields, the control's current state.
    /// </summary>
    private void pCreateFilter() {
      string s_Order = rBtn_Order_Desc.Checked ? "0" : "1";
      string s_Sort = rBtn_Type_Edit.Checked ? "0" : (rBtn_Type_Create.Checked ? "1" : "2");
      // Free text is included only when its criterion is checked; otherwise the field is empty.
      string s_Title_Is = checkBox_Title.Checked ? "1" : "0"; string s_Title_Main = checkBox_Title.Checked ? L_Func.EncodeBase64(tBox_Title.Text) : "";
      string s_Body_Is = checkBox_Body.Checked ? "1" : "0"; string s_Body_Main = checkBox_Body.Checked ? L_Func.EncodeBase64(tBox_Body.Text) : "";
      string s_Lbl_Is = checkBox_Label.Checked ? "1" : "0"; string s_Lbl_Main = checkBox_Label.Checked ? L_Func.EncodeBase64(cBox_Label.Text) : "";
      string s_Mode_Is = checkBox_Mode.Checked ? "1" : "0"; string s_Mode_Main = checkBox_Mode.Checked ? L_Func.EncodeBase64(cBox_Mode.Text) : "";
      string s_Level_Is = checkBox_Level.Checked ? "1" : "0"; string s_Level_Main = checkBox_Level.Checked ? L_Func.EncodeBase64(cBox_Level.Text) : "";
      // The attach value is written regardless of the checkbox. Any text other than the first two
      // items, including empty, becomes "2".
      string s_Attach_Is = checkBox_Attach.Checked ? "1" : "0"; string s_Attach_Main = cBox_Attach.Text=="没有附件" ? "0" : (cBox_Attach.Text=="普通附件" ? "1" : "2");
      string s_Create_Is = checkBox_Create.Checked ? "1" : "0";
      // In relative mode fields 15–18 are empty, and decode never reads them because a[34] is then
      // "1".
      string s_Create_Type = !rbtn_Real_Create.Checked ? "" : (cBox_Create_Type.Text=="日期" ? "0" : (cBox_Create_Type.Text=="时间" ? "1" : "2"));
      string s_Create_Mode = !rbtn_Real_Create.Checked ? "" : (cBox_Create_Mode.Text=="等于" ? "0" : (cBox_Create_Mode.Text=="闭区间" ? "1" : "2"));
      // For 等于 and 闭区间 this field holds the start date. For anything else (开区间) it holds the
      // comparison flag: 0 for ">=", 1 for "<=".
      string s_Create_Main_Start = !rbtn_Real_Create.Checked ? "" : (cBox_Create_Mode.Text=="等于" ? L_Func.EncodeBase64(datePicker_Create_Start.Value.ToString("yyyy-MM-dd HH:mm:ss")) : (cBox_Create_Mode.Text=="闭区间" ? L_Func.EncodeBase64(datePicker_Create_Start.Value.ToString("yyyy-MM-dd HH:mm:ss")) : (cBox_Create_Open.Text==">=" ? "0" : "1")));
      // Closed range stores the end date. Otherwise the start date is stored again, which puts the
      // open-mode date at field 18 where decode expects it; equals mode just duplicates it.
      string s_Create_Main_End = !rbtn_Real_Create.Checked ? "" : (cBox_Create_Mode.Text=="闭区间" ? L_Func.EncodeBase64(datePicker_Create_End.Value.ToString("yyyy-MM-dd HH:mm:ss")) : L_Func.EncodeBase64(datePicker_Create_Start.Value.ToString("yyyy-MM-dd HH:mm:ss")));
      string s_Edit_Is = checkBox_Edit.Checked ? "1" : "0";
      string s_Edit_Type = !rbtn_Real_Edit.Checked ? "" : (cBox_Edit_Type.Text=="日期" ? "0" : (cBox_Edit_Type.Text=="时间" ? "1" : "2"));
      string s_Edit_Mode = !rbtn_Real_Edit.Checked ? "" : (cBox_Edit_Mode.Text=="等于" ? "0" : (cBox_Edit_Mode.Text=="闭区间" ? "1" : "2"));
      string s_Edit_Main_Start = !rbtn_Real_Edit.Checked ? "" : (cBox_Edit_Mode.Text=="等于" ? L_Func.EncodeBase64(datePicker_Edit_Start.Value.ToString("yyyy-MM-dd HH:mm:ss")) : (cBox_Edit_Mode.Text=="闭区间" ? L_Func.EncodeBase64(datePicker_Edit_Start.Value.ToString("yyyy-MM-dd HH:mm:ss")) : (cBox_Edit_Open.Text==">=" ? "0" : "1")));
      string s_Edit_Main_End = !rbtn_Real_Edit.Checked ? "" : (cBox_Edit_Mode.Text=="闭区间" ? L_Func.EncodeBase64(datePicker_Edit_End.Value.ToString("yyyy-MM-dd HH:mm:ss")) : L_Func.EncodeBase64(datePicker_Edit_Start.Value.ToString("yyyy-MM-dd HH:mm:ss")));
      // Any text other than 普通笔记 encodes as "1", matching cbox_Type's item indices.
      string s_Type_Is = checkBox_Type.Checked ? "1" : "0"; string s_Type_Main = cbox_Type.Text=="普通笔记" ? "0" : "1";
      string s_Editor_Is = checkBox_Editor.Checked ? "1" : "0"; string s_Editor_Main = checkBox_Editor.Checked ? L_Func.EncodeBase64(pGetReal(cbox_Editor.Text)) : "";
      // SelectedIndex is -1 when nothing is chosen, giving "-1". Decode applies these indices only
      // when the matching criterion is on, and OK validation ensures a choice then.
      string s_Lbl_Are = cbox_Is_Lbl.SelectedIndex.ToString();
      string s_Mode_Are = cbox_Is_Mode.SelectedIndex.ToString();
      string s_Level_Are = cbox_Is_Level.SelectedIndex.ToString();
      string s_Attach_Are = cbox_Is_Attach.SelectedIndex.ToString();
      string s_Type_Are = cbox_Is_Type.SelectedIndex.ToString();
      string s_Editor_Are = cbox_Is_Editor.SelectedIndex.ToString();
      // Same convention decode tests: "0" explicit, "1" relative.
      string s_Create_Is_Real = rbtn_Real_Create.Checked ? "0" : "1";
      string s_Create_Near_Type = cbox_Near_Create.SelectedIndex.ToString();
      // The designer gives the count no decimal places, so this yields plain integer text such as
      // "7", which Convert.ToInt32 reads back.
      string s_Create_Near_Num = nud_Near_Create.Value.ToString();
      string s_Edit_Is_Real = rbtn_Real_Edit.Checked ? "0" : "1";
      string s_Edit_Near_Type = cbox_Near_Edit.SelectedIndex.ToString();
      string s_Edit_Near_Num = nud_Near_Edit.Value.ToString();
      // Concatenation order defines every index used in pDecodeFilter. A new field must be
      // appended at the end, with matching decode indices.
      sFilter=s_Order+"|"+s_Sort+"|"+s_Title_Is+"|"+s_Title_Main+"|"+s_Body_Is+"|"+s_Body_Main+"|"+s_Lbl_Is+"|"+s_Lbl_Main+"|"+s_Mode_Is+"|"+s_Mode_Main+"|"+s_Level_Is+"|"+s_Level_Main+"|"+s_Attach_Is+"|"+s_Attach_Main+"|"+s_Create_Is+"|"+s_Create_Type+"|"+s_Create_Mode+"|"+s_Create_Main_Start+"|"+s_Create_Main_End+"|"+s_Edit_Is+"|"+s_Edit_Type+"|"+s_Edit_Mode+"|"+s_Edit_Main_Start+"|"+s_Edit_Main_End+"|"+s_Type_Is+"|"+s_Type_Main+"|"+s_Editor_Is+"|"+s_Editor_Main+"|"+s_Lbl_Are+"|"+s_Mode_Are+"|"+s_Level_Are+"|"+s_Attach_Are+"|"+s_Type_Are+"|"+s_Editor_Are+"|"+s_Create_Is_Real+"|"+s_Create_Near_Type+"|"+s_Create_Near_Num+"|"+s_Edit_Is_Real+"|"+s_Edit_Near_Type+"|"+s_Edit_Near_Num;
    }

    /// <summary>
    /// Frm_Filter窗体_加载
    /// </summary>
    private void Frm_Filter_Load(object sender,EventArgs e) {
      //标签
      this.cBox_Label.Items.Clear();
      // Lists are cleared before refilling so that loading the form again does not duplicate
      // items.
      this.cBox_Level.Items.Clear();
      this.cBox_Mode.Items.Clear();
      // BeginUpdate/EndUpdate suspend redrawing while the items are added.
      this.cBox_Label.BeginUpdate();
      foreach(var item in lsLabel) {
        cBox_Label.Items.Add(item);
      }
      this.cBox_Label.EndUpdate();
      this.cBox_Level.BeginUpdate();
      foreach(var item in lsLevel) {
        cBox_Level.Items.Add(item);
      }
      this.cBox_Level.EndUpdate();
      this.cBox_Mode.BeginUpdate();
      foreach(var item in lsMode) {
        cBox_Mode.Items.Add(item);
      }
      this.cBox_Mode.EndUpdate();
      //编辑器
      this.cbox_Editor.Items.Clear();
      this.cbox_Editor.BeginUpdate();
      foreach(var item in lsEditor) {
        cbox_Editor.Items.Add(item);
      }
      this.cbox_Editor.EndUpdate();
      //默认
      if(string.IsNullOrEmpty(sFilter)) {
        // Resets each criterion to off with its input disabled.
        this.rBtn_Order_Desc.Checked=true;
        this.rBtn_Type_Edit.Checked=true;
        this.checkBox_Title.Checked=false; tBox_Title.Enabled=false;
        this.checkBox_Body.Checked=false; tBox_Body.Enabled=false;
        this.checkBox_Label.Checked=false; cBox_Label.Enabled=false;
        this.checkBox_Mode.Checked=false; cBox_Mode.Enabled=false;
        this.checkBox_Level.Checked=false; cBox_Level.Enabled=false;
        this.checkBox_Attach.Checked=false; cBox_Attach.Enabled=false;
        this.checkBox_Create.Checked=false; panel_Create.Enabled=false;
        this.checkBox_Edit.Checked=false; panel_Edit.Enabled=false;
        this.checkBox_Type.Checked=false; cbox_Type.Enabled=false;
        this.checkBox_Editor.Checked=false; cbox_Editor.Enabled=false;
        // Comparison drop-downs are disabled here directly. The checkboxes start unchecked, so
        // setting Checked=false raises no CheckedChanged event to do it.
        cbox_Is_Lbl.Enabled=false;
        cbox_Is_Mode.Enabled=false;
        cbox_Is_Type.Enabled=false;
        cbox_Is_Level.Enabled=false;
        cbox_Is_Attach.Enabled=false;
        cbox_Is_Editor.Enabled=false;
      } else {
        // A malformed string makes pDecodeFilter throw, and Load does not catch it.
        this.pDecodeFilter();
      }
    }
    /// <summary>
    /// 取消_按钮_点击
    /// </summary>
    private void btn_Cancel_Click(object sender,EventArgs e) { this.DialogResult=System.Windows.Forms.DialogResult.Cancel; }
    /// <summary>
    /// 确定_按钮_点击
    /// </summary>
    private void btn_OK_Click(object sender,EventArgs e) {
      // Checks each enabled criterion in order. The first empty value shows a tip beside its
      // control and returns, so the dialog stays open and sFilter stays as it was.
      if(checkBox_Title.Checked) {
        if(string.IsNullOrEmpty(tBox_Title.Text)) { LTipSimple.Show(tBox_Title,"标题为空！",LTipMsg.Color_459,LTipLook.Sharp); return; }
      }
      if(checkBox_Body.Checked) {
        if(string.IsNullOrEmpty(tBox_Body.Text)) { LTipSimple.Show(tBox_Body,"正文为空！",LTipMsg.Color_459,LTipLook.Sharp); return; }
      }
      if(checkBox_Label.Checked) {
        if(string.IsNullOrEmpty(cbox_Is_Lbl.Text)) { LTipSimple.Show(cbox_Is_Lbl,"标签为空！",LTipMsg.Color_459,LTipLook.Sharp); return; }
        if(string.IsNullOrEmpty(cBox_Label.Text)) { LTipSimple.Show(cBox_Label,"标签为空！",LTipMsg.Color_459,LTipLook.Sharp); return; }
      }
      if(checkBox_Mode.Checked) {
        if(string.IsNullOrEmpty(cbox_Is_Mode.Text)) { LTipSimple.Show(cbox_Is_Mode,"类别为空！",LTipMsg.Color_459,LTipLook.Sharp); return; }
        if(string.IsNullOrEmpty(cBox_Mode.Text)) { LTipSimple.Show(cBox_Mode,"类别为空！",LTipMsg.Color_459,LTipLook.Sharp); return; }
      }
      if(checkBox_Level.Checked) {
        if(string.IsNullOrEmpty(cbox_Is_Level.Text)) { LTipSimple.Show(cbox_Is_Level,"级别为空！",LTipMsg.Color_459,LTipLook.Sharp); return; }
        if(string.IsNullOrEmpty(cBox_Level.Text)) { LTipSimple.Show(cBox_Level,"级别为空！",LTipMsg.Color_459,LTipLook.Sharp); return; }
      }
      if(checkBox_Attach.Checked) {
        if(string.IsNullOrEmpty(cbox_Is_Attach.Text)) { LTipSimple.Show(cbox_Is_Attach,"附件为空！",LTipMsg.Color_459,LTipLook.Sharp); return; }
        if(string.IsNullOrEmpty(cBox_Attach.Text)) { LTipSimple.Show(cBox_Attach,"附件为空！",LTipMsg.Color_459,LTipLook.Sharp); return; }
      }
      if(checkBox_Create.Checked) {
        if(rbtn_Real_Create.Checked) {
          if(string.IsNullOrEmpty(cBox_Create_Type.Text)||string.IsNullOrEmpty(cBox_Create_Mode.Text)) { LTipSimple.Show(cBox_Create_Mode,"创建日期为空！",LTipMsg.Color_459,LTipLook.Sharp); return; }
          // The comparison choice is required only while it is visible, which is only in 开区间 mode.
          if(cBox_Create_Open.Visible==true) {
            if(string.IsNullOrEmpty(cBox_Create_Open.Text)) { LTipSimple.Show(cBox_Create_Open,"创建日期为空！",LTipMsg.Color_459,LTipLook.Sharp); return; }
          }
        } else {
          // In relative mode only the unit needs checking, because NumericUpDown keeps the count
          // within 1–1000.
          if(string.IsNullOrEmpty(cbox_Near_Create.Text)) { LTipSimple.Show(cbox_Near_Create,"日期为空！",LTipMsg.Color_459,LTipLook.Sharp); return; }
        }
      }
      if(checkBox_Edit.Checked) {
        if(rbtn_Real_Edit.Checked) {
          if(string.IsNullOrEmpty(cBox_Edit_Type.Text)||string.IsNullOrEmpty(cBox_Edit_Mode.Text)) { LTipSimple.Show(cBox_Edit_Mode,"最后修改日期为空！",LTipMsg.Color_459,LTipLook.Sharp); return; }
          if(cBox_Edit_Open.Visible==true) {
            if(string.IsNullOrEmpty(cBox_Edit_Open.Text)) { LTipSimple.Show(cBox_Edit_Open,"最后修改日期为空！",LTipMsg.Color_459,LTipLook.Sharp); return; }
          }
        } else {
          if(string.IsNullOrEmpty(cbox_Near_Edit.Text)) { LTipSimple.Show(cbox_Near_Edit,"日期为空！",LTipMsg.Color_459,LTipLook.Sharp); return; }
        }
      }
      if(checkBox_Type.Checked) {
        if(string.IsNullOrEmpty(cbox_Is_Type.Text)) { LTipSimple.Show(cbox_Is_Type,"类型为空！",LTipMsg.Color_459,LTipLook.Sharp); return; }
        if(string.IsNullOrEmpty(cbox_Type.Text)) { LTipSimple.Show(cbox_Type,"类型为空！",LTipMsg.Color_459,LTipLook.Sharp); return; }
      }
      if(checkBox_Editor.Checked) {
        if(string.IsNullOrEmpty(cbox_Is_Editor.Text)) { LTipSimple.Show(cbox_Is_Editor,"格式为空！",LTipMsg.Color_459,LTipLook.Sharp); return; }
        if(string.IsNullOrEmpty(cbox_Editor.Text)) { LTipSimple.Show(cbox_Editor,"格式为空！",LTipMsg.Color_459,LTipLook.Sharp); return; }
      }
      // sFilter is written before DialogResult is set, so a caller reading it after an OK result
      // sees the new value.
      pCreateFilter();
      // Setting DialogResult on a modal form closes it.
      this.DialogResult=System.Windows.Forms.DialogResult.OK;
    }
    #region 过滤控件的打勾、填值、修改更新 事件
    #region 标题
    private void checkBox_Title_CheckedChanged(object sender,EventArgs e) { tBox_Title.Enabled=checkBox_Title.Checked; }
    #endregion
    #region 正文
    private void checkBox_Body_CheckedChanged(object sender,EventArgs e) { tBox_Body.Enabled=checkBox_Body.Checked; }
    #endregion
    #region 标签
    /// <summary>
    /// The chained assignment enables or disables the comparison and value drop-downs together.
    /// </summary>
    private void checkBox_Label_CheckedChanged(object sender,EventArgs e) { cbox_Is_Lbl.Enabled=cBox_Label.Enabled=checkBox_Label.Checked; }
    #endregion
    #region 类别
    private void checkBox_Mode_CheckedChanged(object sender,EventArgs e) { cbox_Is_Mode.Enabled=cBox_Mode.Enabled=checkBox_Mode.Checked; }
    #endregion
    #region 级别
    private void checkBox_Level_CheckedChanged(object sender,EventArgs e) { cbox_Is_Level.Enabled=cBox_Level.Enabled=checkBox_Level.Checked; }
    #endregion
    #region 附件
    private void checkBox_Attach_CheckedChanged(object sender,EventArgs e) { cbox_Is_Attach.Enabled=cBox_Attach.Enabled=checkBox_Attach.Checked; }
    #endregion
    #region 创建
    private void checkBox_Create_CheckedChanged(object sender,EventArgs e) { panel_Create.Enabled=checkBox_Create.Checked; }
    #region 数据格式
    /// <summary>
    /// Only the display format changes; pCreateFilter always serializes the full date and time.
    /// Text other than the three items leaves the format as it is.
    /// </summary>
    private void cBox_Create_Type_SelectedIndexChanged(object sender,EventArgs e) {
      if(cBox_Create_Type.Text=="日期") {
        datePicker_Create_Start.CustomFormat="yyyy-MM-dd"; datePicker_Create_End.CustomFormat="yyyy-MM-dd";
      } else if(cBox_Create_Type.Text=="时间") {
        datePicker_Create_Start.CustomFormat="HH:mm:ss"; datePicker_Create_End.CustomFormat="HH:mm:ss";
      } else if(cBox_Create_Type.Text=="日期时间") {
        datePicker_Create_Start.CustomFormat="yyyy-MM-dd HH:mm:ss"; datePicker_Create_End.CustomFormat="yyyy-MM-dd HH:mm:ss";
      }
    }
    #endregion
    #region 筛选方式
    /// <summary>
    /// 等于 shows only the start picker, 开区间 adds the &gt;=/&lt;= choice, and 闭区间 shows both pickers
    /// with their labels.
    /// </summary>
    private void cBox_Create_Mode_SelectedIndexChanged(object sender,EventArgs e) {
      if(cBox_Create_Mode.Text=="等于") { cBox_Create_Open.Visible=false; lbl_Create_Start.Visible=false; lbl_Create_End.Visible=false; datePicker_Create_End.Visible=false; }
      else if(cBox_Create_Mode.Text=="开区间") { cBox_Create_Open.Visible=true; lbl_Create_Start.Visible=false; lbl_Create_End.Visible=false; datePicker_Create_End.Visible=false; }
      else if(cBox_Create_Mode.Text=="闭区间") { cBox_Create_Open.Visible=false; lbl_Create_Start.Visible=true; lbl_Create_End.Visible=true; datePicker_Create_End.Visible=true; }
    }
    #endregion
    #endregion
    #region 修改
    private void checkBox_Edit_CheckedChanged(object sender,EventArgs e) { panel_Edit.Enabled=checkBox_Edit.Checked; }
    #region 数据格式
    private void cBox_Edit_Type_SelectedIndexChanged(object sender,EventArgs e) {
      if(cBox_Edit_Type.Text=="日期") {
        datePicker_Edit_Start.CustomFormat="yyyy-MM-dd"; datePicker_Edit_End.CustomFormat="yyyy-MM-dd";
      } else if(cBox_Edit_Type.Text=="时间") {
        datePicker_Edit_Start.CustomFormat="HH:mm:ss"; datePicker_Edit_End.CustomFormat="HH:mm:ss";
      } else if(cBox_Edit_Type.Text=="日期时间") {
        datePicker_Edit_Start.CustomFormat="yyyy-MM-dd HH:mm:ss"; datePicker_Edit_End.CustomFormat="yyyy-MM-dd HH:mm:ss";
      }
    }
    #endregion
    #region 筛选方式
    private void cBox_Edit_Mode_SelectedIndexChanged(object sender,EventArgs e) {
      if(cBox_Edit_Mode.Text=="等于") { cBox_Edit_Open.Visible=false; lbl_Edit_Start.Visible=false; lbl_Edit_End.Visible=false; datePicker_Edit_End.Visible=false; }
      else if(cBox_Edit_Mode.Text=="开区间") { cBox_Edit_Open.Visible=true; lbl_Edit_Start.Visible=false; lbl_Edit_End.Visible=false; datePicker_Edit_End.Visible=false; }
      else if(cBox_Edit_Mode.Text=="闭区间") { cBox_Edit_Open.Visible=false; lbl_Edit_Start.Visible=true; lbl_Edit_End.Visible=true; datePicker_Edit_End.Visible=true; }
    }
    #endregion
    #endregion
    #region 类型
    private void checkBox_Type_CheckedChanged(object sender,EventArgs e) { cbox_Is_Type.Enabled=cbox_Type.Enabled=checkBox_Type.Checked; }
    #endregion
    #region 格式
    private void checkBox_Editor_CheckedChanged(object sender,EventArgs e) { cbox_Is_Editor.Enabled=cbox_Editor.Enabled=checkBox_Editor.Checked; }
    #endregion
    #region 真实
    /// <summary>
    /// Enables exactly one of the explicit and relative sub-panels. This also runs when decode or
    /// the designer toggles the radio.
    /// </summary>
    private void rbtn_Real_Create_CheckedChanged(object sender,EventArgs e) {
      panel_Create_Real.Enabled=rbtn_Real_Create.Checked; panel_Create_Near.Enabled=!rbtn_Real_Create.Checked;
    }
    private void rbtn_Real_Edit_CheckedChanged(object sender,EventArgs e) {
      panel_Edit_Real.Enabled=rbtn_Real_Edit.Checked; panel_Edit_Near.Enabled=!rbtn_Real_Edit.Checked;
    }
    #endregion
    #endregion
  }
}
