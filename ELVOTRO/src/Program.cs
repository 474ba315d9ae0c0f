/*
 * Program entry: runs the Frm_Main window on an STA thread until that window closes.
 */
using System;
using System.Windows.Forms;

namespace ELVOTRO
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.Run(new ELVOTRO.Frm_Main());
        }
    }
}
