/*
 * Exposes the header and footer lines as one HeaderArgument.
 */
using Raso01SknoService.Auxiliary.Params;

namespace Raso01SknoService.Controllers.Interfaces
{
    public interface IHeaderCheckProgrammingController:IController
    {
        HeaderArgument HeaderArgument { get; }
    }
}
