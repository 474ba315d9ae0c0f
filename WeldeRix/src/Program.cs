/*
 * Entry point of WeldeRix: turns on visual styles and runs Frm_Main, passing the command-line
 * arguments on to it.
 */
using System;
using System.Windows.Forms;

namespace WeldeRix
{
    static class Program
    {
        /// <summary>
        /// 应用程序的主入口点。参数见 Frm_Main：[zip文件完整路径, 主程序完整文件, 主程序文件名]
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new Frm_Main(args));
        }
    }
}
