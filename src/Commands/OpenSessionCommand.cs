/*
 * Command whose Work calls the manager's OpenWorkDayNotControlScno inside the base class's
 * connect-and-disconnect wrapper.
 */
using Raso01Skno;

namespace Raso01SknoService.Commands
{
    public class OpenSessionCommand: Raso01ManagerCommand
    {
        public OpenSessionCommand(Raso01Manager manager) : base(manager)
        {
        }

        protected override void Work()
        {
            Manager.OpenWorkDayNotControlScno();
        }
    }
}
