/*
 * Asks the manager to print a test receipt. The command takes no input and returns no result.
 */
using Raso01Skno;

namespace Raso01SknoService.Commands {
    public class PrintTestCheckCommand : Raso01ManagerCommand {
        public PrintTestCheckCommand(Raso01Skno.Raso01Manager manager) : base(manager) {}

        protected override void Work() {
            Manager.PrintTestReceipt();
        }
    }
}
