/*
 * Gathers several unrelated device settings from the manager into one OtherParams for Result.
 * SaveOtherParamsCommand writes the same set back.
 */
using Raso01Skno;
using Raso01SknoService.Auxiliary.Params;

namespace Raso01SknoService.Commands.GetCommands {
    public class GetOtherParamsCommand : Raso01ManagerCommand {
        private OtherParams _result;

        public GetOtherParamsCommand(Raso01Skno.Raso01Manager manager) : base(manager) {
            // Result stays null until Work has run.
            _result = null;
        }

        public OtherParams Result{
            get { return _result; }
        }

        protected override void Work() {
            // Two names differ from their source here: Rs232Speed is read from Rs232DeviceSpeed,
            // and PaperTimeout is read from ControlPaperTimeout.
            _result = new OtherParams {
                TerminalNumber = Manager.TerminalNumber,
                Rs232Speed = Manager.Rs232DeviceSpeed,
                DrawerImpulse = Manager.DrawerImpulse,
                PaperTimeout = Manager.ControlPaperTimeout,
                CountLineControlPaper = Manager.CountLineControlPaper,
                CashierName = Manager.CashierName,
                ReceiptRepeatTimeout = Manager.ReceiptRepeatTimeout,

            };
        }
    }
}
