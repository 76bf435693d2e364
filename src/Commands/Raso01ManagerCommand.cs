/*
 * Base for device commands: Execute connects the manager with the port settings from ConfigHelper,
 * runs the subclass's Work, and then disconnects. Subclasses put only their device calls in Work
 * and read any result afterwards.
 */
using System;
using Raso01SknoService.Auxiliary.Helpers;
using Raso01Skno;
using Raso01Skno.Helper;

namespace Raso01SknoService.Commands
{
    public abstract class Raso01ManagerCommand : ICommand
    {
        protected Raso01Manager Manager;

        protected Raso01ManagerCommand(Raso01Manager manager)
        {
            Manager = manager;
        }

        /// <summary>
        /// The only precondition checked is a non-null manager, and the port state is not part of
        /// it.
        /// </summary>
        public bool CanExecute => Manager != null ;

        public void Execute()
        {
            if (CanExecute)
            {
                // Connects only when the manager is not open yet, but CloseManager below
                // disconnects whenever it is open, so the port is closed after every Execute even
                // if it was open before.
                OpenManager(ConfigHelper.PortName, ConfigHelper.BaudRate, ConfigHelper.PrinterType);
                // The port is closed also when Work throws.
                try
                {
                    Work();
                }
                finally
                {
                    CloseManager();
                }
            }
            else
            {
                // A null manager makes Execute throw, and callers catch this and show its message.
                throw new Exception("Принтиер не доступен");
            }
        }

        protected abstract void Work();

        private void OpenManager(string portName, int baudRate, PrinterType printerType)
        {
            if (!Manager.IsOpen)
                Manager.Connect(portName, baudRate, 10, printerType);
        }

        private void CloseManager()
        {
            if (Manager.IsOpen)
                Manager.Disconnect();
        }
    }
}
