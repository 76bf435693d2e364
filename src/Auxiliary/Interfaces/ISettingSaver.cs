/*
 * Persists a SettingModel so that a later LoadSetting can read it back.
 */
using Raso01SknoService.Auxiliary.Params;

namespace Raso01SknoService.Auxiliary.Interfaces
{
    public interface ISettingSaver
    {
        void SaveSetting(SettingModel settingModel);
    }
}
