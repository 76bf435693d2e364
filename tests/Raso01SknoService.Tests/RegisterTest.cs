/*
 * Gives each test a connected program over a fresh register and captures what the register prints
 * by redirecting the console into Printed. xUnit creates a new instance for each test and disposes
 * it afterwards, so every test starts with an empty printout and its own manager and factory.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Raso01Skno;
using Raso01SknoService.Auxiliary;
using Raso01SknoService.Auxiliary.Helpers;
using Raso01SknoService.Controllers.Interfaces;

namespace Raso01SknoService.Tests
{
    /// <summary>
    /// A connected program with a fresh register (the stand-in); what the register prints is kept.
    /// </summary>
    public abstract class RegisterTest : IDisposable
    {
        /// <summary>
        /// Saved before the redirect so that Dispose can restore the console.
        /// </summary>
        private readonly TextWriter _console = Console.Out;
        protected readonly StringWriter Printed = new StringWriter();
        protected readonly Raso01Manager Manager = new Raso01Manager();
        protected readonly StandardControllerFactory Factory = new StandardControllerFactory();

        protected RegisterTest()
        {
            Console.SetOut(Printed);
            ConfigHelper.PortName = "COM1";
            ConfigHelper.BaudRate = 9600;
            // Port settings and the manager are set before any test takes a controller from the
            // factory.
            Factory.SetManager(Manager);
        }

        public void Dispose()
        {
            Console.SetOut(_console);
        }

        /// <summary>
        /// Shows the controller's view and runs the steps against the dialogs in turn.
        /// </summary>
        protected static void Open(IController controller, params Action<Form>[] steps)
        {
            Ui.Run(controller.ShowView, steps);
        }
    }
}
