/*
 * Controller for the advertising-text screen. AdvertisingArgument reads the text settings from the
 * device on each access, and Save sends the view's AdvertisingArgument back through the manager.
 * Failures are shown and give null or false.
 */
using System;
using Raso01SknoService.Commands.GetCommands;
using Raso01SknoService.Commands.SaveCommands;
using Raso01SknoService.Views.Interfaces;
using Raso01SknoService.Auxiliary.Params;
using Raso01SknoService.Controllers.Interfaces;
using Raso01Skno;

namespace Raso01SknoService.Controllers
{
    public class SettingAdvertisingTextController : AbstractController, ISettingAdvertisingTextController
    {
        private readonly Raso01Manager _manager;
        public SettingAdvertisingTextController(IView view, Raso01Manager manager) : base(view)
        {
            _manager = manager;
        }

        /// <summary>
        /// A new device read runs on every access; null means it failed.
        /// </summary>
        public AdvertisingArgument AdvertisingArgument
        {
            get
            {
                var getAdvertisingArgument = new GetAdvertisingArgumentCommand(_manager);
                try { getAdvertisingArgument.Execute(); }
                catch (Exception ex) { ShowError(ex.Message); return null; }
                return getAdvertisingArgument.Result;
            }
        }

        /// <summary>
        /// If the view is not an ISettingAdvertisingTextView, nothing is sent and the result is
        /// false.
        /// </summary>
        protected override bool Save()
        {
            var sended = false;
            var settingAdvertisingTextView = View as ISettingAdvertisingTextView;
            if (settingAdvertisingTextView != null)
            {
                var saveAdvertisingArgumentCommand = new SaveAdvertisingArgumentCommand(_manager,
                    settingAdvertisingTextView.AdvertisingArgument);
                // sended becomes true only after Execute returns without throwing.
                try { saveAdvertisingArgumentCommand.Execute(); sended = true; }
                catch (Exception ex) { ShowError(ex.Message); }
            }
            return sended;
        }
    }
}
