/*
 * Starts the application by running the settings window's message loop until the window closes.
 */
using System;
using System.Windows.Forms;

namespace A3Launcher
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.Run(new frmSettings());
        }
    }
}
