/*
 * Reads the device clock through the manager and exposes it as Result.
 */
using System;
using Raso01Skno;

namespace Raso01SknoService.Commands.GetCommands {
    public class GetDateTimeCommand : Raso01ManagerCommand {
        private DateTime _result;

        public GetDateTimeCommand(Raso01Skno.Raso01Manager manager) : base(manager) {
        }

        public DateTime Result {
            // Before Work runs, this returns default(DateTime), because the field has no other
            // starting value.
            get { return _result; }
        }

        protected override void Work() {
            _result = Manager.DateTime;
        }
    }
}
