/*
 * Returns five entered printer layout values, each a byte, matching
 * ISettingPrinterParamsController property for property.
 */
namespace Raso01SknoService.Views.Interfaces
{
    public interface ISettingPrinterParamsView:IView
    {
        byte PrinterTextShift { get; }
        byte EmptyLinesAfterReceipt { get; }
        byte CutingPlace { get; }
        byte CompressionLine { get; }
        byte LineLength { get; }
    }
}
