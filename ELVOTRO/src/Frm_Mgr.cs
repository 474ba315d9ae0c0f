/*
 * Lays out the manager window: a left-docked list box, a top toolbar whose buttons are wired to
 * their click handlers, with the restore-default button hidden until shown, and a panel filling
 * the rest.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using VellaRio.SQL;

namespace ELVOTRO
{
    public partial class Frm_Mgr : Form
    {
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Frm_Mgr));
            this.lBox_List = new System.Windows.Forms.ListBox();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.tBtn_Refresh = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tBtn_Up = new System.Windows.Forms.ToolStripButton();
            this.tBtn_Down = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.tBtn_Edit = new System.Windows.Forms.ToolStripButton();
            this.tBtn_Del = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.tBtn_Add = new System.Windows.Forms.ToolStripButton();
            this.tBtn_Note = new System.Windows.Forms.ToolStripButton();
            this.tBtn_Default = new System.Windows.Forms.ToolStripButton();
            this.panel1 = new System.Windows.Forms.Panel();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // lBox_List
            // 
            this.lBox_List.Dock = System.Windows.Forms.DockStyle.Left;
            this.lBox_List.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lBox_List.FormattingEnabled = true;
            this.lBox_List.ItemHeight = 25;
            this.lBox_List.Location = new System.Drawing.Point(0, 31);
            this.lBox_List.Name = "lBox_List";
            this.lBox_List.Size = new System.Drawing.Size(205, 360);
            this.lBox_List.TabIndex = 3;
            this.lBox_List.SelectedIndexChanged += new System.EventHandler(this.lBox_List_SelectedIndexChanged);
            // 
            // toolStrip1
            // 
            this.toolStrip1.BackColor = System.Drawing.Color.Transparent;
            this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tBtn_Refresh,
            this.toolStripSeparator1,
            this.tBtn_Up,
            this.tBtn_Down,
            this.toolStripSeparator2,
            this.tBtn_Edit,
            this.tBtn_Del,
            this.toolStripSeparator3,
            this.tBtn_Add,
            this.tBtn_Note,
            this.tBtn_Default});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(575, 31);
            this.toolStrip1.TabIndex = 2;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // tBtn_Refresh
            // 
            this.tBtn_Refresh.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tBtn_Refresh.Image = global::ELVOTRO.Res_Icons.ic_refresh_black_24dp;
            this.tBtn_Refresh.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tBtn_Refresh.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tBtn_Refresh.Name = "tBtn_Refresh";
            this.tBtn_Refresh.Size = new System.Drawing.Size(28, 28);
            this.tBtn_Refresh.Text = "刷新";
            this.tBtn_Refresh.Click += new System.EventHandler(this.tBtn_Refresh_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 31);
            // 
            // tBtn_Up
            // 
            this.tBtn_Up.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tBtn_Up.Image = global::ELVOTRO.Res_Icons2.arrow_up_circle_fill;
            this.tBtn_Up.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tBtn_Up.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tBtn_Up.Name = "tBtn_Up";
            this.tBtn_Up.Size = new System.Drawing.Size(28, 28);
            this.tBtn_Up.Text = "上移";
            this.tBtn_Up.Click += new System.EventHandler(this.tBtn_Up_Click);
            // 
            // tBtn_Down
            // 
            this.tBtn_Down.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tBtn_Down.Image = global::ELVOTRO.Res_Icons2.arrow_down_circle_fill;
            this.tBtn_Down.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tBtn_Down.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tBtn_Down.Name = "tBtn_Down";
            this.tBtn_Down.Size = new System.Drawing.Size(28, 28);
            this.tBtn_Down.Text = "下移";
            this.tBtn_Down.Click += new System.EventHandler(this.tBtn_Down_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 31);
            // 
            // tBtn_Edit
            // 
            this.tBtn_Edit.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tBtn_Edit.Image = global::ELVOTRO.Res_Icons.ic_create_black_24dp;
            this.tBtn_Edit.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tBtn_Edit.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tBtn_Edit.Name = "tBtn_Edit";
            this.tBtn_Edit.Size = new System.Drawing.Size(28, 28);
            this.tBtn_Edit.Text = "修改";
            this.tBtn_Edit.Click += new System.EventHandler(this.tBtn_Edit_Click);
            // 
            // tBtn_Del
            // 
            this.tBtn_Del.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tBtn_Del.Image = global::ELVOTRO.Res_Icons.ic_delete_black_24dp;
            this.tBtn_Del.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tBtn_Del.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tBtn_Del.Name = "tBtn_Del";
            this.tBtn_Del.Size = new System.Drawing.Size(28, 28);
            this.tBtn_Del.Text = "删除";
            this.tBtn_Del.Click += new System.EventHandler(this.tBtn_Del_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 31);
            // 
            // tBtn_Add
            // 
            this.tBtn_Add.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tBtn_Add.Image = global::ELVOTRO.Res_Icons2.add_circle_line;
            this.tBtn_Add.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tBtn_Add.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tBtn_Add.Name = "tBtn_Add";
            this.tBtn_Add.Size = new System.Drawing.Size(28, 28);
            this.tBtn_Add.Text = "增加";
            this.tBtn_Add.Click += new System.EventHandler(this.tBtn_Add_Click);
            // 
            // tBtn_Note
            // 
            this.tBtn_Note.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.tBtn_Note.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tBtn_Note.Image = ((System.Drawing.Image)(resources.GetObject("tBtn_Note.Image")));
            this.tBtn_Note.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tBtn_Note.Name = "tBtn_Note";
            this.tBtn_Note.Size = new System.Drawing.Size(36, 28);
            this.tBtn_Note.Text = "说明";
            this.tBtn_Note.Click += new System.EventHandler(this.tBtn_Note_Click);
            // 
            // tBtn_Default
            // 
            this.tBtn_Default.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.tBtn_Default.Image = global::ELVOTRO.Res_Icons.ic_refresh_black_24dp;
            this.tBtn_Default.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tBtn_Default.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tBtn_Default.Name = "tBtn_Default";
            this.tBtn_Default.Size = new System.Drawing.Size(84, 28);
            this.tBtn_Default.Text = "恢复默认";
            this.tBtn_Default.Visible = false;
            this.tBtn_Default.Click += new System.EventHandler(this.tBtn_Default_Click);
            // 
            // panel1
            // 
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(205, 31);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(370, 360);
            this.panel1.TabIndex = 4;
            // 
            // Frm_Mgr
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(575, 391);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.lBox_List);
            this.Controls.Add(this.toolStrip1);
            this.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.ForeColor = System.Drawing.Color.Black;
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.MaximizeBox = false;
            this.Name = "Frm_Mgr";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "管理";
            this.TopMost = true;
            this.Load += new System.EventHandler(this.Frm_Mgr_Load);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
