/*
 * Starts the application with visual styles and runs the main window until it closes.
 */
using System;
using System.Windows.Forms;

namespace FXnews
{
    static class Program
    {
        /// <summary>
        /// Точка входа: главное окно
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
