/*
 * Connection settings controller exposing the SettingModel, a Raso01Manager and a Start flag.
 */
using Raso01Skno;
using Raso01SknoService.Auxiliary.Interfaces;
using Raso01SknoService.Auxiliary.Params;


namespace Raso01SknoService.Controllers.Interfaces
{
    public interface ISettingController:IController
    {
        SettingModel SettingModel { get; }
        Raso01Manager Raso01Manager { get; }
        bool Start { get; }
    }
}
