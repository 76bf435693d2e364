/*
 * Writes the six header lines and four footer lines of a HeaderArgument to the manager. It pairs
 * with GetHeaderCommand and with the file commands that store and load the same type.
 */
using Raso01Skno;
using Raso01SknoService.Auxiliary.Params;

namespace Raso01SknoService.Commands.SaveCommands {
    public class SaveHeaderCommand : Raso01ManagerCommand {
        private readonly HeaderArgument _headerArgument;

        /// <summary>
        /// Unlike most commands here, this constructor takes the argument before the manager.
        /// </summary>
        public SaveHeaderCommand(HeaderArgument headerArgument, Raso01Skno.Raso01Manager manager) : base(manager) {
            _headerArgument = headerArgument;
        }

        protected override void Work() {
            // Lines are assigned one by one, so a failure partway leaves the earlier lines already
            // set.
            Manager.HeaderLine1 = _headerArgument.HeaderLine1;
            Manager.HeaderLine2 = _headerArgument.HeaderLine2;
            Manager.HeaderLine3 = _headerArgument.HeaderLine3;
            Manager.HeaderLine4 = _headerArgument.HeaderLine4;
            Manager.HeaderLine5 = _headerArgument.HeaderLine5;
            Manager.HeaderLine6 = _headerArgument.HeaderLine6;

            Manager.FooterLine1 = _headerArgument.FooterLine1;
            Manager.FooterLine2 = _headerArgument.FooterLine2;
            Manager.FooterLine3 = _headerArgument.FooterLine3;
            Manager.FooterLine4 = _headerArgument.FooterLine4;
        }
    }
}
