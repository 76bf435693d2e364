/*
 * Command that authorizes with a password and then fiscalizes or re-fiscalizes the device. It uses
 * the taxpayer number, model and the two registration numbers, and picks between the two paths
 * from the device's fiscal status.
 */
using Raso01Skno;

namespace Raso01SknoService.Commands
{
    public class FiscalizationCommand : Raso01ManagerCommand
    {
        private readonly string _password;
        private readonly string _unp;
        private readonly string _model;
        private readonly string _skkoRegNumber;
        private readonly string _sknoNumber;
        public FiscalizationCommand(string unp,string model,string skkoRegNumber,string sknoNumber, string password, Raso01Manager manager) : base(manager)
        {
            _unp = unp;
            _model = model;
            _skkoRegNumber = skkoRegNumber;
            _sknoNumber = sknoNumber;
            _password = password;
        }

        protected override void Work()
        {
            // Authorization comes first, so the status checked next is read after it has run.
            Manager.Authorization(_password);
            // StatusFiscal is tested as a bit flag: when the Journal bit is clear, ReFiscalization
            // runs, and when it is set, Fiscalization runs.
            if ((Manager.Status.StatusFiscal & Raso01Skno.Enums.StatusFiscal.Journal) == 0)
                Manager.ReFiscalization(_unp, _model, _skkoRegNumber, _sknoNumber);
            else
                Manager.Fiscalization(_unp, _model, _skkoRegNumber, _sknoNumber);
        }
    }
}
