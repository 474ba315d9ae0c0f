namespace LNInterface
{
    partial class Mgr_Editor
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

        #region 组件设计器生成的代码

        private void InitializeComponent()
        {
            this.listView1 = new System.Windows.Forms.ListView();
            this.colKey = new System.Windows.Forms.ColumnHeader();
            this.colValue = new System.Windows.Forms.ColumnHeader();
            this.SuspendLayout();
            // 
            // listView1
            // 
            this.colKey.Text = "标题";
            this.colKey.Width = 150;
            this.colValue.Text = "说明";
            this.colValue.Width = 300;
            this.listView1.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] { this.colKey, this.colValue });
            this.listView1.Groups.AddRange(new System.Windows.Forms.ListViewGroup[] {
                new System.Windows.Forms.ListViewGroup("Base", "基本信息"),
                new System.Windows.Forms.ListViewGroup("Author", "作者信息"),
                new System.Windows.Forms.ListViewGroup("Msg", "相关信息")});
            this.listView1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.listView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listView1.FullRowSelect = true;
            this.listView1.HideSelection = false;
            this.listView1.Name = "listView1";
            this.listView1.TabIndex = 0;
            this.listView1.View = System.Windows.Forms.View.Details;
            this.listView1.Resize += new System.EventHandler(this.listView1_Resize);
            // 
            // Mgr_Editor
            // 
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.listView1);
            this.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.Name = "Mgr_Editor";
            this.Size = new System.Drawing.Size(370, 360);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.ListView listView1;
        private System.Windows.Forms.ColumnHeader colKey;
        private System.Windows.Forms.ColumnHeader colValue;
    }
}
