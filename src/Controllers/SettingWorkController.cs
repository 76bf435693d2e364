/*
 * Controller for the work settings screen: it reads the operating parameters and the journal flag
 * from the device, and Save writes both back with two separate commands. Each command opens and
 * closes its own connection through the base command.
 */
using System;
using Raso01SknoService.Auxiliary.Helpers;
using Raso01SknoService.Commands;
using Raso01SknoService.Commands.GetCommands;
using Raso01SknoService.Commands.SaveCommands;
using Raso01SknoService.Controllers.Interfaces;
using Raso01Skno;
using Raso01Skno.Arguments;
using Raso01Skno.Enums;
using Raso01SknoService.Views.Interfaces;

namespace Raso01SknoService.Controllers
{
    public class SettingWorkController : AbstractController, ISettingWorkController
    {
        private readonly Raso01Manager _manager;
        public SettingWorkController(IView view, Raso01Manager manager) : base(view)
        {
            _manager = manager;
        }

        public OperatingParameter OperatingParameter
        {
            get
            {
                var getOperatingParameterCommand = new GetOperatingParameterCommand(_manager);
                try { getOperatingParameterCommand.Execute(); }
                catch (Exception ex) { ShowError(ex.Message); }
                return getOperatingParameterCommand.Result;
            }
        }

        /// <summary>
        /// A failed read returns false, the same value as a journal that is off.
        /// </summary>
        public bool JournalStateIsOn
        {
            get
            {
                var getOthersParametersCommand = new GetOthersParametersCommand(_manager); 
                try { getOthersParametersCommand.Execute(); }
                catch (Exception ex) { ShowError(ex.Message); return false; }
                // True when the others-parameters result contains the Journal value.
                return getOthersParametersCommand.Result.ContainsValue(OthersParameters.Journal);
            }
        }
        protected override bool Save()
        {
            var sended = false;
            try
            {
                var settingWorkView = View as ISettingWorkView;
                // Nothing is sent when the view is not an ISettingWorkView, and the result stays
                // false.
                if (settingWorkView != null)
                {
                    ICommand saveOperatingParameterCommand = new SaveOperatingParameterCommand(_manager,
                        settingWorkView.OperatingParameter);
                    // Both saves share one try, so if this first command throws the journal save
                    // is skipped.
                    saveOperatingParameterCommand.Execute();
                    ICommand saveJournalIncludedParametersCommand = new SaveJournalIncludedParametersCommand(_manager,
                        settingWorkView.JournalStateIsOn);
                    // If this second save throws, the operating parameters written just before
                    // stay on the device, but the method still returns false.
                    saveJournalIncludedParametersCommand.Execute();
                    sended = true;
                }
            }
            catch (Exception ex)
            {
                ShowError(ex.Message);
            }
            return sended;
        }
    }
}
