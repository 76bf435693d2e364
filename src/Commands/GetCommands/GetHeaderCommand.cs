/*
 * Reads the six header lines and four footer lines from the manager into a HeaderArgument. This is
 * the same type that SaveHeaderCommand writes back and that the file commands store and load.
 */
using Raso01Skno;
using Raso01SknoService.Auxiliary.Params;

namespace Raso01SknoService.Commands.GetCommands {
    public class GetHeaderCommand : Raso01ManagerCommand {
        public GetHeaderCommand(Raso01Skno.Raso01Manager manager) : base(manager) {
            // Result stays null until Work has run, so callers must read it only after execution.
            Result = null;
        }

        public HeaderArgument Result { get; private set; }

        protected override void Work() {
            Result = new HeaderArgument {
                HeaderLine1 = Manager.HeaderLine1,
                HeaderLine2 = Manager.HeaderLine2,
                HeaderLine3 = Manager.HeaderLine3,
                HeaderLine4 = Manager.HeaderLine4,
                HeaderLine5 = Manager.HeaderLine5,
                HeaderLine6 = Manager.HeaderLine6,
                FooterLine1 = Manager.FooterLine1,
                FooterLine2 = Manager.FooterLine2,
                FooterLine3 = Manager.FooterLine3,
                FooterLine4 = Manager.FooterLine4
            };
        }
    }
}
