/*
 * Exposes display advertising text, speed and timeout as one AdvertisingArgument.
 */
using Raso01SknoService.Auxiliary.Params;

namespace Raso01SknoService.Controllers.Interfaces
{
    public interface ISettingAdvertisingTextController:IController
    {
        AdvertisingArgument AdvertisingArgument { get; }
    }
}
