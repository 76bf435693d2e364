/*
 * Process-wide static holder for port name, baud rate and printer type; nothing in this class
 * loads or saves them.
 */
using Raso01Skno.Helper;
using Raso01SknoService.Auxiliary.Params;

namespace Raso01SknoService.Auxiliary.Helpers
{
    public class ConfigHelper
    {
        public static string PortName { get; set; }
        public static int BaudRate { get; set; }
        public static PrinterType PrinterType { get; set; }
    }
}
