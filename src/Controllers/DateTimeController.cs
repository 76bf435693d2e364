/*
 * Reads and writes the device clock through a Raso01Manager. Each property read builds a fresh get
 * command, runs it, reports any exception through ShowError and still returns the command's
 * Result. Save overrides the base controller's hook: it sends the date and time shown in the view
 * and returns true only when the save command ran without throwing.
 */
using System;
using Raso01Skno;
using Raso01SknoService.Commands;
using Raso01SknoService.Commands.GetCommands;
using Raso01SknoService.Commands.SaveCommands;
using Raso01SknoService.Controllers.Interfaces;

namespace Raso01SknoService.Controllers
{
    public class DateTimeController : AbstractController, IDateTimeController
    {
        private readonly Raso01Manager _raso01Manager;

        public DateTimeController(IDateTimeView view, Raso01Manager raso01Manager)
            : base(view)
        {
            _raso01Manager = raso01Manager;
        }

        private IDateTimeView DateTimeView
        {
            get { return View as IDateTimeView; }
        }

        public DateTime DateTime
        {
            get
            {
                var command = new GetDateTimeCommand(_raso01Manager);
                try
                {
                    command.Execute();

                }
                catch (Exception ex)
                {
                    ShowError(ex.Message);

                }
                
                // If Execute threw, the error has already been shown and whatever Result the
                // command holds is returned, so callers get a value rather than an exception.
                return command.Result;
            }

        }

        public bool CanSave
        {
            get
            {
                var command = new CanSaveDateTimeCommand(_raso01Manager);
                try
                {
                    command.Execute();
                    
                }
                catch (Exception ex)
                {
                    ShowError(ex.Message);
                }
                
                // Whether saving is allowed comes from the device through CanSaveDateTimeCommand; on
                // error its Result is returned unchanged.
                return command.Result;
            }
        }

        protected override bool Save()
        {
            bool result = false;
            // The value sent comes from the view at call time, not from the DateTime property, so
            // edits made in the view are what get saved.
            var command = new SaveDateTimeCommand(_raso01Manager, DateTimeView.DateTime);
            try
            {
                command.Execute();
                // Set only after Execute returns; any exception skips it and Save reports false.
                result = true;
            }
            catch (Exception ex)
            {
                ShowError(ex.Message);
            }
            return result;
        }
    }
}
