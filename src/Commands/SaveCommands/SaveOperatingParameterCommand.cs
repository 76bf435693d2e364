/*
 * Writes a whole OperatingParameter flags value to the manager. GetOperatingParameterCommand reads
 * it back.
 */
using Raso01Skno;
using Raso01Skno.Enums;

namespace Raso01SknoService.Commands.SaveCommands {
    public class SaveOperatingParameterCommand : Raso01ManagerCommand {
        private readonly OperatingParameter _operatingParameter;

        public SaveOperatingParameterCommand(Raso01Skno.Raso01Manager manager, OperatingParameter operatingParameter) : base(manager) {
            _operatingParameter = operatingParameter;
        }

        protected override void Work() {
            // This replaces every flag at once. To change a single flag, read the current value,
            // combine it, and then save.
            Manager.OperatingParameter = _operatingParameter;
        }
    }
}
