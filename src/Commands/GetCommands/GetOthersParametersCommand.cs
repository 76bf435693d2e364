/*
 * Reads the others-parameters flags from the manager and exposes them as Result.
 */
using Raso01Skno;
using Raso01Skno.Enums;

namespace Raso01SknoService.Commands.GetCommands {
    public class GetOthersParametersCommand : Raso01ManagerCommand {
        private OthersParameters _result;

        public GetOthersParametersCommand(Raso01Skno.Raso01Manager manager) : base(manager) {
            // Result reports OthersParameters.None if Work never runs.
            _result = OthersParameters.None;
        }

        public OthersParameters Result {
            get { return _result; }
        }

        protected override void Work() {
            _result = Manager.OthersParameters;
        }
    }
}
