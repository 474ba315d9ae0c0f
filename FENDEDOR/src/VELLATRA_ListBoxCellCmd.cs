/*
 * A fixed-height row of two 48x48 icon panels that turns clicks into events. The left panel raises
 * L_DeleteClicked, the right raises L_EditClicked, and a click on the row's own background raises
 * L_Closed. Hovering over a panel greys it and shows the 48dp icon; leaving it restores a
 * transparent background and the 24dp icon.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace FENDEDOR
{
    [ToolboxItem(false)]
    public class VELLATRA_ListBoxCellCmd : UserControl
    {
        private Panel panel_Left;
        private Panel panel_Right;
        private ToolTip toolTip1;
        private IContainer components = null;

        public VELLATRA_ListBoxCellCmd()
        {
            InitializeComponent();
            // The panels only exist after InitializeComponent, so the starting icons are set here.
            // They match the ones the MouseLeave handlers restore.
            panel_Left.BackgroundImage = Res_Icons.ic_clear_black_24dp;
            panel_Right.BackgroundImage = Res_Icons.ic_mode_edit_black_24dp;
        }

        #region 事件定义
        public delegate void L_EditClickedEventHandler(object sender, EventArgs e);
        public event L_EditClickedEventHandler L_EditClicked;

        public delegate void L_DeleteClickedEventHandler(object sender, EventArgs e);
        public event L_DeleteClickedEventHandler L_DeleteClicked;

        public delegate void L_ClosedEventHandler(object sender, EventArgs e);
        public event L_ClosedEventHandler L_Closed;
        #endregion

        protected override void SetBoundsCore(int x, int y, int width, int height, BoundsSpecified specified)
        {
            // Height is fixed at 50 to match VELLATRA_ListBoxCell.
            base.SetBoundsCore(x, y, width, 50, specified);
        }

        private void panel_Left_Click(object sender, EventArgs e)
        {
            L_DeleteClicked?.Invoke(this, e);
        }

        private void panel_Right_Click(object sender, EventArgs e)
        {
            L_EditClicked?.Invoke(this, e);
        }

        /// <summary>
        /// Clicks on either panel go to that panel's own Click handler and do not reach this one.
        /// </summary>
        private void VELLATRA_ListBoxCellCmd_Click(object sender, EventArgs e)
        {
            L_Closed?.Invoke(this, e);
        }

        private void panel_Left_MouseEnter(object sender, EventArgs e)
        {
            panel_Left.BackColor = Color.LightGray;
            panel_Left.BackgroundImage = Res_Icons.ic_clear_black_48dp;
        }

        private void panel_Left_MouseLeave(object sender, EventArgs e)
        {
            panel_Left.BackColor = Color.Transparent;
            panel_Left.BackgroundImage = Res_Icons.ic_clear_black_24dp;
        }

        private void panel_Right_MouseEnter(object sender, EventArgs e)
        {
            panel_Right.BackColor = Color.LightGray;
            panel_Right.BackgroundImage = Res_Icons.ic_mode_edit_black_48dp;
        }

        private void panel_Right_MouseLeave(object sender, EventArgs e)
        {
            panel_Right.BackColor = Color.Transparent;
            panel_Right.BackgroundImage = Res_Icons.ic_mode_edit_black_24dp;
        }

        protected override void Dispose(bool disposing)
        {
            // components owns toolTip1, so disposing it also releases the tooltip.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.panel_Left = new System.Windows.Forms.Panel();
            this.panel_Right = new System.Windows.Forms.Panel();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.SuspendLayout();
            // 
            // panel_Left
            // 
            this.panel_Left.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.panel_Left.BackColor = System.Drawing.Color.Transparent;
            this.panel_Left.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.panel_Left.Location = new System.Drawing.Point(48, 1);
            this.panel_Left.Name = "panel_Left";
            this.panel_Left.Size = new System.Drawing.Size(48, 48);
            this.panel_Left.TabIndex = 0;
            this.toolTip1.SetToolTip(this.panel_Left, "删除");
            this.panel_Left.Click += new System.EventHandler(this.panel_Left_Click);
            this.panel_Left.MouseEnter += new System.EventHandler(this.panel_Left_MouseEnter);
            this.panel_Left.MouseLeave += new System.EventHandler(this.panel_Left_MouseLeave);
            // 
            // panel_Right
            // 
            this.panel_Right.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.panel_Right.BackColor = System.Drawing.Color.Transparent;
            this.panel_Right.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.panel_Right.Location = new System.Drawing.Point(144, 1);
            this.panel_Right.Name = "panel_Right";
            this.panel_Right.Size = new System.Drawing.Size(48, 48);
            this.panel_Right.TabIndex = 1;
            this.toolTip1.SetToolTip(this.panel_Right, "修改");
            this.panel_Right.Click += new System.EventHandler(this.panel_Right_Click);
            this.panel_Right.MouseEnter += new System.EventHandler(this.panel_Right_MouseEnter);
            this.panel_Right.MouseLeave += new System.EventHandler(this.panel_Right_MouseLeave);
            // 
            // VELLATRA_ListBoxCellCmd
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(10F, 21F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.panel_Right);
            this.Controls.Add(this.panel_Left);
            this.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Margin = new System.Windows.Forms.Padding(5);
            this.Name = "VELLATRA_ListBoxCellCmd";
            this.Size = new System.Drawing.Size(240, 50);
            this.Click += new System.EventHandler(this.VELLATRA_ListBoxCellCmd_Click);
            this.ResumeLayout(false);
        }
    }
}
