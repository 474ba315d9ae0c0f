/*
 * Runs a self-update when the window loads. It empties a TEMP folder under the application
 * directory and ends the main program's process named by szArgs[2]. It then shows a progress
 * dialog whose work handler unzips szArgs[0] into TEMP and copies the extracted folder to a target
 * taken from szArgs[1]. The handler reports through L_Argument: an empty string means success, and
 * any other text is an error message. After the result is shown, the process exits.
 */
using VellaRio.FILE;
using VellaRio.ZIP;
using System;
using System.ComponentModel;
using System.IO;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using FENDEDOR;
using VellaRio;

namespace WeldeRix
{
    public class Frm_Main : Form
    {
        /// <summary>
        /// 更新器参数 [0-zip文件完整路径, 1-主程序完整文件, 2-主程序文件名]
        /// </summary>
        private string[] szArgs;

        private Label label1;

        private string sPathRoot = "";
        private string sPathTemp = "";

        private IContainer components = null;

        /// <summary>
        /// 初始化相关参数
        /// </summary>
        /// <param name="ARGS"></param>
        public Frm_Main(string[] ARGS)
        {
            // ARGS needs at least three entries (zip path, main program path, process name), since
            // Load and the work handler index up to 2.
            szArgs = ARGS;

            InitializeComponent();
        }

        /// <summary>
        /// 运行更新器
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Frm_Main_Load(object sender, EventArgs e)
        {
            sPathRoot = VELLATRA_FILE.Path(0);    //应用程序当前目录
            sPathTemp = sPathRoot + "\\TEMP";   //应用程序临时目录

            //初始化TEMP目录
            if (Directory.Exists(sPathTemp)) Directory.Delete(sPathTemp, true);
            // The TEMP folder is deleted and recreated, so files left by an earlier run are not
            // copied along with this update.
            Directory.CreateDirectory(sPathTemp);

            //结束主程序进程
            VELLATRA_SYS.KillProcessByName(szArgs[2]);

            //运行更新
            VELLATRA_Progress Lpm = new VELLATRA_Progress()
            {
                L_CancelBtnVisiable = false,
                L_Title = "正在更新",
                L_ProgressStyle = ProgressStyle.simple
            };
            Lpm.L_Do += Lpm_L_Do_Simple;
            // Lpm_L_Do_Simple runs as the dialog's work, and its result is read from L_Argument
            // once ShowDialog returns.
            Lpm.ShowDialog();

            //根据返回
            string sResult = (string)Lpm.L_Argument;
            // Empty means success, as set by the handler; any other text is an unzip error.
            if (string.IsNullOrEmpty(sResult))
            {
                if (MessageBox.Show("更新成功！\r\n是否启动程序？", "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    Process.Start(szArgs[1].Replace('\\', Path.DirectorySeparatorChar));   //Mono：路径中的 \ 会让程序找不到自己的目录
                }

            }
            else
            {
                MessageBox.Show(sResult, "更新", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            // The process ends here on both success and failure.
            System.Environment.Exit(0);
        }

        /// <summary>
        /// 程序自更新
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Lpm_L_Do_Simple(VELLATRA_Progress sender, L_DoEventArgs e)
        {
            sender.L_pSetProgress("正在解压更新文件……");
            // UnZip returns an empty string on success, otherwise an error text that is passed
            // back unchanged.
            string sUnZipResult = VELLATRA_ZIP.UnZip(szArgs[0],sPathTemp, "", true);
            if (string.IsNullOrEmpty(sUnZipResult))
            {
                sender.L_pSetProgress("解压完成，正在更新文件……");
                VELLATRA_FILE.CopyDir(sPathTemp + "\\" + VELLATRA_FILE.PathPlus(szArgs[0], true, 1), VELLATRA_FILE.PathPlus(szArgs[1], true, 0));
                sender.L_Argument = "";  //为空代表更新成功

            }
            else
            {
                sender.L_Argument = sUnZipResult;    //返回错误信息
            }
        }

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
            this.label1 = new Label();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new Font("微软雅黑", 19F);
            this.label1.Location = new Point(76, 23);
            this.label1.Name = "label1";
            this.label1.Size = new Size(192, 35);
            this.label1.TabIndex = 1;
            this.label1.Text = "VELLATRA Update";
            // 
            // Frm_Main
            // 
            this.AutoScaleDimensions = new SizeF(7F, 17F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            this.ClientSize = new Size(351, 79);
            this.Controls.Add(this.label1);
            this.Font = new Font("微软雅黑", 9F);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.Margin = new Padding(3, 4, 3, 4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Frm_Main";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "VELLATRA Update";
            this.TopMost = true;
            this.Load += new EventHandler(this.Frm_Main_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
