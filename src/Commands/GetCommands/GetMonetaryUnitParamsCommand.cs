/*
 * Reads the base currency and five further currencies from the manager into one
 * MonetaryUnitParams, casting the minimum banknote and rate values to decimal. Each currency
 * supplies the same five fields: name, minimum banknote, decimal places, code and rate.
 * SaveMonetaryUnitParamsCommand does the reverse mapping and casts these values back to double.
 */
using Raso01Skno;
using Raso01SknoService.Auxiliary.Params;

namespace Raso01SknoService.Commands.GetCommands
{
    public class GetMonetaryUnitParamsCommand : Raso01ManagerCommand
    {
        public GetMonetaryUnitParamsCommand(Raso01Skno.Raso01Manager manager) : base(manager) {
            // Result stays null until Work has run.
            Result = null;
        }

        public MonetaryUnitParams Result { get; private set; }

        protected override void Work() {
            // The initializer builds the whole object before assigning Result, so a failed read
            // never leaves a partly filled Result. A double that is NaN, infinite or beyond
            // decimal's range makes its decimal cast throw OverflowException, and one such rate
            // fails the whole read.
            Result = new MonetaryUnitParams {
                CurrencyBaseName = Manager.CurrencyBaseName,
                CurrencyBaseMinBanknote = (decimal) Manager.CurrencyBaseMinBanknote,
                CurrencyBaseDecimalPlace = Manager.CurrencyBaseDecimalPlace,
                CurrencyBaseCode = Manager.CurrencyBaseCode,
                CurrencyBaseRate = (decimal) Manager.CurrencyBaseRate,

                Currency1Name = Manager.Currency1Name,
                Currency1MinBanknote = (decimal)Manager.Currency1MinBanknote,
                Currency1DecimalPlace = Manager.Currency1DecimalPlace,
                Currency1Code = Manager.Currency1Code,
                Currency1Rate = (decimal) Manager.Currency1Rate,

                Currency2Name = Manager.Currency2Name,
                Currency2MinBanknote = (decimal)Manager.Currency2MinBanknote,
                Currency2DecimalPlace = Manager.Currency2DecimalPlace,
                Currency2Code = Manager.Currency2Code,
                Currency2Rate = (decimal) Manager.Currency2Rate,

                Currency3Name = Manager.Currency3Name,
                Currency3MinBanknote = (decimal) Manager.Currency3MinBanknote,
                Currency3DecimalPlace = Manager.Currency3DecimalPlace,
                Currency3Code = Manager.Currency3Code,
                Currency3Rate = (decimal) Manager.Currency3Rate,

                Currency4Name = Manager.Currency4Name,
                Currency4MinBanknote = (decimal)Manager.Currency4MinBanknote,
                Currency4DecimalPlace = Manager.Currency4DecimalPlace,
                Currency4Code = Manager.Currency4Code,
                Currency4Rate = (decimal) Manager.Currency4Rate,

                Currency5Name = Manager.Currency5Name,
                Currency5MinBanknote = (decimal) Manager.Currency5MinBanknote,
                Currency5DecimalPlace = Manager.Currency5DecimalPlace,
                Currency5Code = Manager.Currency5Code,
                Currency5Rate = (decimal) Manager.Currency5Rate,
            };
        }
    }
}
