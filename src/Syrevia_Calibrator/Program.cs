/*
 * Starts the Windows Forms application: enables visual styles, makes controls default to GDI text
 * rendering, then runs MainForm's message loop until that form closes.
 */
using System;
using System.Windows.Forms;

namespace MeterProgram
{
    internal static class Program
    {
        /// <summary>
        /// Program entry point.
        /// </summary>
        [STAThread]
        private static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new MainForm());
        }
    }
}
