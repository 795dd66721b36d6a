/*
 * Turns on visual styles and GDI-based text rendering as the default, then runs the message loop
 * with Form1 as the main window until it closes.
 */
using System;
using System.Windows.Forms;

namespace WetterstationCOM
{
    static class Program
    {
        /// <summary>
        /// Der Haupteinstiegspunkt für die Anwendung.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new Form1());
        }
    }
}
