using System;
using System.Windows.Forms;
using Raso01SknoService.Auxiliary;
using Raso01SknoService.Controllers;
using Raso01SknoService.Views;

namespace Raso01SknoService
{
    internal static class Program
    {
        /// <summary>
        /// The connection settings come first; the menu opens only after a successful test connection.
        /// </summary>
        [STAThread]
        private static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            new MainController(new MainView(), new StandardControllerFactory()).ShowView();
        }
    }
}
