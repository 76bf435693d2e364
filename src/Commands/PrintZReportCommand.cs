/*
 * Prints a Z report through the manager, passing CheckOptions.TestPrint as the option. No result
 * is returned.
 */
using Raso01Skno;
using Raso01Skno.Enums;

namespace Raso01SknoService.Commands {
    public class PrintZReportCommand : Raso01ManagerCommand {
        public PrintZReportCommand(Raso01Skno.Raso01Manager manager) : base(manager) {}

        protected override void Work() {
            Manager.ZReportPrint(CheckOptions.TestPrint);
        }
    }
}
