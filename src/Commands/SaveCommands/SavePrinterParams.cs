/*
 * Writes five printer layout bytes to the manager, the reverse of GetPrinterParamsCommand.
 */
using Raso01Skno;

namespace Raso01SknoService.Commands.SaveCommands {
    public class SavePrinterParams : Raso01ManagerCommand {
        private readonly byte _compressionLine;
        private readonly byte _cutingPlace;
        private readonly byte _emptyLinesAfterReceipt;
        private readonly byte _lineLength;
        private readonly byte _printerTextShift;

        /// <summary>
        /// The order is text shift, empty lines after receipt, cutting place, compression line,
        /// line length, then the manager. Swapping two byte arguments still compiles but writes the
        /// wrong settings.
        /// </summary>
        public SavePrinterParams(byte printerTextShift, byte emptyLinesAfterReceipt, byte cutingPlace, byte compressionLine, byte lineLength,
            Raso01Skno.Raso01Manager manager) : base(manager) {
            _printerTextShift = printerTextShift;
            _emptyLinesAfterReceipt = emptyLinesAfterReceipt;
            _cutingPlace = cutingPlace;
            _compressionLine = compressionLine;
            _lineLength = lineLength;
        }

        protected override void Work() {
            Manager.PrinterTextShift = _printerTextShift;
            Manager.EmptyLinesAfterReceipt = _emptyLinesAfterReceipt;
            Manager.CutingPlace = _cutingPlace;
            Manager.CompressionLine = _compressionLine;
            // lineLength goes to MaxWidthPrintingLine, the one target whose name differs from its
            // field.
            Manager.MaxWidthPrintingLine = _lineLength;
        }
    }
}
