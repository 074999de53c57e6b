/*
 * Starts the application by running the main dialog, with visual styles enabled, on an STA thread.
 */
using System;
using System.Windows.Forms;

namespace SofTailNet
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.Run(new MainDlg());
        }
    }
}
