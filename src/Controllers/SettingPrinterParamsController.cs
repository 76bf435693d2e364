/*
 * Controller for the printer-parameters screen. The constructor reads five byte settings from the
 * device into properties, and Save sends the view's five values back in one SavePrinterParams
 * command.
 */
using System;
using Raso01SknoService.Commands.GetCommands;
using Raso01SknoService.Commands.SaveCommands;
using Raso01SknoService.Controllers.Interfaces;
using Raso01Skno;
using Raso01SknoService.Views.Interfaces;

namespace Raso01SknoService.Controllers
{
    public class SettingPrinterParamsController : AbstractController, ISettingPrinterParamsController
    {
        private readonly Raso01Manager _manager;
        public SettingPrinterParamsController(ISettingPrinterParamsView view, Raso01Manager manager) : base(view)
        {
            _manager = manager;
            // The read happens at construction; if it throws, all five properties keep their
            // default of 0.
            var getPrinterParamsCommand = new GetPrinterParamsCommand(manager);
            try
            {
                getPrinterParamsCommand.Execute();
                PrinterTextShift = getPrinterParamsCommand.PrinterTextShift;
                EmptyLinesAfterReceipt = getPrinterParamsCommand.EmptyLinesAfterReceipt;
                CutingPlace = getPrinterParamsCommand.CutingPlace;
                LineLength = getPrinterParamsCommand.LineLength;
                CompressionLine = getPrinterParamsCommand.CompressionLine;
            }
            catch (Exception ex)
            {
                ShowError(ex.Message);
            }
        }

        private ISettingPrinterParamsView SettingPrinterParamsView => View as ISettingPrinterParamsView;

        public byte PrinterTextShift { get; private set; }
        public byte EmptyLinesAfterReceipt { get; private set; }
        public byte CutingPlace { get; private set; }
        public byte CompressionLine { get; private set; }
        public byte LineLength { get; private set; }

        protected override bool Save()
        {
            var sended = false;
            // The arguments go in the order text shift, empty lines, cutting place, compression,
            // line length, which is not the order in which the constructor assigns them.
            var command = new SavePrinterParams(SettingPrinterParamsView.PrinterTextShift, SettingPrinterParamsView.EmptyLinesAfterReceipt,
                SettingPrinterParamsView.CutingPlace, SettingPrinterParamsView.CompressionLine, SettingPrinterParamsView.LineLength, _manager);
            try
            {
                command.Execute();
                // Reached only when Execute does not throw, so a false result means the device
                // rejected the values or could not be reached.
                sended = true;
            }
            catch (Exception ex)
            { ShowError(ex.Message); }
            return sended;
        }
    }
}
