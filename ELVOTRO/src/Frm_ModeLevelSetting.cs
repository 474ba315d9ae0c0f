/*
 * Lets the user pick, with two pairs of radio buttons, whether the mode is hidden or shown in the
 * title bar and whether the level is hidden or shown before the list. A caller sets L_Mode_index
 * and L_Level_index, shows the form as a dialog, and on OK reads the same two properties back: the
 * load handler turns them into checked buttons, and the OK handler turns the buttons back into
 * numbers.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using FENDEDOR;

namespace ELVOTRO
{
    public partial class Frm_ModeLevelSetting : Form
    {
        public Frm_ModeLevelSetting()
        {
            InitializeComponent();

            this.Icon = Res_LOGO.LOGO;
        }

        /// <summary>
        /// 传入的Mode位置
        /// 0:不显示 | 2:标题栏
        /// </summary>
        public int L_Mode_index
        {
            get;
            set;
        }

        /// <summary>
        /// 传入的Level位置
        /// 0:不显示 | 1:列表前
        /// </summary>
        public int L_Level_index
        {
            get;
            set;
        }

        //
        // Method
        //

        private void Frm_ModeLevelSetting_Load(object sender, EventArgs e)
        {
            // Any nonzero value checks the shown button, not only 2, so a stored 5 is written back
            // as 2 if the user presses OK.
            if (this.L_Mode_index == 0)
            {
                this.rBtn_Mode_None.Checked = true;
                this.rBtn_Mode_Title.Checked = false;
            }
            else
            {
                this.rBtn_Mode_None.Checked = false;
                this.rBtn_Mode_Title.Checked = true;
            }

            if (this.L_Level_index == 0)
            {
                this.rBtn_Level_None.Checked = true;
                this.rBtn_Level_Left.Checked = false;
            }
            else
            {
                this.rBtn_Level_None.Checked = false;
                this.rBtn_Level_Left.Checked = true;
            }
        }

        private void btn_Cancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }

        private void btn_OK_Click(object sender, EventArgs e)
        {
            // Only 0 or 2 is ever written for mode, and only 0 or 1 for level; setting
            // DialogResult then closes the modal dialog so the caller can read them.
            if (this.rBtn_Mode_None.Checked)
                this.L_Mode_index = 0;
            else
                this.L_Mode_index = 2;

            if (this.rBtn_Level_None.Checked)
                this.L_Level_index = 0;
            else
                this.L_Level_index = 1;

            this.DialogResult = DialogResult.OK;
        }
    }
}
