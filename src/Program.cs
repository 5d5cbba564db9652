using System;
using System.Windows.Forms;

namespace WTCommTest
{
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            // Command-line arguments go straight to the form, which reads the key:value scale
            // settings.
            Application.Run(new Form1(args));
        }
    }
}
