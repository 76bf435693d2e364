namespace Raso01SknoService.Controllers.Interfaces
{
    /// <summary>
    /// The keyboard menu's controller.
    /// </summary>
    public interface IMainController : IController
    {
    }
}
