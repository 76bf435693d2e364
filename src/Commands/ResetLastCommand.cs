/*
 * Command whose Work calls the manager's OperationReset inside the base class's
 * connect-and-disconnect wrapper.
 */
using Raso01Skno;

namespace Raso01SknoService.Commands
{
    public class ResetLastCommand : Raso01ManagerCommand
    {
        public ResetLastCommand(Raso01Manager manager) : base(manager)
        {
        }

        protected override void Work()
        {
            Manager.OperationReset();
        }
    }
}
