/*
 * Checks a password against the device by calling the manager's Authorization and turning the
 * outcome into a Result flag instead of an exception.
 */
using System;
using Raso01Skno;
using Raso01Skno.PrinterException;

namespace Raso01SknoService.Commands {
    public class CheckPassword : Raso01ManagerCommand {
        #region Internal Fields

        private readonly String _password;
        public bool Result { get; private set; }

        #endregion

        #region Constructors

        public CheckPassword(Raso01Skno.Raso01Manager manager, String password) : base(manager) {
            _password = password;
            Result = false;
        }

        #endregion

        #region Methods

        protected override void Work() {
            // Only a RasoPrinterException counts as a rejected password. Any other exception
            // escapes Work, and Result stays false because the assignment to true is never
            // reached.
            try {
                Manager.Authorization(_password);
                Result = true;

            } catch (RasoPrinterException) {
                Result = false;
            }
        }

        #endregion
    }
}
