using Raso01Skno;
using Raso01SknoService.Auxiliary;

namespace Raso01SknoService.Controllers.Interfaces
{
    /// <summary>
    /// ValidatePassword returns null, true or false; IsAuthorized records whether authorization has
    /// been done.
    /// </summary>
    public interface IReportController:IController
    {
        bool IsAuthorized { get; }

        bool? ValidatePassword();
    }
}
