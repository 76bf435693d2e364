/*
 * Writes the base currency and five further currencies from a MonetaryUnitParams to the manager,
 * the reverse of GetMonetaryUnitParamsCommand. Each currency sets the same five values in this
 * order: code, decimal places, minimum banknote, name, rate. The decimal amounts are cast to
 * double for the manager.
 */
using Raso01Skno;
using Raso01SknoService.Auxiliary.Params;

namespace Raso01SknoService.Commands.SaveCommands {
    public class SaveMonetaryUnitParamsCommand : Raso01ManagerCommand {
        /// <summary>
        /// This is not checked at construction, so a null value makes Work throw at its first
        /// assignment, before any currency is written.
        /// </summary>
        private readonly MonetaryUnitParams _monetaryUnitParams;

        public SaveMonetaryUnitParamsCommand(Raso01Skno.Raso01Manager manager, MonetaryUnitParams monetaryUnitParams) : base(manager) {
            _monetaryUnitParams = monetaryUnitParams;
        }

        protected override void Work() {
            // Assignments run one after another with no rollback. If the manager rejects a value,
            // everything before it is already changed and the rest is not.
            Manager.CurrencyBaseCode = _monetaryUnitParams.CurrencyBaseCode;
            Manager.CurrencyBaseDecimalPlace = _monetaryUnitParams.CurrencyBaseDecimalPlace;
            // The double cast does not throw, but it can round. Decimal keeps up to 28 significant
            // digits while double holds about 15 to 17, so a value such as 0.1m arrives as the
            // nearest double.
            Manager.CurrencyBaseMinBanknote = (double) _monetaryUnitParams.CurrencyBaseMinBanknote;
            Manager.CurrencyBaseName = _monetaryUnitParams.CurrencyBaseName;
            Manager.CurrencyBaseRate = (double) _monetaryUnitParams.CurrencyBaseRate;

            // Currency1 to Currency5 repeat the base block exactly, differing only in the numbered
            // property names.
            Manager.Currency1Code = _monetaryUnitParams.Currency1Code;
            Manager.Currency1DecimalPlace = _monetaryUnitParams.Currency1DecimalPlace;
            Manager.Currency1MinBanknote = (double) _monetaryUnitParams.Currency1MinBanknote;
            Manager.Currency1Name = _monetaryUnitParams.Currency1Name;
            Manager.Currency1Rate = (double) _monetaryUnitParams.Currency1Rate;

            Manager.Currency2Code = _monetaryUnitParams.Currency2Code;
            Manager.Currency2DecimalPlace = _monetaryUnitParams.Currency2DecimalPlace;
            Manager.Currency2MinBanknote = (double) _monetaryUnitParams.Currency2MinBanknote;
            Manager.Currency2Name = _monetaryUnitParams.Currency2Name;
            Manager.Currency2Rate = (double) _monetaryUnitParams.Currency2Rate;

            Manager.Currency3Code = _monetaryUnitParams.Currency3Code;
            Manager.Currency3DecimalPlace = _monetaryUnitParams.Currency3DecimalPlace;
            Manager.Currency3MinBanknote = (double) _monetaryUnitParams.Currency3MinBanknote;
            Manager.Currency3Name = _monetaryUnitParams.Currency3Name;
            Manager.Currency3Rate = (double) _monetaryUnitParams.Currency3Rate;

            Manager.Currency4Code = _monetaryUnitParams.Currency4Code;
            Manager.Currency4DecimalPlace = _monetaryUnitParams.Currency4DecimalPlace;
            Manager.Currency4MinBanknote = (double) _monetaryUnitParams.Currency4MinBanknote;
            Manager.Currency4Name = _monetaryUnitParams.Currency4Name;
            Manager.Currency4Rate = (double) _monetaryUnitParams.Currency4Rate;

            Manager.Currency5Code = _monetaryUnitParams.Currency5Code;
            Manager.Currency5DecimalPlace = _monetaryUnitParams.Currency5DecimalPlace;
            Manager.Currency5MinBanknote = (double) _monetaryUnitParams.Currency5MinBanknote;
            Manager.Currency5Name = _monetaryUnitParams.Currency5Name;
            Manager.Currency5Rate = (double) _monetaryUnitParams.Currency5Rate;
        }
    }
}
