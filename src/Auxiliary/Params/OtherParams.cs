/*
 * Mixed device settings for the other-params screen: terminal number, RS-232 speed, timing bytes,
 * paper line count and cashier name.
 */
using Raso01Skno.Enums;

namespace Raso01SknoService.Auxiliary.Params
{
    public class OtherParams
    {
        public byte TerminalNumber {get;set;}

        public Rs232Speed Rs232Speed { get; set; }

        public byte DrawerImpulse { get; set; }

        public byte PaperTimeout { get; set; }

        public int CountLineControlPaper { get; set; }

        public string CashierName { get; set; }

        public byte ReceiptRepeatTimeout { get; set; }

    }
}
