/*
 * Runs the Systeminfo window as the main form until it closes.
 */
using System;
using System.Windows.Forms;

namespace Systeminfo
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.Run(new Systeminfo());
        }
    }
}
