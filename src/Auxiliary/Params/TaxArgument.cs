/*
 * Five decimal tax values and a TaxOptions flag set, which EnumHelper.ContainsValue can test.
 */
using Raso01Skno.Enums;

namespace Raso01SknoService.Auxiliary.Params
{
    public class TaxArgument
    {

        public decimal Tax1 { get; set; }
        public decimal Tax2 { get; set; }
        public decimal Tax3 { get; set; }
        public decimal Tax4 { get; set; }
        public decimal Tax5 { get; set; }

        public TaxOptions TaxOptions { get; set; }
    }
}
