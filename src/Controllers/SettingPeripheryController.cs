/*
 * Reads and writes the device's periphery parameters through a Raso01Manager. The getter runs a
 * fresh command on every read and returns its Result even after an error has been shown.
 */
using System;
using Raso01Skno;
using Raso01Skno.Enums;
using Raso01SknoService.Commands.GetCommands;
using Raso01SknoService.Commands.SaveCommands;
using Raso01SknoService.Controllers.Interfaces;
using Raso01SknoService.Views.Interfaces;

namespace Raso01SknoService.Controllers
{
    public class SettingPeripheryController : AbstractController, ISettingPeripheryController
    {
        private readonly Raso01Manager _manager;

        public SettingPeripheryController(IView view, Raso01Manager manager)
            : base(view)
        {
            _manager = manager;
        }

        public PeripheryParameter PeripheryParameter
        {
            get
            {
                var command = new GetPeripheryParameterCommand(_manager);
                try
                {
                    command.Execute();
                }
                catch (Exception ex)
                {
                    ShowError(ex.Message);
                }
                return command.Result;
            }
        }

        protected override bool Save()
        {
            bool result = false;
            try
            {
                // Writes only when the view is an ISettingPeripheryView; for any other view the
                // cast yields null and Save returns false without showing an error.
                var settingPeripheryView = View as ISettingPeripheryView;
                if (settingPeripheryView != null)
                {
                    var command = new SavePeripheryParameterCommand(_manager,
                        settingPeripheryView.PeripheryParameter);
                    command.Execute();
                    // True only after Execute returns; a failure in building or running the
                    // command is shown and gives false.
                    result = true;
                }
            }
            catch (Exception ex)
            {
                ShowError(ex.Message);
            }
            return result;
        }

    }
}
