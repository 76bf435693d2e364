/*
 * Command whose Work calls the manager's StateReset, run inside the base class's
 * connect-and-disconnect wrapper.
 */
using Raso01Skno;

namespace Raso01SknoService.Commands
{
    public class CancelCheckCommand : Raso01ManagerCommand
    {
        public CancelCheckCommand(Raso01Manager manager) : base(manager)
        {
        }

        protected override void Work()
        {
            Manager.StateReset();
        }
    }
}
