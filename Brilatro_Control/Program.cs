using System;
using System.Windows.Forms;

namespace Brilatro_Control
{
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
            mainForm form = new mainForm();
            // A window whose construction failed has closed itself already.
            if (!form.IsDisposed)
                Application.Run(form);
        }
    }
}
