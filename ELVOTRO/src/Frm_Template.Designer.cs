namespace ELVOTRO
{
    partial class Frm_Template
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

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.lbl_Cursor = new System.Windows.Forms.Label();
            this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
            this.lbl_Semicolon = new System.Windows.Forms.Label();
            this.lbl_Vertical = new System.Windows.Forms.Label();
            this.lbl_Equals = new System.Windows.Forms.Label();
            this.lbl_Hour24 = new System.Windows.Forms.Label();
            this.lbl_MSecond = new System.Windows.Forms.Label();
            this.lbl_Minute = new System.Windows.Forms.Label();
            this.lbl_Hour12 = new System.Windows.Forms.Label();
            this.lbl_Month = new System.Windows.Forms.Label();
            this.lbl_Second = new System.Windows.Forms.Label();
            this.lbl_Day = new System.Windows.Forms.Label();
            this.lbl_Year = new System.Windows.Forms.Label();
            this.lbl_Tab = new System.Windows.Forms.Label();
            this.lbl_Enter = new System.Windows.Forms.Label();
            this.lbl_Now = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.tBox_Title = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.tBox_Body = new System.Windows.Forms.TextBox();
            this.tBox_Show = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.btn_OK = new System.Windows.Forms.Button();
            this.btn_Cancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.Filter = "模板文件(*.template)|*.template";
            // 
            // lbl_Cursor
            // 
            this.lbl_Cursor.AutoSize = true;
            this.lbl_Cursor.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbl_Cursor.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.lbl_Cursor.Location = new System.Drawing.Point(429, 74);
            this.lbl_Cursor.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lbl_Cursor.Name = "lbl_Cursor";
            this.lbl_Cursor.Size = new System.Drawing.Size(58, 19);
            this.lbl_Cursor.TabIndex = 40;
            this.lbl_Cursor.Text = "光标位置";
            this.toolTip1.SetToolTip(this.lbl_Cursor, "注：一个模版中只能有一个‘光标位置’");
            this.lbl_Cursor.Click += new System.EventHandler(this.lbl_Cursor_Click);
            // 
            // lbl_Semicolon
            // 
            this.lbl_Semicolon.AutoSize = true;
            this.lbl_Semicolon.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbl_Semicolon.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.lbl_Semicolon.Location = new System.Drawing.Point(367, 74);
            this.lbl_Semicolon.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lbl_Semicolon.Name = "lbl_Semicolon";
            this.lbl_Semicolon.Size = new System.Drawing.Size(13, 19);
            this.lbl_Semicolon.TabIndex = 39;
            this.lbl_Semicolon.Text = ";";
            this.lbl_Semicolon.Click += new System.EventHandler(this.lbl_Semicolon_Click);
            // 
            // lbl_Vertical
            // 
            this.lbl_Vertical.AutoSize = true;
            this.lbl_Vertical.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbl_Vertical.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.lbl_Vertical.Location = new System.Drawing.Point(398, 74);
            this.lbl_Vertical.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lbl_Vertical.Name = "lbl_Vertical";
            this.lbl_Vertical.Size = new System.Drawing.Size(13, 19);
            this.lbl_Vertical.TabIndex = 38;
            this.lbl_Vertical.Text = "|";
            this.lbl_Vertical.Click += new System.EventHandler(this.lbl_Vertical_Click);
            // 
            // lbl_Equals
            // 
            this.lbl_Equals.AutoSize = true;
            this.lbl_Equals.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbl_Equals.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.lbl_Equals.Location = new System.Drawing.Point(330, 74);
            this.lbl_Equals.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lbl_Equals.Name = "lbl_Equals";
            this.lbl_Equals.Size = new System.Drawing.Size(19, 19);
            this.lbl_Equals.TabIndex = 37;
            this.lbl_Equals.Text = "=";
            this.lbl_Equals.Click += new System.EventHandler(this.lbl_Equals_Click);
            // 
            // lbl_Hour24
            // 
            this.lbl_Hour24.AutoSize = true;
            this.lbl_Hour24.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbl_Hour24.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.lbl_Hour24.Location = new System.Drawing.Point(423, 43);
            this.lbl_Hour24.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lbl_Hour24.Name = "lbl_Hour24";
            this.lbl_Hour24.Size = new System.Drawing.Size(68, 19);
            this.lbl_Hour24.TabIndex = 36;
            this.lbl_Hour24.Text = "时(24进制)";
            this.lbl_Hour24.Click += new System.EventHandler(this.lbl_Hour24_Click);
            // 
            // lbl_MSecond
            // 
            this.lbl_MSecond.AutoSize = true;
            this.lbl_MSecond.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbl_MSecond.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.lbl_MSecond.Location = new System.Drawing.Point(162, 74);
            this.lbl_MSecond.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lbl_MSecond.Name = "lbl_MSecond";
            this.lbl_MSecond.Size = new System.Drawing.Size(34, 19);
            this.lbl_MSecond.TabIndex = 35;
            this.lbl_MSecond.Text = "毫秒";
            this.lbl_MSecond.Click += new System.EventHandler(this.lbl_MSecond_Click);
            // 
            // lbl_Minute
            // 
            this.lbl_Minute.AutoSize = true;
            this.lbl_Minute.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbl_Minute.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.lbl_Minute.Location = new System.Drawing.Point(82, 74);
            this.lbl_Minute.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lbl_Minute.Name = "lbl_Minute";
            this.lbl_Minute.Size = new System.Drawing.Size(22, 19);
            this.lbl_Minute.TabIndex = 34;
            this.lbl_Minute.Text = "分";
            this.lbl_Minute.Click += new System.EventHandler(this.lbl_Minute_Click);
            // 
            // lbl_Hour12
            // 
            this.lbl_Hour12.AutoSize = true;
            this.lbl_Hour12.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbl_Hour12.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.lbl_Hour12.Location = new System.Drawing.Point(330, 44);
            this.lbl_Hour12.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lbl_Hour12.Name = "lbl_Hour12";
            this.lbl_Hour12.Size = new System.Drawing.Size(68, 19);
            this.lbl_Hour12.TabIndex = 33;
            this.lbl_Hour12.Text = "时(12进制)";
            this.lbl_Hour12.Click += new System.EventHandler(this.lbl_Hour12_Click);
            // 
            // lbl_Month
            // 
            this.lbl_Month.AutoSize = true;
            this.lbl_Month.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbl_Month.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.lbl_Month.Location = new System.Drawing.Point(236, 44);
            this.lbl_Month.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lbl_Month.Name = "lbl_Month";
            this.lbl_Month.Size = new System.Drawing.Size(22, 19);
            this.lbl_Month.TabIndex = 32;
            this.lbl_Month.Text = "月";
            this.lbl_Month.Click += new System.EventHandler(this.lbl_Month_Click);
            // 
            // lbl_Second
            // 
            this.lbl_Second.AutoSize = true;
            this.lbl_Second.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbl_Second.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.lbl_Second.Location = new System.Drawing.Point(122, 74);
            this.lbl_Second.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lbl_Second.Name = "lbl_Second";
            this.lbl_Second.Size = new System.Drawing.Size(22, 19);
            this.lbl_Second.TabIndex = 31;
            this.lbl_Second.Text = "秒";
            this.lbl_Second.Click += new System.EventHandler(this.lbl_Second_Click);
            // 
            // lbl_Day
            // 
            this.lbl_Day.AutoSize = true;
            this.lbl_Day.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbl_Day.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.lbl_Day.Location = new System.Drawing.Point(283, 44);
            this.lbl_Day.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lbl_Day.Name = "lbl_Day";
            this.lbl_Day.Size = new System.Drawing.Size(22, 19);
            this.lbl_Day.TabIndex = 30;
            this.lbl_Day.Text = "日";
            this.lbl_Day.Click += new System.EventHandler(this.lbl_Day_Click);
            // 
            // lbl_Year
            // 
            this.lbl_Year.AutoSize = true;
            this.lbl_Year.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbl_Year.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.lbl_Year.Location = new System.Drawing.Point(189, 44);
            this.lbl_Year.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lbl_Year.Name = "lbl_Year";
            this.lbl_Year.Size = new System.Drawing.Size(22, 19);
            this.lbl_Year.TabIndex = 28;
            this.lbl_Year.Text = "年";
            this.lbl_Year.Click += new System.EventHandler(this.lbl_Year_Click);
            // 
            // lbl_Tab
            // 
            this.lbl_Tab.AutoSize = true;
            this.lbl_Tab.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbl_Tab.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.lbl_Tab.Location = new System.Drawing.Point(266, 74);
            this.lbl_Tab.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lbl_Tab.Name = "lbl_Tab";
            this.lbl_Tab.Size = new System.Drawing.Size(46, 19);
            this.lbl_Tab.TabIndex = 26;
            this.lbl_Tab.Text = "制表符";
            this.lbl_Tab.Click += new System.EventHandler(this.lbl_Tab_Click);
            // 
            // lbl_Enter
            // 
            this.lbl_Enter.AutoSize = true;
            this.lbl_Enter.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbl_Enter.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.lbl_Enter.Location = new System.Drawing.Point(214, 74);
            this.lbl_Enter.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lbl_Enter.Name = "lbl_Enter";
            this.lbl_Enter.Size = new System.Drawing.Size(34, 19);
            this.lbl_Enter.TabIndex = 25;
            this.lbl_Enter.Text = "回车";
            this.lbl_Enter.Click += new System.EventHandler(this.lbl_Enter_Click);
            // 
            // lbl_Now
            // 
            this.lbl_Now.AutoSize = true;
            this.lbl_Now.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbl_Now.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.lbl_Now.Location = new System.Drawing.Point(82, 44);
            this.lbl_Now.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lbl_Now.Name = "lbl_Now";
            this.lbl_Now.Size = new System.Drawing.Size(82, 19);
            this.lbl_Now.TabIndex = 22;
            this.lbl_Now.Text = "当前日期时间";
            this.lbl_Now.Click += new System.EventHandler(this.lbl_Now_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(10, 12);
            this.label1.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(68, 17);
            this.label1.TabIndex = 1;
            this.label1.Text = "模板名称：";
            // 
            // tBox_Title
            // 
            this.tBox_Title.Location = new System.Drawing.Point(82, 9);
            this.tBox_Title.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.tBox_Title.Name = "tBox_Title";
            this.tBox_Title.Size = new System.Drawing.Size(409, 23);
            this.tBox_Title.TabIndex = 0;
            this.tBox_Title.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tBox_Title_KeyPress);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(10, 116);
            this.label2.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(68, 17);
            this.label2.TabIndex = 24;
            this.label2.Text = "模板内容：";
            // 
            // tBox_Body
            // 
            this.tBox_Body.Location = new System.Drawing.Point(82, 113);
            this.tBox_Body.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.tBox_Body.Name = "tBox_Body";
            this.tBox_Body.Size = new System.Drawing.Size(409, 23);
            this.tBox_Body.TabIndex = 23;
            this.tBox_Body.TextChanged += new System.EventHandler(this.tBox_Body_TextChanged);
            this.tBox_Body.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tBox_Body_KeyPress);
            // 
            // tBox_Show
            // 
            this.tBox_Show.BackColor = System.Drawing.Color.WhiteSmoke;
            this.tBox_Show.Enabled = false;
            this.tBox_Show.ForeColor = System.Drawing.Color.Black;
            this.tBox_Show.Location = new System.Drawing.Point(82, 149);
            this.tBox_Show.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.tBox_Show.Multiline = true;
            this.tBox_Show.Name = "tBox_Show";
            this.tBox_Show.ReadOnly = true;
            this.tBox_Show.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.tBox_Show.Size = new System.Drawing.Size(409, 189);
            this.tBox_Show.TabIndex = 29;
            this.tBox_Show.TabStop = false;
            this.tBox_Show.WordWrap = false;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(10, 149);
            this.label3.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(68, 17);
            this.label3.TabIndex = 41;
            this.label3.Text = "模板效果：";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(10, 45);
            this.label4.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(68, 17);
            this.label4.TabIndex = 42;
            this.label4.Text = "模板标志：";
            // 
            // btn_OK
            // 
            this.btn_OK.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_OK.Location = new System.Drawing.Point(322, 356);
            this.btn_OK.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.btn_OK.Name = "btn_OK";
            this.btn_OK.Size = new System.Drawing.Size(169, 28);
            this.btn_OK.TabIndex = 43;
            this.btn_OK.Text = "确定";
            this.btn_OK.UseVisualStyleBackColor = true;
            this.btn_OK.Click += new System.EventHandler(this.btn_OK_Click);
            // 
            // btn_Cancel
            // 
            this.btn_Cancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_Cancel.Location = new System.Drawing.Point(214, 356);
            this.btn_Cancel.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.btn_Cancel.Name = "btn_Cancel";
            this.btn_Cancel.Size = new System.Drawing.Size(76, 28);
            this.btn_Cancel.TabIndex = 44;
            this.btn_Cancel.Text = "取消";
            this.btn_Cancel.UseVisualStyleBackColor = true;
            this.btn_Cancel.Click += new System.EventHandler(this.btn_Cancel_Click);
            // 
            // Frm_Template
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(503, 397);
            this.Controls.Add(this.btn_Cancel);
            this.Controls.Add(this.btn_OK);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.tBox_Title);
            this.Controls.Add(this.lbl_Cursor);
            this.Controls.Add(this.lbl_Semicolon);
            this.Controls.Add(this.lbl_Vertical);
            this.Controls.Add(this.lbl_Equals);
            this.Controls.Add(this.lbl_Hour24);
            this.Controls.Add(this.lbl_MSecond);
            this.Controls.Add(this.lbl_Minute);
            this.Controls.Add(this.lbl_Hour12);
            this.Controls.Add(this.lbl_Month);
            this.Controls.Add(this.lbl_Second);
            this.Controls.Add(this.lbl_Day);
            this.Controls.Add(this.lbl_Year);
            this.Controls.Add(this.lbl_Tab);
            this.Controls.Add(this.lbl_Enter);
            this.Controls.Add(this.lbl_Now);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.tBox_Body);
            this.Controls.Add(this.tBox_Show);
            this.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.ForeColor = System.Drawing.Color.Black;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.MaximizeBox = false;
            this.Name = "Frm_Template";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "模板管理";
            this.TopMost = true;
            this.Load += new System.EventHandler(this.Frm_Template_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog1;
        private System.Windows.Forms.Label lbl_Cursor;
        private System.Windows.Forms.Label lbl_Semicolon;
        private System.Windows.Forms.Label lbl_Vertical;
        private System.Windows.Forms.Label lbl_Equals;
        private System.Windows.Forms.Label lbl_Hour24;
        private System.Windows.Forms.Label lbl_MSecond;
        private System.Windows.Forms.Label lbl_Minute;
        private System.Windows.Forms.Label lbl_Hour12;
        private System.Windows.Forms.Label lbl_Month;
        private System.Windows.Forms.Label lbl_Second;
        private System.Windows.Forms.Label lbl_Day;
        private System.Windows.Forms.Label lbl_Year;
        private System.Windows.Forms.Label lbl_Tab;
        private System.Windows.Forms.Label lbl_Enter;
        private System.Windows.Forms.Label lbl_Now;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox tBox_Title;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox tBox_Body;
        private System.Windows.Forms.TextBox tBox_Show;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Button btn_OK;
        private System.Windows.Forms.Button btn_Cancel;
    }
}
