/*
 * Entry point that runs Frm_Mgr2 as the main window until it closes.
 */
using System;
using System.Windows.Forms;

namespace LNEditorManager
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.Run(new LNEditorManager.Frm_Mgr2());
        }
    }
}
