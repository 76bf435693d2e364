using Raso01Skno;
using Raso01SknoService.Auxiliary;

namespace Raso01SknoService.Controllers.Interfaces
{
    /// <summary>
    /// ValidatePassword returns null, true or false; IsAutorizate records whether authorization has
    /// been done.
    /// </summary>
    public interface IRepotController:IController
    {
        bool IsAutorizate { get; }

        bool? ValidatePassword();
    }
}
