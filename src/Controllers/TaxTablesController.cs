/*
 * Controller for the tax tables screen. TaxArgument reads the taxes from the device on each
 * access, and Save writes the view's TaxArgument back through the manager. Errors are shown and
 * turned into null or false.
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
    public class TaxTablesController : AbstractController, ITaxTablesController
    {
        private readonly Raso01Manager _manager;
        public TaxTablesController(IView view, Raso01Manager manager) : base(view)
        {
            _manager = manager;
        }

        /// <summary>
        /// Every read is a new device round trip; null means it failed.
        /// </summary>
        public TaxArgument TaxArgument
        {
            get
            {
                var taxesCommand = new GetTaxesCommand(_manager);
                try { taxesCommand.Execute(); }
                catch (Exception ex) { ShowError(ex.Message); return null; }
                return taxesCommand.Result;
            }
        }

        /// <summary>
        /// False when the view is not an ITaxTablesView or when the save command throws.
        /// </summary>
        protected override bool Save()
        {
            var sended = false;
            var view = View as ITaxTablesView;
            if (view != null)
            {
                var saveTaxesCommand = new SaveTaxesCommand(_manager, view.TaxArgument);
                try { saveTaxesCommand.Execute(); sended = true; }
                catch (Exception ex) { ShowError(ex.Message); }
            }
            return sended;
        }
    }
}
