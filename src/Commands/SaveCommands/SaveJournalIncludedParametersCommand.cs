using Raso01Skno;

namespace Raso01SknoService.Commands.SaveCommands {
    /// <summary>
    /// Writes the one-station flag to the device. The getter counterpart is GetStationStateCommand.
    /// </summary>
    public class SaveJournalIncludedParametersCommand : Raso01ManagerCommand {
        private readonly bool _value;

        public SaveJournalIncludedParametersCommand(Raso01Skno.Raso01Manager manager, bool value) : base(manager) {
            _value = value;
        }

        protected override void Work() { 
            Manager.IsOneStation = _value;
        }
    }
}
