/*
 * Controller for the other-parameters screen. Each property read runs a fresh device command
 * through the manager, and Save sends the view's current OtherParams back. Failures are shown
 * through ShowError and turned into null, default or false results, not exceptions.
 */
using System;
using Raso01SknoService.Auxiliary.Params;
using Raso01SknoService.Commands.GetCommands;
using Raso01SknoService.Commands.SaveCommands;
using Raso01SknoService.Controllers.Interfaces;
using Raso01Skno;
using Raso01Skno.Enums;
using Raso01SknoService.Views.Interfaces;

namespace Raso01SknoService.Controllers
{
    public class OtherParamsController : AbstractController, IOtherParamsController
    {
        private readonly Raso01Manager _manager;
        public OtherParamsController(IOtherParamsView view, Raso01Manager manager) : base(view)
        {
            _manager = manager;
        }

        private IOtherParamsView OtherParamsView => View as IOtherParamsView;

        /// <summary>
        /// Runs a device round trip on every read; null means the read failed.
        /// </summary>
        public OtherParams OtherParams
        {
            get
            {
                var command = new GetOtherParamsCommand(_manager);
                try { command.Execute(); }
                catch (Exception ex) { ShowError(ex.Message); return null; }
                return command.Result;
            }
        }

        /// <summary>
        /// On failure it returns default(StatusSkno), which the caller cannot tell apart from a
        /// status whose value really is the default.
        /// </summary>
        public StatusSkno StatusSkno
        {
            get
            {
                var getStatusSknoCommand = new GetStatusSknoCommand(_manager);

                try { getStatusSknoCommand.Execute(); }
                catch (Exception ex) { ShowError(ex.Message); return default(StatusSkno); }
                return getStatusSknoCommand.Result;
            }
        }

        /// <summary>
        /// Returns true only when the save command finished without throwing.
        /// </summary>
        protected override bool Save()
        {
            var sended = false;
            var command = new SaveOtherParamsCommand(OtherParamsView.OtherParams, _manager);
            try { command.Execute(); sended = true; }
            catch (Exception ex) { ShowError(ex.Message); }
            return sended;
        }
    }
}
