/*
 * Exposes the other-params settings together with the device's StatusSkno value.
 */
using Raso01Skno.Enums;
using Raso01SknoService.Auxiliary.Params;

namespace Raso01SknoService.Controllers.Interfaces
{
    public interface IOtherParamsController:IController
    {
        OtherParams OtherParams { get; }

        StatusSkno StatusSkno { get; }
    }
}
