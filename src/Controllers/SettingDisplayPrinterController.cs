/*
 * Controller for the printer and display settings screen. PrinterAndDisplayArgument loads the
 * settings from the device on each access, and Save writes the view's PrinterAndDisplayArgument
 * back through the manager, with errors shown.
 */
using System;
using Raso01SknoService.Commands.GetCommands;
using Raso01SknoService.Commands.SaveCommands;
using Raso01SknoService.Controllers.Interfaces;
using Raso01Skno;
using Raso01Skno.Arguments;
using Raso01SknoService.Views.Interfaces;

namespace Raso01SknoService.Controllers
{
    public class SettingDisplayPrinterController : AbstractController, ISettingDisplayPrinterController
    {
        private readonly Raso01Manager _manager;
        public SettingDisplayPrinterController(ISettingDisplayPrinterView view, Raso01Manager manager) : base(view)
        {
            _manager = manager;
        }

        private ISettingDisplayPrinterView SettingDisplayPrinterView => View as ISettingDisplayPrinterView;

        /// <summary>
        /// A new device read runs on each access; null means the read failed.
        /// </summary>
        public PrinterAndDisplaySetting PrinterAndDisplayArgument
        {
            get
            {
                var command = new GetPrinterAndDisplayArgumentCommand(_manager);
                try { command.Execute();  }
                catch (Exception ex) {ShowError(ex.Message); return null; }
                return command.Result;
            }
        }

        /// <summary>
        /// Returns true only when the save command completes without an exception.
        /// </summary>
        protected override bool Save()
        {
            var sended = false;
            var command = new SavePrinterAndDisplayArgumentCommand(_manager, SettingDisplayPrinterView.PrinterAndDisplayArgument);
            try { command.Execute(); sended = true; }
            catch (Exception ex) { ShowError(ex.Message); }
            return sended;
        }
    }
}
