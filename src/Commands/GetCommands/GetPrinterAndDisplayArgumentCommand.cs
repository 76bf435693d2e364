/*
 * Exposes the manager's own PrinterAndDisplaySetting type as Result, rather than building a
 * service-side params object.
 */
using Raso01Skno;
using Raso01Skno.Arguments;

namespace Raso01SknoService.Commands.GetCommands {
    public class GetPrinterAndDisplayArgumentCommand : Raso01ManagerCommand {

        public GetPrinterAndDisplayArgumentCommand(Raso01Skno.Raso01Manager manager) : base(manager) {
            // Result stays null until Work has run.
            Result = null;
        }

        public PrinterAndDisplaySetting Result { get; private set; }

        protected override void Work() {
            Result = Manager.PrinterAndDisplayParameters;
        }
    }
}
