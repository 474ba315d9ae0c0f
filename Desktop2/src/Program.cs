/*
 * Launches the main form with the whole argument array, but only when exactly one startup argument
 * is present.
 */
using System;
using System.Windows.Forms;

namespace Desktop2
{
    static class Program
    {
        /// <summary>
        /// 应用程序的主入口点。
        /// </summary>
        [STAThread]
        static void Main(string[] ARGU)
        {
            // Zero or several arguments end the process after the error box, with exit code 0.
            if (ARGU.Length != 1) { MessageBox.Show("启动参数错误", "Nova 桌面便笺2"); Environment.Exit(0); }
            else
            {
                Application.EnableVisualStyles();
                Application.SetCompatibleTextRenderingDefault(false);
                Application.Run(new Frm_Main(ARGU));
            }
        }
    }
}
