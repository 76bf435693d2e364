/*
 * Returns the connection settings entered in the view as a SettingModel.
 */
using Raso01SknoService.Auxiliary.Params;

namespace Raso01SknoService.Views.Interfaces
{
    public interface ISettingView:IView
    {
        SettingModel GetSetting();
    }
}
