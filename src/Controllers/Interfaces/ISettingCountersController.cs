/*
 * Exposes all counter and credit names as one CountersArgument.
 */
using Raso01SknoService.Auxiliary.Params;

namespace Raso01SknoService.Controllers.Interfaces
{
    public interface ISettingCountersController:IController
    {
        CountersArgument CountersArgument { get; }
    }
}
