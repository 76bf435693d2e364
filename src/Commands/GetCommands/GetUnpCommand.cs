/*
 * Result always reports "N/A", because Work reads nothing from the manager.
 */
using Raso01Skno;

namespace Raso01SknoService.Commands.GetCommands {
    public class GetUnpCommand : Raso01ManagerCommand {
        public GetUnpCommand(Raso01Skno.Raso01Manager manager) : base(manager) {
            Result = "N/A";
        }

        public string Result { get; private set; }

        protected override void Work() {
        }
    }
}
