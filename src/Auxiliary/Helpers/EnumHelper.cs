/*
 * Flag tests for the device's bitmask enums, callable as extension or static methods. Each
 * overload treats its 'none' member as an exact match, and any other value as a set of bits that
 * must all be present in the parameter.
 */
using Raso01Skno.Enums;

namespace Raso01SknoService.Auxiliary.Helpers
{
    public static class EnumHelper
    {
        /// <summary>
        /// Example with bits: parameter 0101 and flag 0100 give 0101 &amp; 0100 = 0100, which
        /// equals the flag, so the result is true. Flag 0110 gives 0100, which is not 0110, so the
        /// result is false. Asking for AllOff is true only when the parameter is exactly AllOff.
        /// </summary>
        public static bool ContainsValue(this OperatingParameter parameter, OperatingParameter flag)
        {
            return flag == OperatingParameter.AllOff ? parameter == OperatingParameter.AllOff : (parameter & flag) == flag;
        }
        public static bool ContainsValue(this PeripheryParameter parameter, PeripheryParameter flag)
        {
            return flag == PeripheryParameter.NoDevice ? parameter == PeripheryParameter.NoDevice : (parameter & flag) == flag;
        }
        public static bool ContainsValue(this OthersParameters parameter, OthersParameters flag)
        {
            return flag == OthersParameters.OtherParametersNoDevice ? parameter == OthersParameters.OtherParametersNoDevice : (parameter & flag) == flag;
        }
        public static bool ContainsValue(this StatusFiscal parameter, StatusFiscal flag)
        {
            return flag == StatusFiscal.FiscalStatusNotFiscal ? parameter == StatusFiscal.FiscalStatusNotFiscal : (parameter & flag) == flag;
        }
        public static bool ContainsValue(this CreditPaymentAdditional parameter, CreditPaymentAdditional flag)
        {
            return flag == CreditPaymentAdditional.None ? parameter == CreditPaymentAdditional.None : (parameter & flag) == flag;
        }
        public static bool ContainsValue(this TaxOptions parameter, TaxOptions flag)
        {
            return flag == TaxOptions.None ? parameter == TaxOptions.None : (parameter & flag) == flag;
        }
    }
}
