/*
 * Exposes printer and display settings using the library's PrinterAndDisplaySetting type.
 */
using Raso01Skno.Arguments;

namespace Raso01SknoService.Controllers.Interfaces
{
    public interface ISettingDisplayPrinterController:IController
    {
        PrinterAndDisplaySetting PrinterAndDisplayArgument { get; }
    }
}
