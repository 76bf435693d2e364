/*
 * Reads the device status and exposes only its StatusSkno part as Result. GetStatusCommand takes
 * StatusFiscal from the same status.
 */
using Raso01Skno;
using Raso01Skno.Enums;

namespace Raso01SknoService.Commands.GetCommands {
    public class GetStatusSknoCommand : Raso01ManagerCommand {
        public GetStatusSknoCommand(Raso01Skno.Raso01Manager manager) : base(manager) {
        }

        public StatusSkno Result { get; private set; }

        protected override void Work() {
            Result = Manager.Status.StatusSkno;
        }
    }
}
