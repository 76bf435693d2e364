// Stand-in for the register's driver library: the argument and status types the program uses. Not
// the maker's code.
using Raso01Skno.Enums;

namespace Raso01Skno.Arguments
{
    public class PrinterAndDisplaySetting
    {
        public byte PrintDensity { get; set; }
        public byte DisplayBrightness { get; set; }
        public byte DisplayContrast { get; set; }
    }

    /// <summary>
    /// Kept by the program after the test connection; it reads nothing from it.
    /// </summary>
    public class VersionDevice
    {
    }

    public class StatusDevice
    {
        public StatusFiscal StatusFiscal { get; set; }
        public StatusSkno StatusSkno { get; set; }
    }
}
