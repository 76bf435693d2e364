/*
 * Write-only version text for the view to show.
 */
namespace Raso01SknoService.Views.Interfaces
{
    public interface IAboutView:IView
    {
        string Version { set; }
    }
}
