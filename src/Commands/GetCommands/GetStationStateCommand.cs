/*
 * Exposes the manager's IsOneStation value as a plain bool Result, which holds false until Work
 * runs.
 */
using Raso01Skno;

namespace Raso01SknoService.Commands.GetCommands {
    /// <summary>
    /// Reads the one-station flag, which SaveJournalIncludedParametersCommand writes.
    /// </summary>
    public class GetStationStateCommand : Raso01ManagerCommand {
        public GetStationStateCommand(Raso01Skno.Raso01Manager manager) : base(manager) {
        }

        public bool Result { get; private set; }

        protected override void Work() {
            Result = Manager.IsOneStation;
        }
    }
}
