using System;
using System.Windows.Forms;
using Facilities.classes;
using WelnoVia.Views;

namespace WelnoVia
{
    internal static class Program
    {
        [STAThread]
        private static void Main()
        {
            Application.EnableVisualStyles();
            // This must run before any window is created, or it throws.
            Application.SetCompatibleTextRenderingDefault(false);
            // The user enters the system before the main window exists, so the session is filled
            // before PrincipalView opens.
            EntradaNoSistema.Entra();
            Application.Run(new PrincipalView());
        }
    }
}
