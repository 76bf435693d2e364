/*
 * Writes the display advertising speed, timeout and text from an AdvertisingArgument to the
 * manager, the reverse of GetAdvertisingArgumentCommand.
 */
using Raso01Skno;
using Raso01SknoService.Auxiliary.Params;

namespace Raso01SknoService.Commands.SaveCommands {
    public class SaveAdvertisingArgumentCommand : Raso01ManagerCommand {
        private readonly AdvertisingArgument _advertisingArgument;

        public SaveAdvertisingArgumentCommand(Raso01Skno.Raso01Manager manager, AdvertisingArgument advertisingArgument) : base(manager) {
            _advertisingArgument = advertisingArgument;
        }

        protected override void Work() {
            // A null argument throws here before anything is assigned. A failure on a later
            // setting leaves the earlier assignments already made.
            Manager.DisplayPublicitySpeed = _advertisingArgument.DisplayPublicitySpeed;
            Manager.DisplayPublicityTimeout = _advertisingArgument.DisplayPublicityTimeout;
            Manager.DisplayPublicityText = _advertisingArgument.DisplayPublicityText;
        }
    }
}
