/*
 * Settings for a base currency and five numbered extra currencies. They are stored as parallel
 * property groups, so the same suffix (Base, or 1 to 5) across the groups describes one currency.
 */
namespace Raso01SknoService.Auxiliary.Params
{
    public class MonetaryUnitParams
    {

        /// <summary>
        /// Display names, one per currency.
        /// </summary>
        public string CurrencyBaseName { get; set; }
        public string Currency1Name { get; set; }
        public string Currency2Name { get; set; }
        public string Currency3Name { get; set; }
        public string Currency4Name { get; set; }
        public string Currency5Name { get; set; }

        /// <summary>
        /// Codes are free-form strings; no format is enforced here.
        /// </summary>
        public string CurrencyBaseCode { get; set; }
        public string Currency1Code { get; set; }
        public string Currency2Code { get; set; }
        public string Currency3Code { get; set; }
        public string Currency4Code { get; set; }
        public string Currency5Code { get; set; }

        /// <summary>
        /// Decimal places are stored as bytes, which caps them at 255.
        /// </summary>
        public byte CurrencyBaseDecimalPlace { get; set; }
        public byte Currency1DecimalPlace { get; set; }
        public byte Currency2DecimalPlace  { get; set; }
        public byte Currency3DecimalPlace { get; set; }
        public byte Currency4DecimalPlace { get; set; }
        public byte Currency5DecimalPlace { get; set; }

        /// <summary>
        /// Smallest banknote for each currency, as a decimal.
        /// </summary>
        public decimal CurrencyBaseMinBanknote { get; set; }
        public decimal Currency1MinBanknote { get; set; }
        public decimal Currency2MinBanknote { get; set; }
        public decimal Currency3MinBanknote { get; set; }
        public decimal Currency4MinBanknote { get; set; }
        public decimal Currency5MinBanknote { get; set; }

        /// <summary>
        /// Per-currency rate; nothing here ties CurrencyBaseRate to any fixed value.
        /// </summary>
        public decimal CurrencyBaseRate { get; set; }
        public decimal Currency1Rate { get; set; }
        public decimal Currency2Rate { get; set; }
        public decimal Currency3Rate { get; set; }
        public decimal Currency4Rate { get; set; }
        public decimal Currency5Rate { get; set; }

    }
}
