/*
 * Reads the device serial number and keeps only its digit characters as Result.
 */
using Raso01Skno;

namespace Raso01SknoService.Commands.GetCommands {
    public class GetSerialNumberCommand : Raso01ManagerCommand {
        public GetSerialNumberCommand(Raso01Skno.Raso01Manager manager) : base(manager) {
            Result = "";
        }

        public string Result { get; private set; }

        protected override void Work() {
            string serialNumber = Manager.SerialNumber;
            // For example, a serial number "AB-0123" yields "0123". Every character that
            // char.IsDigit rejects is skipped.
            for (int i = 0; i < serialNumber.Length; i++) {
                if (char.IsDigit(serialNumber[i]))
                    Result += serialNumber[i];
            }
        }
    }
}
