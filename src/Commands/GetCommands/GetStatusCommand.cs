/*
 * Reads the device status and exposes only its StatusFiscal part as Result. GetStatusSknoCommand
 * takes StatusSkno from the same status.
 */
using Raso01Skno;
using Raso01Skno.Enums;

namespace Raso01SknoService.Commands.GetCommands {
    public class GetStatusCommand : Raso01ManagerCommand {
        public GetStatusCommand(Raso01Skno.Raso01Manager manager) : base(manager) {
        }

        public StatusFiscal Result { get; private set; }

        protected override void Work() {
            Result = Manager.Status.StatusFiscal;
        }
    }
}
