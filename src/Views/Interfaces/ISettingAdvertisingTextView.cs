/*
 * Returns the entered advertising text settings as an AdvertisingArgument.
 */
using Raso01SknoService.Auxiliary.Params;

namespace Raso01SknoService.Views.Interfaces
{
    public interface ISettingAdvertisingTextView:IView
    {
        AdvertisingArgument AdvertisingArgument { get; }
    }
}
