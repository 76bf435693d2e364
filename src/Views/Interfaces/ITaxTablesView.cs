/*
 * Returns the entered tax values and options as a TaxArgument.
 */
using Raso01SknoService.Auxiliary.Params;

namespace Raso01SknoService.Views.Interfaces
{
    public interface ITaxTablesView:IView
    {
       TaxArgument TaxArgument { get; }
    }
}
