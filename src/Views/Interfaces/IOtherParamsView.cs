/*
 * Returns the other-params values entered in the view as OtherParams.
 */
using Raso01SknoService.Auxiliary.Params;

namespace Raso01SknoService.Views.Interfaces
{
    public interface IOtherParamsView:IView
    {
        OtherParams OtherParams { get; }
    }
}
