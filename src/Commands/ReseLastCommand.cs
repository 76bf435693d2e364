using Raso01Skno;

namespace Raso01SknoService.Commands
{
    public class ReseLastCommand : Raso01ManagerCommand
    {
        public ReseLastCommand(Raso01Manager manager) : base(manager)
        {
        }

        /// <summary>
        /// Cancels the last operation on the device.
        /// </summary>
        protected override void Work()
        {
            Manager.OperationReset();
        }
    }
}
