/*
 * Exposes a PeripheryParameter flag value, which EnumHelper.ContainsValue can test.
 */
using Raso01Skno.Enums;

namespace Raso01SknoService.Controllers.Interfaces
{
    public interface ISettingPeripheryController:IController
    {
        PeripheryParameter PeripheryParameter { get; }
    }
}
