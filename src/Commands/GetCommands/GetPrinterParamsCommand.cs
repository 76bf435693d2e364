/*
 * Reads five printer layout bytes from the manager and exposes each one through its own read-only
 * property instead of a single Result object. SavePrinterParams writes the same five values back.
 */
using Raso01Skno;

namespace Raso01SknoService.Commands.GetCommands {
    public class GetPrinterParamsCommand : Raso01ManagerCommand {
        /// <summary>
        /// All five fields stay zero until Work runs.
        /// </summary>
        private byte _compressionLine;
        private byte _cutingPlace;
        private byte _emptyLinesAfterReceipt;
        private byte _lineLength;
        private byte _printerTextShift;

        public GetPrinterParamsCommand(Raso01Skno.Raso01Manager manager) : base(manager) {
        }

        public byte PrinterTextShift {
            get { return _printerTextShift; }
        }

        public byte EmptyLinesAfterReceipt {
            get { return _emptyLinesAfterReceipt; }
        }

        public byte CutingPlace {
            get { return _cutingPlace; }
        }

        public byte CompressionLine {
            get { return _compressionLine; }
        }

        public byte LineLength {
            get { return _lineLength; }
        }

        protected override void Work() {

            _printerTextShift = Manager.PrinterTextShift;
            _emptyLinesAfterReceipt = Manager.EmptyLinesAfterReceipt;
            _cutingPlace = Manager.CutingPlace;
            _compressionLine = Manager.CompressionLine;
            // LineLength is filled from MaxWidthPrintingLine. It is the only value here whose name
            // differs from its manager source.
            _lineLength = Manager.MaxWidthPrintingLine;
        }
    }
}
