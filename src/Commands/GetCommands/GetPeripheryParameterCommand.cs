/*
 * Reads the periphery parameter flags from the manager and exposes them as Result.
 */
using Raso01Skno;
using Raso01Skno.Enums;

namespace Raso01SknoService.Commands.GetCommands {
    public class GetPeripheryParameterCommand : Raso01ManagerCommand {
        private PeripheryParameter _result;

        public GetPeripheryParameterCommand(Raso01Skno.Raso01Manager manager) : base(manager) {
            // Result reports PeripheryParameter.None if Work never runs.
            _result = PeripheryParameter.None;
        }

        public PeripheryParameter Result {
            get { return _result; }
        }

        protected override void Work() {
            _result = Manager.PeripheryParameter;
        }
    }
}
