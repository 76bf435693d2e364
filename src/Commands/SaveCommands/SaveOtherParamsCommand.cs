/*
 * Writes the settings held in an OtherParams back to the manager, the reverse of
 * GetOtherParamsCommand.
 */
using Raso01Skno;
using Raso01SknoService.Auxiliary.Params;

namespace Raso01SknoService.Commands.SaveCommands {
    public class SaveOtherParamsCommand : Raso01ManagerCommand {
        private readonly OtherParams _op;

        /// <summary>
        /// Unlike most commands in this set, this constructor takes the argument before the
        /// manager.
        /// </summary>
        public SaveOtherParamsCommand(OtherParams op, Raso01Skno.Raso01Manager manager) : base(manager) {
            _op = op;
        }

        protected override void Work() {
            Manager.TerminalNumber = _op.TerminalNumber;
            // Rs232Speed and PaperTimeout map to differently named manager properties:
            // Rs232DeviceSpeed and ControlPaperTimeout.
            Manager.Rs232DeviceSpeed = _op.Rs232Speed;
            Manager.DrawerImpulse = _op.DrawerImpulse;
            Manager.ControlPaperTimeout = _op.PaperTimeout;
            Manager.CountLineControlPaper = _op.CountLineControlPaper;
            Manager.CashierName = _op.CashierName;
            Manager.ReceiptRepeatTimeout = _op.ReceiptRepeatTimeout;
        }
    }
}
