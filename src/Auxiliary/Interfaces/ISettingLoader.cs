/*
 * Reads the stored connection settings and returns them as a SettingModel.
 */
using Raso01SknoService.Auxiliary.Params;

namespace Raso01SknoService.Auxiliary.Interfaces
{
    public interface ISettingLoader
    {
        SettingModel LoadSetting();

    }

}
