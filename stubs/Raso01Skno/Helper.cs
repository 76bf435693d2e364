// Stand-in for the register's driver library: the printer types. Not the maker's code.
namespace Raso01Skno.Helper
{
    public enum PrinterType
    {
        ROSArial
    }
}
