/*
 * Starts the Windows Forms application, applying visual style and text rendering settings before
 * running the main form.
 */
using System;
using System.Windows.Forms;

namespace SpriteAnimator
{
    static class Program
    {
        /// <summary>
        /// Point d'entrée principal de l'application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            // Must run before any window is created, otherwise it throws an
            // InvalidOperationException.
            Application.SetCompatibleTextRenderingDefault(false);
            // Blocks until the main form closes, which ends the application.
            Application.Run(new frmMain());
        }
    }
}
