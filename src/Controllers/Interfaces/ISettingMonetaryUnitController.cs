/*
 * Exposes the base currency and five extra currency settings as MonetaryUnitParams.
 */
using Raso01SknoService.Auxiliary.Params;

namespace Raso01SknoService.Controllers.Interfaces
{
    public interface ISettingMonetaryUnitController:IController
    {
        MonetaryUnitParams MonetaryUnitParams { get; }
    }
}
