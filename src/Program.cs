using System;
using System.Windows.Forms;

namespace Win8Reducer
{
    /// <summary>
    /// Entry point that starts the Windows Forms message loop on an STA thread, which Windows Forms
    /// requires.
    /// </summary>
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            // Blocks until the main form closes.
            Application.Run(new Form1());
        }
    }
}
