using Raso01Skno.Enums;

namespace Raso01SknoService.Auxiliary.Helpers
{
    /// <summary>
    /// Flag checks where the zero value (AllOff, NoDevice, None and so on) counts only on an exact
    /// match, because masking with zero would always be true.
    /// </summary>
    public static class EnumHelper
    {
        public static bool ContainsValue(this OperatingParameter parameter, OperatingParameter parameter1)
        {
            // For example, AllOff matches only AllOff; any other flag matches when all of its bits
            // are set in the first argument.
            return parameter1 == OperatingParameter.AllOff ? parameter == OperatingParameter.AllOff : (parameter & parameter1) == parameter1;
        }
        public static bool ContainsValue(this PeripheryParameter parameter, PeripheryParameter parameter1)
        {
            return parameter1 == PeripheryParameter.NoDevice ? parameter == PeripheryParameter.NoDevice : (parameter & parameter1) == parameter1;
        }
        public static bool ContainsValue(this OthersParameters parameter, OthersParameters parameter1)
        {
            return parameter1 == OthersParameters.OtherParametersNoDevice ? parameter == OthersParameters.OtherParametersNoDevice : (parameter & parameter1) == parameter1;
        }
        public static bool ContainsValue(this StatusFiscal parameter, StatusFiscal parameter1)
        {
            return parameter1 == StatusFiscal.FiscalStatusNotFiscal ? parameter == StatusFiscal.FiscalStatusNotFiscal : (parameter & parameter1) == parameter1;
        }
        public static bool ContainsValue(this CreditPaymentAdditional parameter, CreditPaymentAdditional parameter1)
        {
            return parameter1 == CreditPaymentAdditional.None ? parameter == CreditPaymentAdditional.None : (parameter & parameter1) == parameter1;
        }
        public static bool ContainsValue(this TaxOptions parameter, TaxOptions parameter1)
        {
            return parameter1 == TaxOptions.None ? parameter == TaxOptions.None : (parameter & parameter1) == parameter1;
        }
    }
}
