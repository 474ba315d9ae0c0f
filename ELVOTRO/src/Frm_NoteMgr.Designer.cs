namespace ELVOTRO
{
    partial class Frm_NoteMgr
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.lv_Notes = new System.Windows.Forms.ListView();
            this.col_Title = new System.Windows.Forms.ColumnHeader();
            this.col_Mode = new System.Windows.Forms.ColumnHeader();
            this.col_Level = new System.Windows.Forms.ColumnHeader();
            this.col_Edit = new System.Windows.Forms.ColumnHeader();
            this.btn_All = new System.Windows.Forms.Button();
            this.btn_Invert = new System.Windows.Forms.Button();
            this.lbl_Count = new System.Windows.Forms.Label();
            this.cBox_Mode = new System.Windows.Forms.ComboBox();
            this.btn_Mode = new System.Windows.Forms.Button();
            this.cBox_Level = new System.Windows.Forms.ComboBox();
            this.btn_Level = new System.Windows.Forms.Button();
            this.btn_Del = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lv_Notes
            // 
            this.lv_Notes.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.lv_Notes.CheckBoxes = true;
            this.lv_Notes.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] { this.col_Title, this.col_Mode, this.col_Level, this.col_Edit });
            this.lv_Notes.FullRowSelect = true;
            this.lv_Notes.HideSelection = false;
            this.lv_Notes.Location = new System.Drawing.Point(12, 12);
            this.lv_Notes.Name = "lv_Notes";
            this.lv_Notes.Size = new System.Drawing.Size(676, 370);
            this.lv_Notes.TabIndex = 0;
            this.lv_Notes.View = System.Windows.Forms.View.Details;
            this.lv_Notes.ItemChecked += new System.Windows.Forms.ItemCheckedEventHandler(this.lv_Notes_ItemChecked);
            // 
            // col_Title
            // 
            this.col_Title.Text = "标题";
            this.col_Title.Width = 300;
            // 
            // col_Mode
            // 
            this.col_Mode.Text = "类别";
            this.col_Mode.Width = 120;
            // 
            // col_Level
            // 
            this.col_Level.Text = "级别";
            this.col_Level.Width = 100;
            // 
            // col_Edit
            // 
            this.col_Edit.Text = "修改时间";
            this.col_Edit.Width = 150;
            // 
            // btn_All
            // 
            this.btn_All.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_All.Location = new System.Drawing.Point(12, 392);
            this.btn_All.Name = "btn_All";
            this.btn_All.Size = new System.Drawing.Size(70, 27);
            this.btn_All.TabIndex = 1;
            this.btn_All.Text = "全选";
            this.btn_All.Click += new System.EventHandler(this.btn_All_Click);
            this.btn_All.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            // 
            // btn_Invert
            // 
            this.btn_Invert.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_Invert.Location = new System.Drawing.Point(88, 392);
            this.btn_Invert.Name = "btn_Invert";
            this.btn_Invert.Size = new System.Drawing.Size(70, 27);
            this.btn_Invert.TabIndex = 2;
            this.btn_Invert.Text = "反选";
            this.btn_Invert.Click += new System.EventHandler(this.btn_Invert_Click);
            this.btn_Invert.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            // 
            // lbl_Count
            // 
            this.lbl_Count.AutoSize = true;
            this.lbl_Count.Location = new System.Drawing.Point(165, 397);
            this.lbl_Count.Name = "lbl_Count";
            this.lbl_Count.Text = "";
            this.lbl_Count.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            // 
            // cBox_Mode
            // 
            this.cBox_Mode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cBox_Mode.Location = new System.Drawing.Point(12, 426);
            this.cBox_Mode.Name = "cBox_Mode";
            this.cBox_Mode.Size = new System.Drawing.Size(150, 25);
            this.cBox_Mode.TabIndex = 3;
            this.cBox_Mode.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            // 
            // btn_Mode
            // 
            this.btn_Mode.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_Mode.Location = new System.Drawing.Point(168, 425);
            this.btn_Mode.Name = "btn_Mode";
            this.btn_Mode.Size = new System.Drawing.Size(90, 27);
            this.btn_Mode.TabIndex = 4;
            this.btn_Mode.Text = "修改类别";
            this.btn_Mode.Click += new System.EventHandler(this.btn_Mode_Click);
            this.btn_Mode.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            // 
            // cBox_Level
            // 
            this.cBox_Level.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cBox_Level.Location = new System.Drawing.Point(270, 426);
            this.cBox_Level.Name = "cBox_Level";
            this.cBox_Level.Size = new System.Drawing.Size(120, 25);
            this.cBox_Level.TabIndex = 5;
            this.cBox_Level.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            // 
            // btn_Level
            // 
            this.btn_Level.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_Level.Location = new System.Drawing.Point(396, 425);
            this.btn_Level.Name = "btn_Level";
            this.btn_Level.Size = new System.Drawing.Size(90, 27);
            this.btn_Level.TabIndex = 6;
            this.btn_Level.Text = "修改级别";
            this.btn_Level.Click += new System.EventHandler(this.btn_Level_Click);
            this.btn_Level.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            // 
            // btn_Del
            // 
            this.btn_Del.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_Del.Location = new System.Drawing.Point(598, 425);
            this.btn_Del.Name = "btn_Del";
            this.btn_Del.Size = new System.Drawing.Size(90, 27);
            this.btn_Del.TabIndex = 7;
            this.btn_Del.Text = "删除所选";
            this.btn_Del.Click += new System.EventHandler(this.btn_Del_Click);
            this.btn_Del.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            // 
            // Frm_NoteMgr
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(700, 464);
            this.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "批量管理";
            this.Load += new System.EventHandler(this.Frm_NoteMgr_Load);
            this.Controls.Add(this.btn_Del);
            this.Controls.Add(this.btn_Level);
            this.Controls.Add(this.cBox_Level);
            this.Controls.Add(this.btn_Mode);
            this.Controls.Add(this.cBox_Mode);
            this.Controls.Add(this.lbl_Count);
            this.Controls.Add(this.btn_Invert);
            this.Controls.Add(this.btn_All);
            this.Controls.Add(this.lv_Notes);
            this.Name = "Frm_NoteMgr";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.ListView lv_Notes;
        private System.Windows.Forms.ColumnHeader col_Title;
        private System.Windows.Forms.ColumnHeader col_Mode;
        private System.Windows.Forms.ColumnHeader col_Level;
        private System.Windows.Forms.ColumnHeader col_Edit;
        private System.Windows.Forms.Button btn_All;
        private System.Windows.Forms.Button btn_Invert;
        private System.Windows.Forms.Label lbl_Count;
        private System.Windows.Forms.ComboBox cBox_Mode;
        private System.Windows.Forms.Button btn_Mode;
        private System.Windows.Forms.ComboBox cBox_Level;
        private System.Windows.Forms.Button btn_Level;
        private System.Windows.Forms.Button btn_Del;
    }
}
