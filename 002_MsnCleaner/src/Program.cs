/*
 * Runs the cleaner's main window as the main form until it closes.
 */
using System;
using System.Windows.Forms;

namespace Msn_Cleaner
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.Run(new mainwindow());
        }
    }
}
