/*
 * Exposes the five tax values and TaxOptions as one TaxArgument.
 */
using Raso01SknoService.Auxiliary.Params;

namespace Raso01SknoService.Controllers.Interfaces
{
    public interface ITaxTablesController:IController
    {
        TaxArgument TaxArgument { get; }
    }
}
