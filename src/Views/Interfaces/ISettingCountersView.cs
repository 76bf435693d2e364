/*
 * Returns the entered counter and credit names as a CountersArgument.
 */
using Raso01SknoService.Auxiliary.Params;

namespace Raso01SknoService.Views.Interfaces
{
    public interface ISettingCountersView:IView
    {
        CountersArgument CountersArgument { get; }
    }
}
