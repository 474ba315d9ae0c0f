namespace FENDEDOR
{
    partial class VELLATRA_RenamePlus
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(VELLATRA_RenamePlus));
            this.tBox_Name = new System.Windows.Forms.TextBox();
            this.cBox_List = new System.Windows.Forms.ComboBox();
            this.btn_Insert = new System.Windows.Forms.Button();
            this.btn_OK = new System.Windows.Forms.Button();
            this.btn_Cancel = new System.Windows.Forms.Button();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.pBox_Select = new System.Windows.Forms.PictureBox();
            this.pBox_End = new System.Windows.Forms.PictureBox();
            this.pBox_Home = new System.Windows.Forms.PictureBox();
            this.tBox_Suffix = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.tBox_Note = new System.Windows.Forms.TextBox();
            this.lbl_Insert = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.pBox_Select)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pBox_End)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pBox_Home)).BeginInit();
            this.SuspendLayout();
            // 
            // tBox_Name
            // 
            this.tBox_Name.BackColor = System.Drawing.Color.White;
            this.tBox_Name.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.tBox_Name.ForeColor = System.Drawing.Color.Black;
            this.tBox_Name.Location = new System.Drawing.Point(11, 11);
            this.tBox_Name.Margin = new System.Windows.Forms.Padding(2);
            this.tBox_Name.Name = "tBox_Name";
            this.tBox_Name.Size = new System.Drawing.Size(318, 29);
            this.tBox_Name.TabIndex = 0;
            this.tBox_Name.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tBox_Name_KeyPress);
            // 
            // cBox_List
            // 
            this.cBox_List.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cBox_List.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.cBox_List.FormattingEnabled = true;
            this.cBox_List.Location = new System.Drawing.Point(11, 48);
            this.cBox_List.Margin = new System.Windows.Forms.Padding(2);
            this.cBox_List.Name = "cBox_List";
            this.cBox_List.Size = new System.Drawing.Size(210, 25);
            this.cBox_List.TabIndex = 1;
            // 
            // btn_Insert
            // 
            this.btn_Insert.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_Insert.Location = new System.Drawing.Point(297, 47);
            this.btn_Insert.Margin = new System.Windows.Forms.Padding(2);
            this.btn_Insert.Name = "btn_Insert";
            this.btn_Insert.Size = new System.Drawing.Size(86, 25);
            this.btn_Insert.TabIndex = 2;
            this.btn_Insert.Text = "插入";
            this.btn_Insert.UseVisualStyleBackColor = true;
            this.btn_Insert.Click += new System.EventHandler(this.btn_Insert_Click);
            // 
            // btn_OK
            // 
            this.btn_OK.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_OK.Location = new System.Drawing.Point(232, 137);
            this.btn_OK.Margin = new System.Windows.Forms.Padding(2);
            this.btn_OK.Name = "btn_OK";
            this.btn_OK.Size = new System.Drawing.Size(151, 28);
            this.btn_OK.TabIndex = 4;
            this.btn_OK.Text = "确定";
            this.btn_OK.UseVisualStyleBackColor = true;
            this.btn_OK.Click += new System.EventHandler(this.btn_OK_Click);
            // 
            // btn_Cancel
            // 
            this.btn_Cancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_Cancel.Location = new System.Drawing.Point(135, 137);
            this.btn_Cancel.Margin = new System.Windows.Forms.Padding(2);
            this.btn_Cancel.Name = "btn_Cancel";
            this.btn_Cancel.Size = new System.Drawing.Size(83, 28);
            this.btn_Cancel.TabIndex = 5;
            this.btn_Cancel.Text = "取消";
            this.btn_Cancel.UseVisualStyleBackColor = true;
            this.btn_Cancel.Click += new System.EventHandler(this.btn_Cancel_Click);
            // 
            // pBox_Select
            // 
            this.pBox_Select.Image = Res_Icons.brackets_fill;
            this.pBox_Select.Location = new System.Drawing.Point(230, 52);
            this.pBox_Select.Margin = new System.Windows.Forms.Padding(0);
            this.pBox_Select.Name = "pBox_Select";
            this.pBox_Select.Size = new System.Drawing.Size(18, 18);
            this.pBox_Select.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pBox_Select.TabIndex = 7;
            this.pBox_Select.TabStop = false;
            this.toolTip1.SetToolTip(this.pBox_Select, "选中除后缀名之外内容");
            this.pBox_Select.Click += new System.EventHandler(this.pBox_Select_Click);
            // 
            // pBox_End
            // 
            this.pBox_End.Image = Res_Icons.ic_last_page_black_24dp;
            this.pBox_End.Location = new System.Drawing.Point(272, 52);
            this.pBox_End.Margin = new System.Windows.Forms.Padding(0);
            this.pBox_End.Name = "pBox_End";
            this.pBox_End.Size = new System.Drawing.Size(18, 18);
            this.pBox_End.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pBox_End.TabIndex = 6;
            this.pBox_End.TabStop = false;
            this.toolTip1.SetToolTip(this.pBox_End, "光标移到最后");
            this.pBox_End.Click += new System.EventHandler(this.pBox_End_Click);
            // 
            // pBox_Home
            // 
            this.pBox_Home.Image = Res_Icons.ic_first_page_black_24dp;
            this.pBox_Home.Location = new System.Drawing.Point(252, 52);
            this.pBox_Home.Margin = new System.Windows.Forms.Padding(0);
            this.pBox_Home.Name = "pBox_Home";
            this.pBox_Home.Size = new System.Drawing.Size(18, 18);
            this.pBox_Home.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pBox_Home.TabIndex = 5;
            this.pBox_Home.TabStop = false;
            this.toolTip1.SetToolTip(this.pBox_Home, "光标移到最前");
            this.pBox_Home.Click += new System.EventHandler(this.pBox_Home_Click);
            // 
            // tBox_Suffix
            // 
            this.tBox_Suffix.BackColor = System.Drawing.Color.White;
            this.tBox_Suffix.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.tBox_Suffix.ForeColor = System.Drawing.Color.Black;
            this.tBox_Suffix.Location = new System.Drawing.Point(333, 11);
            this.tBox_Suffix.Margin = new System.Windows.Forms.Padding(2);
            this.tBox_Suffix.Name = "tBox_Suffix";
            this.tBox_Suffix.Size = new System.Drawing.Size(50, 29);
            this.tBox_Suffix.TabIndex = 8;
            this.tBox_Suffix.TabStop = false;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(11, 84);
            this.label1.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(175, 17);
            this.label1.TabIndex = 7;
            this.label1.Text = "备注：（换行使用：[ENTER]）";
            // 
            // tBox_Note
            // 
            this.tBox_Note.Location = new System.Drawing.Point(12, 108);
            this.tBox_Note.Margin = new System.Windows.Forms.Padding(2);
            this.tBox_Note.Name = "tBox_Note";
            this.tBox_Note.Size = new System.Drawing.Size(371, 23);
            this.tBox_Note.TabIndex = 3;
            this.tBox_Note.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tBox_Note_KeyPress);
            // 
            // lbl_Insert
            // 
            this.lbl_Insert.AutoSize = true;
            this.lbl_Insert.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbl_Insert.Location = new System.Drawing.Point(190, 84);
            this.lbl_Insert.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lbl_Insert.Name = "lbl_Insert";
            this.lbl_Insert.Size = new System.Drawing.Size(58, 19);
            this.lbl_Insert.TabIndex = 6;
            this.lbl_Insert.Text = "插入换行";
            this.lbl_Insert.Click += new System.EventHandler(this.lbl_Insert_Click);
            // 
            // VELLATRA_RenamePlus
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(392, 170);
            this.Controls.Add(this.lbl_Insert);
            this.Controls.Add(this.tBox_Note);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.tBox_Suffix);
            this.Controls.Add(this.pBox_Select);
            this.Controls.Add(this.pBox_End);
            this.Controls.Add(this.pBox_Home);
            this.Controls.Add(this.btn_Cancel);
            this.Controls.Add(this.btn_OK);
            this.Controls.Add(this.btn_Insert);
            this.Controls.Add(this.cBox_List);
            this.Controls.Add(this.tBox_Name);
            this.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.ForeColor = System.Drawing.Color.Black;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "VELLATRA_RenamePlus";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "重命名";
            this.TopMost = true;
            this.Load += new System.EventHandler(this.VELLATRA_Rename_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pBox_Select)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pBox_End)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pBox_Home)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.TextBox tBox_Name;
        private System.Windows.Forms.ComboBox cBox_List;
        private System.Windows.Forms.Button btn_Insert;
        private System.Windows.Forms.Button btn_OK;
        private System.Windows.Forms.Button btn_Cancel;
        private System.Windows.Forms.PictureBox pBox_Home;
        private System.Windows.Forms.PictureBox pBox_End;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.PictureBox pBox_Select;
        private System.Windows.Forms.TextBox tBox_Suffix;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox tBox_Note;
        private System.Windows.Forms.Label lbl_Insert;
    }
}
