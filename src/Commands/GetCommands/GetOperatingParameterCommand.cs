/*
 * Reads the operating parameter flags from the manager and exposes them as Result.
 */
using Raso01Skno;
using Raso01Skno.Enums;

namespace Raso01SknoService.Commands.GetCommands {
    public class GetOperatingParameterCommand : Raso01ManagerCommand {
        private OperatingParameter _result;

        public GetOperatingParameterCommand(Raso01Skno.Raso01Manager manager) : base(manager) {
            // Result reports OperatingParameter.None if Work never runs.
            _result = OperatingParameter.None;
        }

        public OperatingParameter Result {
            get { return _result; }
        }

        protected override void Work() {
            _result = Manager.OperatingParameter;
        }
    }
}
