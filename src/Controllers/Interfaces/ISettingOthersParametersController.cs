/*
 * Exposes an OthersParameters flag value, which EnumHelper.ContainsValue can test.
 */
using Raso01Skno.Enums;

namespace Raso01SknoService.Controllers.Interfaces
{
    public interface ISettingOthersParametersController:IController
    {
        OthersParameters OthersParameters { get; }
    }
}
