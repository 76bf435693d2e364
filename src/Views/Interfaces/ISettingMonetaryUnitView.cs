/*
 * Returns the entered currency settings as MonetaryUnitParams.
 */
using Raso01SknoService.Auxiliary.Params;

namespace Raso01SknoService.Views.Interfaces
{
    public interface ISettingMonetaryUnitView:IView
    {
        MonetaryUnitParams MonetaryUnitParams { get; }
    }
}
