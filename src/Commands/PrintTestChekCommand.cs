using Raso01Skno;

namespace Raso01SknoService.Commands {
    /// <summary>
    /// Prints a test receipt on the device.
    /// </summary>
    public class PrintTestChekCommand : Raso01ManagerCommand {
        public PrintTestChekCommand(Raso01Skno.Raso01Manager manager) : base(manager) {}

        protected override void Work() {
            // The manager is asked to print the test receipt twice, so two receipts come out per
            // execution.
            Manager.PrintTestReceipt();
            Manager.PrintTestReceipt();
        }
    }
}
