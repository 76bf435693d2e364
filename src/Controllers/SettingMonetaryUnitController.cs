/*
 * Controller for the monetary-unit screen. Unlike the other settings controllers, it reads
 * MonetaryUnitParams from the device once, in the constructor, and keeps them, so later reads of
 * the property do not touch the device. Save sends the view's values.
 */
using System;
using Raso01SknoService.Auxiliary.Params;
using Raso01SknoService.Commands.GetCommands;
using Raso01SknoService.Commands.SaveCommands;
using Raso01SknoService.Controllers.Interfaces;
using Raso01Skno;
using Raso01SknoService.Views.Interfaces;

namespace Raso01SknoService.Controllers
{
    public class SettingMonetaryUnitController : AbstractController, ISettingMonetaryUnitController
    {
        private readonly Raso01Manager _manager;
        /// <summary>
        /// Null when the read in the constructor failed, and never refreshed afterwards.
        /// </summary>
        private readonly MonetaryUnitParams _monetaryUnitParams;
        public SettingMonetaryUnitController(ISettingMonetaryUnitView view, Raso01Manager manager) : base(view)
        {
            _manager = manager;
            _monetaryUnitParams = null;
            // The read happens while the controller is being built, so its error is shown before
            // the view appears.
            var getMonetaryUnitParams = new GetMonetaryUnitParamsCommand(_manager);
            try
            {
                getMonetaryUnitParams.Execute();
                _monetaryUnitParams = getMonetaryUnitParams.Result;
            }
            catch (Exception ex) { ShowError(ex.Message); }
        }

        private ISettingMonetaryUnitView SettingMonetaryUnitView => View as ISettingMonetaryUnitView;

        public MonetaryUnitParams MonetaryUnitParams => _monetaryUnitParams;

        /// <summary>
        /// Returns true only when the save command ran without throwing.
        /// </summary>
        protected override bool Save()
        {
            var sended = false;
            var saveMonetaryUnitParamsCommand = new SaveMonetaryUnitParamsCommand(_manager,
                SettingMonetaryUnitView.MonetaryUnitParams);
            try { saveMonetaryUnitParamsCommand.Execute(); sended = true; }
            catch (Exception ex) { ShowError(ex.Message); }
            return sended;
        }
    }
}
