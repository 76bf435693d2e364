/*
 * Base controller contract; every controller interface here extends it with ShowView.
 */
namespace Raso01SknoService.Controllers.Interfaces
{
    public interface IController
    {
        void ShowView();
    }
}
