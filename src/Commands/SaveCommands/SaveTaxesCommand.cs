/*
 * Writes five tax rates and the tax options to the manager. A rate is assigned only when it
 * differs from the device value, and WriteData runs once, only if some rate changed. The tax
 * options are assigned every time.
 */
using Raso01Skno;
using Raso01Skno.Enums;
using Raso01SknoService.Auxiliary.Params;

namespace Raso01SknoService.Commands.SaveCommands {
    public class SaveTaxesCommand : Raso01ManagerCommand {
        private readonly TaxArgument _taxArgument;

        public SaveTaxesCommand(Raso01Skno.Raso01Manager manager, TaxArgument taxArgument) : base(manager) {
            _taxArgument = taxArgument;
        }

        protected override void Work() {
            bool isSaveData = false;
            // The comparison is made on doubles after the cast, so 20m against a device rate of
            // 20.0 counts as equal and is skipped.
            if (Manager.TaxRate1 != (double) _taxArgument.Tax1) {
                Manager.TaxRate1 = (double) _taxArgument.Tax1;
                isSaveData = true;
            }
            if (Manager.TaxRate2 != (double) _taxArgument.Tax2) {
                Manager.TaxRate2 = (double) _taxArgument.Tax2;
                isSaveData = true;
            }
            if (Manager.TaxRate3 != (double) _taxArgument.Tax3) {
                Manager.TaxRate3 = (double) _taxArgument.Tax3;
                isSaveData = true;
            }
            if (Manager.TaxRate4 != (double) _taxArgument.Tax4) {
                Manager.TaxRate4 = (double) _taxArgument.Tax4;
                isSaveData = true;
            }
            if (Manager.TaxRate5 != (double) _taxArgument.Tax5) {
                Manager.TaxRate5 = (double) _taxArgument.Tax5;
                isSaveData = true;
            }
            if (isSaveData) {
                // This passes WriteDataOptions.TaxRate1 whichever rates changed, even when only
                // Tax3 did.
                Manager.WriteData(WriteDataOptions.TaxRate1);
            }

            // This runs regardless of isSaveData, so the options are written even when no rate
            // changed.
            Manager.TaxOptions = _taxArgument.TaxOptions;
        }
    }
}
