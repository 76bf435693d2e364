/*
 * Calls the manager's RamReset. The command takes no input and returns no result.
 */
using Raso01Skno;

namespace Raso01SknoService.Commands {
    public class ResetOsuCommand : Raso01ManagerCommand {
        public ResetOsuCommand(Raso01Skno.Raso01Manager manager) : base(manager) { }

        protected override void Work() {
            Manager.RamReset();
        }
    }
}
