/*
 * Reads the five tax rates, cast to decimal, and the tax options from the manager into one
 * TaxArgument for Result.
 */
using Raso01Skno;
using Raso01SknoService.Auxiliary.Params;

namespace Raso01SknoService.Commands.GetCommands{
    public class GetTaxesCommand : Raso01ManagerCommand {
        public GetTaxesCommand(Raso01Skno.Raso01Manager manager) : base(manager) {
        }

        public TaxArgument Result { get; private set; }

        protected override void Work() {
            // A rate that is NaN, infinite or outside decimal's range makes its cast throw
            // OverflowException, and Result then stays null.
            Result = new TaxArgument {
                Tax1 = (decimal) Manager.TaxRate1,
                Tax2 = (decimal) Manager.TaxRate2,
                Tax3 = (decimal) Manager.TaxRate3,
                Tax4 = (decimal) Manager.TaxRate4,
                Tax5 = (decimal) Manager.TaxRate5,
                TaxOptions = Manager.TaxOptions
            };
        }
    }
}
