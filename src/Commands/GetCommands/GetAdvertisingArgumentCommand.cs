/*
 * Reads the display advertising speed, timeout and text from the manager into one
 * AdvertisingArgument, which callers take from Result after execution.
 */
using Raso01Skno;
using Raso01SknoService.Auxiliary.Params;

namespace Raso01SknoService.Commands.GetCommands {
    public class GetAdvertisingArgumentCommand : Raso01ManagerCommand {
        public GetAdvertisingArgumentCommand(Raso01Skno.Raso01Manager manager) : base(manager) {
            // Result stays null until Work has run.
            Result = null;
        }

        public AdvertisingArgument Result { get; private set; }

        protected override void Work() {
            Result = new AdvertisingArgument {
                DisplayPublicitySpeed = Manager.DisplayPublicitySpeed,
                DisplayPublicityTimeout = Manager.DisplayPublicityTimeout,
                DisplayPublicityText = Manager.DisplayPublicityText,
            };
        }
    }
}
