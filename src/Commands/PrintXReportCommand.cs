/*
 * Prints an X report through the manager, passing CheckOptions.TestPrint as the option. No result
 * is returned.
 */
using Raso01Skno;
using Raso01Skno.Enums;

namespace Raso01SknoService.Commands {
    public class PrintXReportCommand : Raso01ManagerCommand {
        public PrintXReportCommand(Raso01Skno.Raso01Manager manager) : base(manager) {}

        protected override void Work() {
            Manager.XReportPrint(CheckOptions.TestPrint);
        }
    }
}
