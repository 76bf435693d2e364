/*
 * Writes a whole PeripheryParameter flags value to the manager. GetPeripheryParameterCommand reads
 * it back.
 */
using Raso01Skno;
using Raso01Skno.Enums;

namespace Raso01SknoService.Commands.SaveCommands {
    public class SavePeripheryParameterCommand : Raso01ManagerCommand {
        private readonly PeripheryParameter _peripheryParameter;

        public SavePeripheryParameterCommand(Raso01Skno.Raso01Manager manager, PeripheryParameter peripheryParameter) : base(manager) {
            _peripheryParameter = peripheryParameter;
        }

        protected override void Work() {
            // This replaces every flag at once, so combine with the current value first to change
            // a single flag.
            Manager.PeripheryParameter = _peripheryParameter;
        }
    }
}
