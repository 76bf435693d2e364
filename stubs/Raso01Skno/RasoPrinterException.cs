// Stand-in for the register's driver library: the error the register reports. Not the maker's code.
using System;

namespace Raso01Skno.PrinterException
{
    public class RasoPrinterException : Exception
    {
        public RasoPrinterException(string message) : base(message)
        {
        }
    }
}
