/*
 * About-screen controller exposing a version string for display.
 */
namespace Raso01SknoService.Controllers.Interfaces
{
    public interface IAboutController:IController
    {
        string Version { get; }
    }
}
