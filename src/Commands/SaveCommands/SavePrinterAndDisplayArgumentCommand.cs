/*
 * Hands a PrinterAndDisplaySetting object straight to the manager with no mapping in between, the
 * reverse of GetPrinterAndDisplayArgumentCommand.
 */
using Raso01Skno;
using Raso01Skno.Arguments;

namespace Raso01SknoService.Commands.SaveCommands {
    public class SavePrinterAndDisplayArgumentCommand : Raso01ManagerCommand {
        private readonly PrinterAndDisplaySetting _printerAndDisplayArgument;

        public SavePrinterAndDisplayArgumentCommand(Raso01Skno.Raso01Manager manager, PrinterAndDisplaySetting printerAndDisplayArgument)
            : base(manager) {
            _printerAndDisplayArgument = printerAndDisplayArgument;
        }

        protected override void Work() {
            // The command makes no check of its own, so the setting is passed on exactly as given,
            // including null.
            Manager.PrinterAndDisplayParameters = _printerAndDisplayArgument;
        }
    }
}
