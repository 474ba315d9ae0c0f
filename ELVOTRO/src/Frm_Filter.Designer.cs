namespace ELVOTRO {
  partial class Frm_Filter {
    private System.ComponentModel.IContainer components = null;
    protected override void Dispose(bool disposing) {
      if(disposing&&(components!=null)) {
        components.Dispose();
      }
      base.Dispose(disposing);
    }
    #region Windows Form Designer generated code
    private void InitializeComponent() {
      this.btn_OK = new System.Windows.Forms.Button();
      this.btn_Cancel = new System.Windows.Forms.Button();
      this.groupBox1 = new System.Windows.Forms.GroupBox();
      this.panel2 = new System.Windows.Forms.Panel();
      this.rBtn_Type_Title = new System.Windows.Forms.RadioButton();
      this.rBtn_Type_Edit = new System.Windows.Forms.RadioButton();
      this.rBtn_Type_Create = new System.Windows.Forms.RadioButton();
      this.panel1 = new System.Windows.Forms.Panel();
      this.rBtn_Order_Desc = new System.Windows.Forms.RadioButton();
      this.rBtn_Order_Asc = new System.Windows.Forms.RadioButton();
      this.groupBox2 = new System.Windows.Forms.GroupBox();
      this.panel_Edit = new System.Windows.Forms.Panel();
      this.panel_Edit_Near = new System.Windows.Forms.Panel();
      this.cbox_Near_Edit = new System.Windows.Forms.ComboBox();
      this.nud_Near_Edit = new System.Windows.Forms.NumericUpDown();
      this.label2 = new System.Windows.Forms.Label();
      this.rbtn_Near_Edit = new System.Windows.Forms.RadioButton();
      this.rbtn_Real_Edit = new System.Windows.Forms.RadioButton();
      this.panel_Edit_Real = new System.Windows.Forms.Panel();
      this.lbl_Edit_End = new System.Windows.Forms.Label();
      this.lbl_Edit_Start = new System.Windows.Forms.Label();
      this.datePicker_Edit_End = new System.Windows.Forms.DateTimePicker();
      this.cBox_Edit_Open = new System.Windows.Forms.ComboBox();
      this.datePicker_Edit_Start = new System.Windows.Forms.DateTimePicker();
      this.cBox_Edit_Mode = new System.Windows.Forms.ComboBox();
      this.cBox_Edit_Type = new System.Windows.Forms.ComboBox();
      this.panel_Create = new System.Windows.Forms.Panel();
      this.panel_Create_Near = new System.Windows.Forms.Panel();
      this.cbox_Near_Create = new System.Windows.Forms.ComboBox();
      this.nud_Near_Create = new System.Windows.Forms.NumericUpDown();
      this.label1 = new System.Windows.Forms.Label();
      this.rbtn_Near_Create = new System.Windows.Forms.RadioButton();
      this.rbtn_Real_Create = new System.Windows.Forms.RadioButton();
      this.panel_Create_Real = new System.Windows.Forms.Panel();
      this.lbl_Create_End = new System.Windows.Forms.Label();
      this.lbl_Create_Start = new System.Windows.Forms.Label();
      this.datePicker_Create_End = new System.Windows.Forms.DateTimePicker();
      this.cBox_Create_Open = new System.Windows.Forms.ComboBox();
      this.datePicker_Create_Start = new System.Windows.Forms.DateTimePicker();
      this.cBox_Create_Mode = new System.Windows.Forms.ComboBox();
      this.cBox_Create_Type = new System.Windows.Forms.ComboBox();
      this.cbox_Is_Editor = new System.Windows.Forms.ComboBox();
      this.cbox_Is_Attach = new System.Windows.Forms.ComboBox();
      this.cbox_Is_Mode = new System.Windows.Forms.ComboBox();
      this.cbox_Is_Type = new System.Windows.Forms.ComboBox();
      this.cbox_Is_Level = new System.Windows.Forms.ComboBox();
      this.cbox_Is_Lbl = new System.Windows.Forms.ComboBox();
      this.cbox_Editor = new System.Windows.Forms.ComboBox();
      this.checkBox_Editor = new System.Windows.Forms.CheckBox();
      this.cbox_Type = new System.Windows.Forms.ComboBox();
      this.checkBox_Type = new System.Windows.Forms.CheckBox();
      this.cBox_Attach = new System.Windows.Forms.ComboBox();
      this.checkBox_Attach = new System.Windows.Forms.CheckBox();
      this.checkBox_Edit = new System.Windows.Forms.CheckBox();
      this.checkBox_Create = new System.Windows.Forms.CheckBox();
      this.cBox_Level = new System.Windows.Forms.ComboBox();
      this.checkBox_Level = new System.Windows.Forms.CheckBox();
      this.cBox_Mode = new System.Windows.Forms.ComboBox();
      this.checkBox_Mode = new System.Windows.Forms.CheckBox();
      this.cBox_Label = new System.Windows.Forms.ComboBox();
      this.checkBox_Label = new System.Windows.Forms.CheckBox();
      this.tBox_Body = new System.Windows.Forms.TextBox();
      this.checkBox_Body = new System.Windows.Forms.CheckBox();
      this.tBox_Title = new System.Windows.Forms.TextBox();
      this.checkBox_Title = new System.Windows.Forms.CheckBox();
      this.groupBox1.SuspendLayout();
      this.panel2.SuspendLayout();
      this.panel1.SuspendLayout();
      this.groupBox2.SuspendLayout();
      this.panel_Edit.SuspendLayout();
      this.panel_Edit_Near.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.nud_Near_Edit)).BeginInit();
      this.panel_Edit_Real.SuspendLayout();
      this.panel_Create.SuspendLayout();
      this.panel_Create_Near.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.nud_Near_Create)).BeginInit();
      this.panel_Create_Real.SuspendLayout();
      this.SuspendLayout();
      //
      // btn_OK
      //
      this.btn_OK.BackColor = System.Drawing.Color.CornflowerBlue;
      this.btn_OK.FlatAppearance.BorderColor = System.Drawing.Color.Black;
      this.btn_OK.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
      this.btn_OK.Font = new System.Drawing.Font("微软雅黑",12F);
      this.btn_OK.ForeColor = System.Drawing.Color.White;
      this.btn_OK.Location = new System.Drawing.Point(833,274);
      this.btn_OK.Margin = new System.Windows.Forms.Padding(2);
      this.btn_OK.Name = "btn_OK";
      this.btn_OK.Size = new System.Drawing.Size(129,61);
      this.btn_OK.TabIndex = 9;
      this.btn_OK.Text = "确定";
      this.btn_OK.UseVisualStyleBackColor = false;
      this.btn_OK.Click += new System.EventHandler(this.btn_OK_Click);
      //
      // btn_Cancel
      //
      this.btn_Cancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
      this.btn_Cancel.Location = new System.Drawing.Point(833,230);
      this.btn_Cancel.Margin = new System.Windows.Forms.Padding(2);
      this.btn_Cancel.Name = "btn_Cancel";
      this.btn_Cancel.Size = new System.Drawing.Size(129,32);
      this.btn_Cancel.TabIndex = 10;
      this.btn_Cancel.Text = "取消";
      this.btn_Cancel.UseVisualStyleBackColor = true;
      this.btn_Cancel.Click += new System.EventHandler(this.btn_Cancel_Click);
      //
      // groupBox1
      //
      this.groupBox1.Controls.Add(this.panel2);
      this.groupBox1.Controls.Add(this.panel1);
      this.groupBox1.Location = new System.Drawing.Point(827,12);
      this.groupBox1.Name = "groupBox1";
      this.groupBox1.Size = new System.Drawing.Size(147,200);
      this.groupBox1.TabIndex = 11;
      this.groupBox1.TabStop = false;
      this.groupBox1.Text = "排序方式";
      //
      // panel2
      //
      this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.panel2.Controls.Add(this.rBtn_Type_Title);
      this.panel2.Controls.Add(this.rBtn_Type_Edit);
      this.panel2.Controls.Add(this.rBtn_Type_Create);
      this.panel2.Location = new System.Drawing.Point(6,62);
      this.panel2.Name = "panel2";
      this.panel2.Size = new System.Drawing.Size(129,130);
      this.panel2.TabIndex = 2;
      //
      // rBtn_Type_Title
      //
      this.rBtn_Type_Title.AutoSize = true;
      this.rBtn_Type_Title.Location = new System.Drawing.Point(5,57);
      this.rBtn_Type_Title.Name = "rBtn_Type_Title";
      this.rBtn_Type_Title.Size = new System.Drawing.Size(50,21);
      this.rBtn_Type_Title.TabIndex = 2;
      this.rBtn_Type_Title.Text = "标题";
      this.rBtn_Type_Title.UseVisualStyleBackColor = true;
      //
      // rBtn_Type_Edit
      //
      this.rBtn_Type_Edit.AutoSize = true;
      this.rBtn_Type_Edit.Checked = true;
      this.rBtn_Type_Edit.Location = new System.Drawing.Point(5,3);
      this.rBtn_Type_Edit.Name = "rBtn_Type_Edit";
      this.rBtn_Type_Edit.Size = new System.Drawing.Size(98,21);
      this.rBtn_Type_Edit.TabIndex = 1;
      this.rBtn_Type_Edit.TabStop = true;
      this.rBtn_Type_Edit.Text = "最后修改时间";
      this.rBtn_Type_Edit.UseVisualStyleBackColor = true;
      //
      // rBtn_Type_Create
      //
      this.rBtn_Type_Create.AutoSize = true;
      this.rBtn_Type_Create.Location = new System.Drawing.Point(5,30);
      this.rBtn_Type_Create.Name = "rBtn_Type_Create";
      this.rBtn_Type_Create.Size = new System.Drawing.Size(74,21);
      this.rBtn_Type_Create.TabIndex = 0;
      this.rBtn_Type_Create.Text = "创建时间";
      this.rBtn_Type_Create.UseVisualStyleBackColor = true;
      //
      // panel1
      //
      this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.panel1.Controls.Add(this.rBtn_Order_Desc);
      this.panel1.Controls.Add(this.rBtn_Order_Asc);
      this.panel1.Location = new System.Drawing.Point(6,22);
      this.panel1.Name = "panel1";
      this.panel1.Size = new System.Drawing.Size(129,34);
      this.panel1.TabIndex = 0;
      //
      // rBtn_Order_Desc
      //
      this.rBtn_Order_Desc.AutoSize = true;
      this.rBtn_Order_Desc.Checked = true;
      this.rBtn_Order_Desc.Location = new System.Drawing.Point(5,3);
      this.rBtn_Order_Desc.Name = "rBtn_Order_Desc";
      this.rBtn_Order_Desc.Size = new System.Drawing.Size(50,21);
      this.rBtn_Order_Desc.TabIndex = 1;
      this.rBtn_Order_Desc.TabStop = true;
      this.rBtn_Order_Desc.Text = "降序";
      this.rBtn_Order_Desc.UseVisualStyleBackColor = true;
      //
      // rBtn_Order_Asc
      //
      this.rBtn_Order_Asc.AutoSize = true;
      this.rBtn_Order_Asc.Location = new System.Drawing.Point(61,3);
      this.rBtn_Order_Asc.Name = "rBtn_Order_Asc";
      this.rBtn_Order_Asc.Size = new System.Drawing.Size(50,21);
      this.rBtn_Order_Asc.TabIndex = 0;
      this.rBtn_Order_Asc.Text = "升序";
      this.rBtn_Order_Asc.UseVisualStyleBackColor = true;
      //
      // groupBox2
      //
      this.groupBox2.Controls.Add(this.panel_Edit);
      this.groupBox2.Controls.Add(this.panel_Create);
      this.groupBox2.Controls.Add(this.cbox_Is_Editor);
      this.groupBox2.Controls.Add(this.cbox_Is_Attach);
      this.groupBox2.Controls.Add(this.cbox_Is_Mode);
      this.groupBox2.Controls.Add(this.cbox_Is_Type);
      this.groupBox2.Controls.Add(this.cbox_Is_Level);
      this.groupBox2.Controls.Add(this.cbox_Is_Lbl);
      this.groupBox2.Controls.Add(this.cbox_Editor);
      this.groupBox2.Controls.Add(this.checkBox_Editor);
      this.groupBox2.Controls.Add(this.cbox_Type);
      this.groupBox2.Controls.Add(this.checkBox_Type);
      this.groupBox2.Controls.Add(this.cBox_Attach);
      this.groupBox2.Controls.Add(this.checkBox_Attach);
      this.groupBox2.Controls.Add(this.checkBox_Edit);
      this.groupBox2.Controls.Add(this.checkBox_Create);
      this.groupBox2.Controls.Add(this.cBox_Level);
      this.groupBox2.Controls.Add(this.checkBox_Level);
      this.groupBox2.Controls.Add(this.cBox_Mode);
      this.groupBox2.Controls.Add(this.checkBox_Mode);
      this.groupBox2.Controls.Add(this.cBox_Label);
      this.groupBox2.Controls.Add(this.checkBox_Label);
      this.groupBox2.Controls.Add(this.tBox_Body);
      this.groupBox2.Controls.Add(this.checkBox_Body);
      this.groupBox2.Controls.Add(this.tBox_Title);
      this.groupBox2.Controls.Add(this.checkBox_Title);
      this.groupBox2.Location = new System.Drawing.Point(12,12);
      this.groupBox2.Name = "groupBox2";
      this.groupBox2.Size = new System.Drawing.Size(809,462);
      this.groupBox2.TabIndex = 12;
      this.groupBox2.TabStop = false;
      this.groupBox2.Text = "过滤内容";
      //
      // panel_Edit
      //
      this.panel_Edit.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.panel_Edit.Controls.Add(this.panel_Edit_Near);
      this.panel_Edit.Controls.Add(this.rbtn_Near_Edit);
      this.panel_Edit.Controls.Add(this.rbtn_Real_Edit);
      this.panel_Edit.Controls.Add(this.panel_Edit_Real);
      this.panel_Edit.Location = new System.Drawing.Point(304,267);
      this.panel_Edit.Name = "panel_Edit";
      this.panel_Edit.Size = new System.Drawing.Size(493,184);
      this.panel_Edit.TabIndex = 27;
      //
      // panel_Edit_Near
      //
      this.panel_Edit_Near.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.panel_Edit_Near.Controls.Add(this.cbox_Near_Edit);
      this.panel_Edit_Near.Controls.Add(this.nud_Near_Edit);
      this.panel_Edit_Near.Controls.Add(this.label2);
      this.panel_Edit_Near.Enabled = false;
      this.panel_Edit_Near.Location = new System.Drawing.Point(36,133);
      this.panel_Edit_Near.Name = "panel_Edit_Near";
      this.panel_Edit_Near.Size = new System.Drawing.Size(196,44);
      this.panel_Edit_Near.TabIndex = 15;
      //
      // cbox_Near_Edit
      //
      this.cbox_Near_Edit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.cbox_Near_Edit.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
      this.cbox_Near_Edit.FormattingEnabled = true;
      this.cbox_Near_Edit.Items.AddRange(new object[] { "天","月","年" });
      this.cbox_Near_Edit.Location = new System.Drawing.Point(109,6);
      this.cbox_Near_Edit.Name = "cbox_Near_Edit";
      this.cbox_Near_Edit.Size = new System.Drawing.Size(65,25);
      this.cbox_Near_Edit.TabIndex = 27;
      //
      // nud_Near_Edit
      //
      this.nud_Near_Edit.Location = new System.Drawing.Point(42,8);
      this.nud_Near_Edit.Maximum = new decimal(new int[] { 1000,0,0,0 });
      this.nud_Near_Edit.Minimum = new decimal(new int[] { 1,0,0,0 });
      this.nud_Near_Edit.Name = "nud_Near_Edit";
      this.nud_Near_Edit.Size = new System.Drawing.Size(61,23);
      this.nud_Near_Edit.TabIndex = 15;
      this.nud_Near_Edit.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
      this.nud_Near_Edit.Value = new decimal(new int[] { 1,0,0,0 });
      //
      // label2
      //
      this.label2.AutoSize = true;
      this.label2.Location = new System.Drawing.Point(4,10);
      this.label2.Name = "label2";
      this.label2.Size = new System.Drawing.Size(32,17);
      this.label2.TabIndex = 14;
      this.label2.Text = "最近";
      //
      // rbtn_Near_Edit
      //
      this.rbtn_Near_Edit.AutoSize = true;
      this.rbtn_Near_Edit.Location = new System.Drawing.Point(18,106);
      this.rbtn_Near_Edit.Name = "rbtn_Near_Edit";
      this.rbtn_Near_Edit.Size = new System.Drawing.Size(74,21);
      this.rbtn_Near_Edit.TabIndex = 13;
      this.rbtn_Near_Edit.Text = "最近日期";
      this.rbtn_Near_Edit.UseVisualStyleBackColor = true;
      //
      // rbtn_Real_Edit
      //
      this.rbtn_Real_Edit.AutoSize = true;
      this.rbtn_Real_Edit.Checked = true;
      this.rbtn_Real_Edit.Location = new System.Drawing.Point(18,7);
      this.rbtn_Real_Edit.Name = "rbtn_Real_Edit";
      this.rbtn_Real_Edit.Size = new System.Drawing.Size(98,21);
      this.rbtn_Real_Edit.TabIndex = 12;
      this.rbtn_Real_Edit.TabStop = true;
      this.rbtn_Real_Edit.Text = "具体日期时间";
      this.rbtn_Real_Edit.UseVisualStyleBackColor = true;
      this.rbtn_Real_Edit.CheckedChanged += new System.EventHandler(this.rbtn_Real_Edit_CheckedChanged);
      //
      // panel_Edit_Real
      //
      this.panel_Edit_Real.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.panel_Edit_Real.Controls.Add(this.lbl_Edit_End);
      this.panel_Edit_Real.Controls.Add(this.lbl_Edit_Start);
      this.panel_Edit_Real.Controls.Add(this.datePicker_Edit_End);
      this.panel_Edit_Real.Controls.Add(this.cBox_Edit_Open);
      this.panel_Edit_Real.Controls.Add(this.datePicker_Edit_Start);
      this.panel_Edit_Real.Controls.Add(this.cBox_Edit_Mode);
      this.panel_Edit_Real.Controls.Add(this.cBox_Edit_Type);
      this.panel_Edit_Real.Location = new System.Drawing.Point(36,34);
      this.panel_Edit_Real.Name = "panel_Edit_Real";
      this.panel_Edit_Real.Size = new System.Drawing.Size(445,66);
      this.panel_Edit_Real.TabIndex = 13;
      //
      // lbl_Edit_End
      //
      this.lbl_Edit_End.Location = new System.Drawing.Point(190,31);
      this.lbl_Edit_End.Name = "lbl_Edit_End";
      this.lbl_Edit_End.Size = new System.Drawing.Size(72,25);
      this.lbl_Edit_End.TabIndex = 17;
      this.lbl_Edit_End.Text = "结束日期：";
      this.lbl_Edit_End.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      //
      // lbl_Edit_Start
      //
      this.lbl_Edit_Start.Location = new System.Drawing.Point(190,3);
      this.lbl_Edit_Start.Name = "lbl_Edit_Start";
      this.lbl_Edit_Start.Size = new System.Drawing.Size(72,25);
      this.lbl_Edit_Start.TabIndex = 14;
      this.lbl_Edit_Start.Text = "开始日期：";
      this.lbl_Edit_Start.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      //
      // datePicker_Edit_End
      //
      this.datePicker_Edit_End.CustomFormat = "yyyy-MM-dd HH:mm:ss";
      this.datePicker_Edit_End.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
      this.datePicker_Edit_End.Location = new System.Drawing.Point(268,34);
      this.datePicker_Edit_End.Name = "datePicker_Edit_End";
      this.datePicker_Edit_End.ShowUpDown = true;
      this.datePicker_Edit_End.Size = new System.Drawing.Size(164,23);
      this.datePicker_Edit_End.TabIndex = 18;
      //
      // cBox_Edit_Open
      //
      this.cBox_Edit_Open.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.cBox_Edit_Open.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
      this.cBox_Edit_Open.FormattingEnabled = true;
      this.cBox_Edit_Open.Items.AddRange(new object[] { ">=","<=" });
      this.cBox_Edit_Open.Location = new System.Drawing.Point(193,3);
      this.cBox_Edit_Open.Name = "cBox_Edit_Open";
      this.cBox_Edit_Open.Size = new System.Drawing.Size(69,25);
      this.cBox_Edit_Open.TabIndex = 16;
      //
      // datePicker_Edit_Start
      //
      this.datePicker_Edit_Start.CustomFormat = "yyyy-MM-dd HH:mm:ss";
      this.datePicker_Edit_Start.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
      this.datePicker_Edit_Start.Location = new System.Drawing.Point(268,5);
      this.datePicker_Edit_Start.Name = "datePicker_Edit_Start";
      this.datePicker_Edit_Start.ShowUpDown = true;
      this.datePicker_Edit_Start.Size = new System.Drawing.Size(164,23);
      this.datePicker_Edit_Start.TabIndex = 15;
      //
      // cBox_Edit_Mode
      //
      this.cBox_Edit_Mode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.cBox_Edit_Mode.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
      this.cBox_Edit_Mode.FormattingEnabled = true;
      this.cBox_Edit_Mode.Items.AddRange(new object[] { "等于","开区间","闭区间" });
      this.cBox_Edit_Mode.Location = new System.Drawing.Point(100,3);
      this.cBox_Edit_Mode.Name = "cBox_Edit_Mode";
      this.cBox_Edit_Mode.Size = new System.Drawing.Size(87,25);
      this.cBox_Edit_Mode.TabIndex = 13;
      this.cBox_Edit_Mode.SelectedIndexChanged += new System.EventHandler(this.cBox_Edit_Mode_SelectedIndexChanged);
      //
      // cBox_Edit_Type
      //
      this.cBox_Edit_Type.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.cBox_Edit_Type.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
      this.cBox_Edit_Type.FormattingEnabled = true;
      this.cBox_Edit_Type.Items.AddRange(new object[] { "日期","时间","日期时间" });
      this.cBox_Edit_Type.Location = new System.Drawing.Point(7,3);
      this.cBox_Edit_Type.Name = "cBox_Edit_Type";
      this.cBox_Edit_Type.Size = new System.Drawing.Size(87,25);
      this.cBox_Edit_Type.TabIndex = 12;
      this.cBox_Edit_Type.SelectedIndexChanged += new System.EventHandler(this.cBox_Edit_Type_SelectedIndexChanged);
      //
      // panel_Create
      //
      this.panel_Create.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.panel_Create.Controls.Add(this.panel_Create_Near);
      this.panel_Create.Controls.Add(this.rbtn_Near_Create);
      this.panel_Create.Controls.Add(this.rbtn_Real_Create);
      this.panel_Create.Controls.Add(this.panel_Create_Real);
      this.panel_Create.Location = new System.Drawing.Point(304,43);
      this.panel_Create.Name = "panel_Create";
      this.panel_Create.Size = new System.Drawing.Size(493,184);
      this.panel_Create.TabIndex = 26;
      //
      // panel_Create_Near
      //
      this.panel_Create_Near.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.panel_Create_Near.Controls.Add(this.cbox_Near_Create);
      this.panel_Create_Near.Controls.Add(this.nud_Near_Create);
      this.panel_Create_Near.Controls.Add(this.label1);
      this.panel_Create_Near.Enabled = false;
      this.panel_Create_Near.Location = new System.Drawing.Point(36,133);
      this.panel_Create_Near.Name = "panel_Create_Near";
      this.panel_Create_Near.Size = new System.Drawing.Size(196,44);
      this.panel_Create_Near.TabIndex = 15;
      //
      // cbox_Near_Create
      //
      this.cbox_Near_Create.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.cbox_Near_Create.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
      this.cbox_Near_Create.FormattingEnabled = true;
      this.cbox_Near_Create.Items.AddRange(new object[] { "天","月","年" });
      this.cbox_Near_Create.Location = new System.Drawing.Point(109,6);
      this.cbox_Near_Create.Name = "cbox_Near_Create";
      this.cbox_Near_Create.Size = new System.Drawing.Size(65,25);
      this.cbox_Near_Create.TabIndex = 27;
      //
      // nud_Near_Create
      //
      this.nud_Near_Create.Location = new System.Drawing.Point(42,8);
      this.nud_Near_Create.Maximum = new decimal(new int[] { 1000,0,0,0 });
      this.nud_Near_Create.Minimum = new decimal(new int[] { 1,0,0,0 });
      this.nud_Near_Create.Name = "nud_Near_Create";
      this.nud_Near_Create.Size = new System.Drawing.Size(61,23);
      this.nud_Near_Create.TabIndex = 15;
      this.nud_Near_Create.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
      this.nud_Near_Create.Value = new decimal(new int[] { 1,0,0,0 });
      //
      // label1
      //
      this.label1.AutoSize = true;
      this.label1.Location = new System.Drawing.Point(4,10);
      this.label1.Name = "label1";
      this.label1.Size = new System.Drawing.Size(32,17);
      this.label1.TabIndex = 14;
      this.label1.Text = "最近";
      //
      // rbtn_Near_Create
      //
      this.rbtn_Near_Create.AutoSize = true;
      this.rbtn_Near_Create.Location = new System.Drawing.Point(18,106);
      this.rbtn_Near_Create.Name = "rbtn_Near_Create";
      this.rbtn_Near_Create.Size = new System.Drawing.Size(74,21);
      this.rbtn_Near_Create.TabIndex = 13;
      this.rbtn_Near_Create.Text = "最近日期";
      this.rbtn_Near_Create.UseVisualStyleBackColor = true;
      //
      // rbtn_Real_Create
      //
      this.rbtn_Real_Create.AutoSize = true;
      this.rbtn_Real_Create.Checked = true;
      this.rbtn_Real_Create.Location = new System.Drawing.Point(18,7);
      this.rbtn_Real_Create.Name = "rbtn_Real_Create";
      this.rbtn_Real_Create.Size = new System.Drawing.Size(98,21);
      this.rbtn_Real_Create.TabIndex = 12;
      this.rbtn_Real_Create.TabStop = true;
      this.rbtn_Real_Create.Text = "具体日期时间";
      this.rbtn_Real_Create.UseVisualStyleBackColor = true;
      this.rbtn_Real_Create.CheckedChanged += new System.EventHandler(this.rbtn_Real_Create_CheckedChanged);
      //
      // panel_Create_Real
      //
      this.panel_Create_Real.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.panel_Create_Real.Controls.Add(this.lbl_Create_End);
      this.panel_Create_Real.Controls.Add(this.lbl_Create_Start);
      this.panel_Create_Real.Controls.Add(this.datePicker_Create_End);
      this.panel_Create_Real.Controls.Add(this.cBox_Create_Open);
      this.panel_Create_Real.Controls.Add(this.datePicker_Create_Start);
      this.panel_Create_Real.Controls.Add(this.cBox_Create_Mode);
      this.panel_Create_Real.Controls.Add(this.cBox_Create_Type);
      this.panel_Create_Real.Location = new System.Drawing.Point(36,34);
      this.panel_Create_Real.Name = "panel_Create_Real";
      this.panel_Create_Real.Size = new System.Drawing.Size(445,66);
      this.panel_Create_Real.TabIndex = 11;
      //
      // lbl_Create_End
      //
      this.lbl_Create_End.Location = new System.Drawing.Point(190,31);
      this.lbl_Create_End.Name = "lbl_Create_End";
      this.lbl_Create_End.Size = new System.Drawing.Size(72,25);
      this.lbl_Create_End.TabIndex = 17;
      this.lbl_Create_End.Text = "结束日期：";
      this.lbl_Create_End.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      //
      // lbl_Create_Start
      //
      this.lbl_Create_Start.Location = new System.Drawing.Point(190,3);
      this.lbl_Create_Start.Name = "lbl_Create_Start";
      this.lbl_Create_Start.Size = new System.Drawing.Size(72,25);
      this.lbl_Create_Start.TabIndex = 14;
      this.lbl_Create_Start.Text = "开始日期：";
      this.lbl_Create_Start.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      //
      // datePicker_Create_End
      //
      this.datePicker_Create_End.CustomFormat = "yyyy-MM-dd HH:mm:ss";
      this.datePicker_Create_End.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
      this.datePicker_Create_End.Location = new System.Drawing.Point(268,34);
      this.datePicker_Create_End.Name = "datePicker_Create_End";
      this.datePicker_Create_End.ShowUpDown = true;
      this.datePicker_Create_End.Size = new System.Drawing.Size(164,23);
      this.datePicker_Create_End.TabIndex = 18;
      //
      // cBox_Create_Open
      //
      this.cBox_Create_Open.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.cBox_Create_Open.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
      this.cBox_Create_Open.FormattingEnabled = true;
      this.cBox_Create_Open.Items.AddRange(new object[] { ">=","<=" });
      this.cBox_Create_Open.Location = new System.Drawing.Point(193,3);
      this.cBox_Create_Open.Name = "cBox_Create_Open";
      this.cBox_Create_Open.Size = new System.Drawing.Size(69,25);
      this.cBox_Create_Open.TabIndex = 16;
      //
      // datePicker_Create_Start
      //
      this.datePicker_Create_Start.CustomFormat = "yyyy-MM-dd HH:mm:ss";
      this.datePicker_Create_Start.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
      this.datePicker_Create_Start.Location = new System.Drawing.Point(268,5);
      this.datePicker_Create_Start.Name = "datePicker_Create_Start";
      this.datePicker_Create_Start.ShowUpDown = true;
      this.datePicker_Create_Start.Size = new System.Drawing.Size(164,23);
      this.datePicker_Create_Start.TabIndex = 15;
      //
      // cBox_Create_Mode
      //
      this.cBox_Create_Mode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.cBox_Create_Mode.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
      this.cBox_Create_Mode.FormattingEnabled = true;
      this.cBox_Create_Mode.Items.AddRange(new object[] { "等于","开区间","闭区间" });
      this.cBox_Create_Mode.Location = new System.Drawing.Point(100,3);
      this.cBox_Create_Mode.Name = "cBox_Create_Mode";
      this.cBox_Create_Mode.Size = new System.Drawing.Size(87,25);
      this.cBox_Create_Mode.TabIndex = 13;
      this.cBox_Create_Mode.SelectedIndexChanged += new System.EventHandler(this.cBox_Create_Mode_SelectedIndexChanged);
      //
      // cBox_Create_Type
      //
      this.cBox_Create_Type.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.cBox_Create_Type.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
      this.cBox_Create_Type.FormattingEnabled = true;
      this.cBox_Create_Type.Items.AddRange(new object[] { "日期","时间","日期时间" });
      this.cBox_Create_Type.Location = new System.Drawing.Point(7,3);
      this.cBox_Create_Type.Name = "cBox_Create_Type";
      this.cBox_Create_Type.Size = new System.Drawing.Size(87,25);
      this.cBox_Create_Type.TabIndex = 12;
      this.cBox_Create_Type.SelectedIndexChanged += new System.EventHandler(this.cBox_Create_Type_SelectedIndexChanged);
      //
      // cbox_Is_Editor
      //
      this.cbox_Is_Editor.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.cbox_Is_Editor.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
      this.cbox_Is_Editor.FormattingEnabled = true;
      this.cbox_Is_Editor.Items.AddRange(new object[] { "等于","不等于" });
      this.cbox_Is_Editor.Location = new System.Drawing.Point(68,198);
      this.cbox_Is_Editor.Name = "cbox_Is_Editor";
      this.cbox_Is_Editor.Size = new System.Drawing.Size(65,25);
      this.cbox_Is_Editor.TabIndex = 25;
      //
      // cbox_Is_Attach
      //
      this.cbox_Is_Attach.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.cbox_Is_Attach.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
      this.cbox_Is_Attach.FormattingEnabled = true;
      this.cbox_Is_Attach.Items.AddRange(new object[] { "等于","不等于" });
      this.cbox_Is_Attach.Location = new System.Drawing.Point(68,167);
      this.cbox_Is_Attach.Name = "cbox_Is_Attach";
      this.cbox_Is_Attach.Size = new System.Drawing.Size(65,25);
      this.cbox_Is_Attach.TabIndex = 24;
      //
      // cbox_Is_Mode
      //
      this.cbox_Is_Mode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.cbox_Is_Mode.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
      this.cbox_Is_Mode.FormattingEnabled = true;
      this.cbox_Is_Mode.Items.AddRange(new object[] { "等于","不等于" });
      this.cbox_Is_Mode.Location = new System.Drawing.Point(68,229);
      this.cbox_Is_Mode.Name = "cbox_Is_Mode";
      this.cbox_Is_Mode.Size = new System.Drawing.Size(65,25);
      this.cbox_Is_Mode.TabIndex = 23;
      this.cbox_Is_Mode.Visible = false;
      //
      // cbox_Is_Type
      //
      this.cbox_Is_Type.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.cbox_Is_Type.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
      this.cbox_Is_Type.FormattingEnabled = true;
      this.cbox_Is_Type.Items.AddRange(new object[] { "等于","不等于" });
      this.cbox_Is_Type.Location = new System.Drawing.Point(68,134);
      this.cbox_Is_Type.Name = "cbox_Is_Type";
      this.cbox_Is_Type.Size = new System.Drawing.Size(65,25);
      this.cbox_Is_Type.TabIndex = 22;
      //
      // cbox_Is_Level
      //
      this.cbox_Is_Level.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.cbox_Is_Level.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
      this.cbox_Is_Level.FormattingEnabled = true;
      this.cbox_Is_Level.Items.AddRange(new object[] { "等于","不等于" });
      this.cbox_Is_Level.Location = new System.Drawing.Point(68,103);
      this.cbox_Is_Level.Name = "cbox_Is_Level";
      this.cbox_Is_Level.Size = new System.Drawing.Size(65,25);
      this.cbox_Is_Level.TabIndex = 21;
      //
      // cbox_Is_Lbl
      //
      this.cbox_Is_Lbl.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.cbox_Is_Lbl.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
      this.cbox_Is_Lbl.FormattingEnabled = true;
      this.cbox_Is_Lbl.Items.AddRange(new object[] { "等于","不等于" });
      this.cbox_Is_Lbl.Location = new System.Drawing.Point(68,72);
      this.cbox_Is_Lbl.Name = "cbox_Is_Lbl";
      this.cbox_Is_Lbl.Size = new System.Drawing.Size(65,25);
      this.cbox_Is_Lbl.TabIndex = 20;
      //
      // cbox_Editor
      //
      this.cbox_Editor.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.cbox_Editor.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
      this.cbox_Editor.FormattingEnabled = true;
      this.cbox_Editor.Location = new System.Drawing.Point(139,198);
      this.cbox_Editor.Name = "cbox_Editor";
      this.cbox_Editor.Size = new System.Drawing.Size(141,25);
      this.cbox_Editor.TabIndex = 19;
      //
      // checkBox_Editor
      //
      this.checkBox_Editor.AutoSize = true;
      this.checkBox_Editor.Location = new System.Drawing.Point(11,200);
      this.checkBox_Editor.Name = "checkBox_Editor";
      this.checkBox_Editor.Size = new System.Drawing.Size(51,21);
      this.checkBox_Editor.TabIndex = 18;
      this.checkBox_Editor.Text = "格式";
      this.checkBox_Editor.UseVisualStyleBackColor = true;
      this.checkBox_Editor.CheckedChanged += new System.EventHandler(this.checkBox_Editor_CheckedChanged);
      //
      // cbox_Type
      //
      this.cbox_Type.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.cbox_Type.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
      this.cbox_Type.FormattingEnabled = true;
      this.cbox_Type.Items.AddRange(new object[] { "普通笔记","加密笔记" });
      this.cbox_Type.Location = new System.Drawing.Point(139,136);
      this.cbox_Type.Name = "cbox_Type";
      this.cbox_Type.Size = new System.Drawing.Size(141,25);
      this.cbox_Type.TabIndex = 17;
      //
      // checkBox_Type
      //
      this.checkBox_Type.AutoSize = true;
      this.checkBox_Type.Location = new System.Drawing.Point(11,138);
      this.checkBox_Type.Name = "checkBox_Type";
      this.checkBox_Type.Size = new System.Drawing.Size(51,21);
      this.checkBox_Type.TabIndex = 16;
      this.checkBox_Type.Text = "类型";
      this.checkBox_Type.UseVisualStyleBackColor = true;
      this.checkBox_Type.CheckedChanged += new System.EventHandler(this.checkBox_Type_CheckedChanged);
      //
      // cBox_Attach
      //
      this.cBox_Attach.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.cBox_Attach.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
      this.cBox_Attach.FormattingEnabled = true;
      this.cBox_Attach.Items.AddRange(new object[] { "没有附件","普通附件","嵌入附件" });
      this.cBox_Attach.Location = new System.Drawing.Point(139,167);
      this.cBox_Attach.Name = "cBox_Attach";
      this.cBox_Attach.Size = new System.Drawing.Size(141,25);
      this.cBox_Attach.TabIndex = 15;
      //
      // checkBox_Attach
      //
      this.checkBox_Attach.AutoSize = true;
      this.checkBox_Attach.Location = new System.Drawing.Point(11,169);
      this.checkBox_Attach.Name = "checkBox_Attach";
      this.checkBox_Attach.Size = new System.Drawing.Size(51,21);
      this.checkBox_Attach.TabIndex = 14;
      this.checkBox_Attach.Text = "附件";
      this.checkBox_Attach.UseVisualStyleBackColor = true;
      this.checkBox_Attach.CheckedChanged += new System.EventHandler(this.checkBox_Attach_CheckedChanged);
      //
      // checkBox_Edit
      //
      this.checkBox_Edit.AutoSize = true;
      this.checkBox_Edit.Location = new System.Drawing.Point(309,240);
      this.checkBox_Edit.Name = "checkBox_Edit";
      this.checkBox_Edit.Size = new System.Drawing.Size(115,21);
      this.checkBox_Edit.TabIndex = 12;
      this.checkBox_Edit.Text = "最后修改日期 ：";
      this.checkBox_Edit.UseVisualStyleBackColor = true;
      this.checkBox_Edit.CheckedChanged += new System.EventHandler(this.checkBox_Edit_CheckedChanged);
      //
      // checkBox_Create
      //
      this.checkBox_Create.AutoSize = true;
      this.checkBox_Create.Location = new System.Drawing.Point(309,16);
      this.checkBox_Create.Name = "checkBox_Create";
      this.checkBox_Create.Size = new System.Drawing.Size(91,21);
      this.checkBox_Create.TabIndex = 10;
      this.checkBox_Create.Text = "创建日期 ：";
      this.checkBox_Create.UseVisualStyleBackColor = true;
      this.checkBox_Create.CheckedChanged += new System.EventHandler(this.checkBox_Create_CheckedChanged);
      //
      // cBox_Level
      //
      this.cBox_Level.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.cBox_Level.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
      this.cBox_Level.FormattingEnabled = true;
      this.cBox_Level.Location = new System.Drawing.Point(139,105);
      this.cBox_Level.Name = "cBox_Level";
      this.cBox_Level.Size = new System.Drawing.Size(141,25);
      this.cBox_Level.TabIndex = 9;
      //
      // checkBox_Level
      //
      this.checkBox_Level.AutoSize = true;
      this.checkBox_Level.Location = new System.Drawing.Point(11,107);
      this.checkBox_Level.Name = "checkBox_Level";
      this.checkBox_Level.Size = new System.Drawing.Size(51,21);
      this.checkBox_Level.TabIndex = 8;
      this.checkBox_Level.Text = "级别";
      this.checkBox_Level.UseVisualStyleBackColor = true;
      this.checkBox_Level.CheckedChanged += new System.EventHandler(this.checkBox_Level_CheckedChanged);
      //
      // cBox_Mode
      //
      this.cBox_Mode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.cBox_Mode.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
      this.cBox_Mode.FormattingEnabled = true;
      this.cBox_Mode.Location = new System.Drawing.Point(139,229);
      this.cBox_Mode.Name = "cBox_Mode";
      this.cBox_Mode.Size = new System.Drawing.Size(141,25);
      this.cBox_Mode.TabIndex = 7;
      this.cBox_Mode.Visible = false;
      //
      // checkBox_Mode
      //
      this.checkBox_Mode.AutoSize = true;
      this.checkBox_Mode.Location = new System.Drawing.Point(11,231);
      this.checkBox_Mode.Name = "checkBox_Mode";
      this.checkBox_Mode.Size = new System.Drawing.Size(51,21);
      this.checkBox_Mode.TabIndex = 6;
      this.checkBox_Mode.Text = "类别";
      this.checkBox_Mode.UseVisualStyleBackColor = true;
      this.checkBox_Mode.Visible = false;
      this.checkBox_Mode.CheckedChanged += new System.EventHandler(this.checkBox_Mode_CheckedChanged);
      //
      // cBox_Label
      //
      this.cBox_Label.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.cBox_Label.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
      this.cBox_Label.FormattingEnabled = true;
      this.cBox_Label.Location = new System.Drawing.Point(139,74);
      this.cBox_Label.Name = "cBox_Label";
      this.cBox_Label.Size = new System.Drawing.Size(141,25);
      this.cBox_Label.TabIndex = 5;
      //
      // checkBox_Label
      //
      this.checkBox_Label.AutoSize = true;
      this.checkBox_Label.Location = new System.Drawing.Point(11,76);
      this.checkBox_Label.Name = "checkBox_Label";
      this.checkBox_Label.Size = new System.Drawing.Size(51,21);
      this.checkBox_Label.TabIndex = 4;
      this.checkBox_Label.Text = "标签";
      this.checkBox_Label.UseVisualStyleBackColor = true;
      this.checkBox_Label.CheckedChanged += new System.EventHandler(this.checkBox_Label_CheckedChanged);
      //
      // tBox_Body
      //
      this.tBox_Body.Location = new System.Drawing.Point(108,45);
      this.tBox_Body.Name = "tBox_Body";
      this.tBox_Body.Size = new System.Drawing.Size(172,23);
      this.tBox_Body.TabIndex = 3;
      //
      // checkBox_Body
      //
      this.checkBox_Body.AutoSize = true;
      this.checkBox_Body.Location = new System.Drawing.Point(11,47);
      this.checkBox_Body.Name = "checkBox_Body";
      this.checkBox_Body.Size = new System.Drawing.Size(91,21);
      this.checkBox_Body.TabIndex = 2;
      this.checkBox_Body.Text = "正文 包含：";
      this.checkBox_Body.UseVisualStyleBackColor = true;
      this.checkBox_Body.CheckedChanged += new System.EventHandler(this.checkBox_Body_CheckedChanged);
      //
      // tBox_Title
      //
      this.tBox_Title.Location = new System.Drawing.Point(108,16);
      this.tBox_Title.Name = "tBox_Title";
      this.tBox_Title.Size = new System.Drawing.Size(172,23);
      this.tBox_Title.TabIndex = 1;
      //
      // checkBox_Title
      //
      this.checkBox_Title.AutoSize = true;
      this.checkBox_Title.Location = new System.Drawing.Point(11,22);
      this.checkBox_Title.Name = "checkBox_Title";
      this.checkBox_Title.Size = new System.Drawing.Size(91,21);
      this.checkBox_Title.TabIndex = 0;
      this.checkBox_Title.Text = "标题 包含：";
      this.checkBox_Title.UseVisualStyleBackColor = true;
      this.checkBox_Title.CheckedChanged += new System.EventHandler(this.checkBox_Title_CheckedChanged);
      //
      // Frm_Filter
      //
      this.AutoScaleDimensions = new System.Drawing.SizeF(7F,17F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.BackColor = System.Drawing.Color.White;
      this.ClientSize = new System.Drawing.Size(989,485);
      this.Controls.Add(this.groupBox2);
      this.Controls.Add(this.groupBox1);
      this.Controls.Add(this.btn_Cancel);
      this.Controls.Add(this.btn_OK);
      this.Font = new System.Drawing.Font("微软雅黑",9F);
      this.ForeColor = System.Drawing.Color.Black;
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
      this.Margin = new System.Windows.Forms.Padding(3,4,3,4);
      this.MaximizeBox = false;
      this.Name = "Frm_Filter";
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
      this.Text = "过滤器";
      this.TopMost = true;
      this.Load += new System.EventHandler(this.Frm_Filter_Load);
      this.groupBox1.ResumeLayout(false);
      this.panel2.ResumeLayout(false);
      this.panel2.PerformLayout();
      this.panel1.ResumeLayout(false);
      this.panel1.PerformLayout();
      this.groupBox2.ResumeLayout(false);
      this.groupBox2.PerformLayout();
      this.panel_Edit.ResumeLayout(false);
      this.panel_Edit.PerformLayout();
      this.panel_Edit_Near.ResumeLayout(false);
      this.panel_Edit_Near.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.nud_Near_Edit)).EndInit();
      this.panel_Edit_Real.ResumeLayout(false);
      this.panel_Create.ResumeLayout(false);
      this.panel_Create.PerformLayout();
      this.panel_Create_Near.ResumeLayout(false);
      this.panel_Create_Near.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.nud_Near_Create)).EndInit();
      this.panel_Create_Real.ResumeLayout(false);
      this.ResumeLayout(false);
    }
    #endregion
    private System.Windows.Forms.Button btn_OK;
    private System.Windows.Forms.Button btn_Cancel;
    private System.Windows.Forms.GroupBox groupBox1;
    private System.Windows.Forms.Panel panel2;
    private System.Windows.Forms.RadioButton rBtn_Type_Edit;
    private System.Windows.Forms.RadioButton rBtn_Type_Create;
    private System.Windows.Forms.Panel panel1;
    private System.Windows.Forms.RadioButton rBtn_Order_Desc;
    private System.Windows.Forms.RadioButton rBtn_Order_Asc;
    private System.Windows.Forms.GroupBox groupBox2;
    private System.Windows.Forms.RadioButton rBtn_Type_Title;
    private System.Windows.Forms.TextBox tBox_Title;
    private System.Windows.Forms.CheckBox checkBox_Title;
    private System.Windows.Forms.TextBox tBox_Body;
    private System.Windows.Forms.CheckBox checkBox_Body;
    private System.Windows.Forms.ComboBox cBox_Label;
    private System.Windows.Forms.CheckBox checkBox_Label;
    private System.Windows.Forms.ComboBox cBox_Level;
    private System.Windows.Forms.CheckBox checkBox_Level;
    private System.Windows.Forms.ComboBox cBox_Mode;
    private System.Windows.Forms.CheckBox checkBox_Mode;
    private System.Windows.Forms.CheckBox checkBox_Create;
    private System.Windows.Forms.Panel panel_Create_Real;
    private System.Windows.Forms.ComboBox cBox_Create_Mode;
    private System.Windows.Forms.ComboBox cBox_Create_Type;
    private System.Windows.Forms.DateTimePicker datePicker_Create_Start;
    private System.Windows.Forms.Label lbl_Create_Start;
    private System.Windows.Forms.ComboBox cBox_Create_Open;
    private System.Windows.Forms.ComboBox cBox_Attach;
    private System.Windows.Forms.CheckBox checkBox_Attach;
    private System.Windows.Forms.Panel panel_Edit_Real;
    private System.Windows.Forms.Label lbl_Edit_End;
    private System.Windows.Forms.Label lbl_Edit_Start;
    private System.Windows.Forms.DateTimePicker datePicker_Edit_End;
    private System.Windows.Forms.ComboBox cBox_Edit_Open;
    private System.Windows.Forms.DateTimePicker datePicker_Edit_Start;
    private System.Windows.Forms.ComboBox cBox_Edit_Mode;
    private System.Windows.Forms.ComboBox cBox_Edit_Type;
    private System.Windows.Forms.CheckBox checkBox_Edit;
    private System.Windows.Forms.Label lbl_Create_End;
    private System.Windows.Forms.DateTimePicker datePicker_Create_End;
    private System.Windows.Forms.ComboBox cbox_Editor;
    private System.Windows.Forms.CheckBox checkBox_Editor;
    private System.Windows.Forms.ComboBox cbox_Type;
    private System.Windows.Forms.CheckBox checkBox_Type;
    private System.Windows.Forms.ComboBox cbox_Is_Lbl;
    private System.Windows.Forms.Panel panel_Edit;
    private System.Windows.Forms.Panel panel_Edit_Near;
    private System.Windows.Forms.ComboBox cbox_Near_Edit;
    private System.Windows.Forms.NumericUpDown nud_Near_Edit;
    private System.Windows.Forms.Label label2;
    private System.Windows.Forms.RadioButton rbtn_Near_Edit;
    private System.Windows.Forms.RadioButton rbtn_Real_Edit;
    private System.Windows.Forms.Panel panel_Create;
    private System.Windows.Forms.Panel panel_Create_Near;
    private System.Windows.Forms.ComboBox cbox_Near_Create;
    private System.Windows.Forms.NumericUpDown nud_Near_Create;
    private System.Windows.Forms.Label label1;
    private System.Windows.Forms.RadioButton rbtn_Near_Create;
    private System.Windows.Forms.RadioButton rbtn_Real_Create;
    private System.Windows.Forms.ComboBox cbox_Is_Editor;
    private System.Windows.Forms.ComboBox cbox_Is_Attach;
    private System.Windows.Forms.ComboBox cbox_Is_Mode;
    private System.Windows.Forms.ComboBox cbox_Is_Type;
    private System.Windows.Forms.ComboBox cbox_Is_Level;
  }
}
