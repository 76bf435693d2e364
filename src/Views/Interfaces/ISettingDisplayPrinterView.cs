/*
 * Returns the entered printer and display settings as a PrinterAndDisplaySetting.
 */
using Raso01Skno.Arguments;

namespace Raso01SknoService.Views.Interfaces
{
    public interface ISettingDisplayPrinterView:IView
    {
        PrinterAndDisplaySetting PrinterAndDisplayArgument { get; }
    }
}
