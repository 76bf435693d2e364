/*
 * Sets Result to whether the manager's fiscal status contains the Zreport or the Session24 value;
 * Result stays false until Execute runs Work.
 */
using Raso01SknoService.Auxiliary.Helpers;
using Raso01Skno;
using Raso01Skno.Enums;

namespace Raso01SknoService.Commands
{
    public class CanSaveDateTimeCommand : Raso01ManagerCommand
    {
        public CanSaveDateTimeCommand(Raso01Manager raso01Manager) : base(raso01Manager)
        {
            Result = false;
        }

        public bool Result { get; private set;}

        protected override void Work()
        {
            var status = Manager.Status;
            // The non-short-circuit | evaluates both ContainsValue checks, and either match makes
            // Result true.
            Result = status.StatusFiscal.ContainsValue(StatusFiscal.Zreport) |
                     status.StatusFiscal.ContainsValue(StatusFiscal.Session24);
        }
    }
}
