/*
 * Five printer layout values, each a byte, so every value ranges from 0 to 255.
 */
namespace Raso01SknoService.Controllers.Interfaces
{
    public interface ISettingPrinterParamsController:IController
    {
        byte PrinterTextShift { get; }
        byte EmptyLinesAfterReceipt { get; }
        byte CutingPlace { get; }
        byte CompressionLine { get; }
        byte LineLength { get; }

    }
}
