/*
 * Controller for the counters screen. CountersArgument reads the counter settings from the device
 * on each access, and Save writes the view's CountersArgument back. Errors are shown and reported
 * as null or false.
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
    public class SettingCountersController : AbstractController, ISettingCountersController
    {
        private readonly Raso01Manager _manager;
        public SettingCountersController(ISettingCountersView view, Raso01Manager manager) : base(view)
        {
            _manager = manager;
        }

        /// <summary>
        /// Each read runs its own device command; null signals a failed read.
        /// </summary>
        public CountersArgument CountersArgument
        {
            get
            {
                var getCounterArgument = new GetCountersArgumentCommand(_manager);
                try { getCounterArgument.Execute(); }
                catch (Exception ex) { ShowError(ex.Message); return null; }
                return getCounterArgument.Result;
            }
        }
        /// <summary>
        /// False when the view is not an ISettingCountersView or when the save command throws.
        /// </summary>
        protected override bool Save()
        {
            var sended = false;
            var view = View as ISettingCountersView;
            if (view != null)
            {
                var saveCountersArgumentCommand = new SaveCountersArgumentCommand(_manager, view.CountersArgument);
                try { saveCountersArgumentCommand.Execute(); sended = true; }
                catch (Exception ex) { ShowError(ex.Message); }
            }
            return sended;
        }
    }
}
