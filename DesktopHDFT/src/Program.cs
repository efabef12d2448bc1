/*
 * Runs MainForm on an STA thread until the window closes.
 */
using System;
using System.Windows.Forms;

namespace DesktopHDFT
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.Run(new MainForm());
        }
    }
}
