/*
 * Sets the device clock to the DateTime given at construction, passed on unchanged, the reverse of
 * GetDateTimeCommand.
 */
using System;
using Raso01Skno;

namespace Raso01SknoService.Commands.SaveCommands {
    public class SaveDateTimeCommand : Raso01ManagerCommand {
        private readonly DateTime _dateTime;

        public SaveDateTimeCommand(Raso01Skno.Raso01Manager manager, DateTime dateTime) : base(manager) {
            _dateTime = dateTime;
        }

        protected override void Work() {
            Manager.DateTime = _dateTime;
        }
    }
}
