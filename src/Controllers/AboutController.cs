using Raso01SknoService.Controllers.Interfaces;
using Raso01SknoService.Views.Interfaces;

namespace Raso01SknoService.Controllers
{
    /// <summary>
    /// Shows the program's version; needs no device.
    /// </summary>
    public class AboutController : AbstractController, IAboutController
    {
        public AboutController(IAboutView view) : base(view)
        {
        }

        /// <summary>
        /// The assembly's version as set at build time, in four parts, such as 1.0.0.0.
        /// </summary>
        public string Version => typeof(AboutController).Assembly.GetName().Version.ToString();

        public override void ShowView()
        {
            ((IAboutView) View).Version = Version;
            // The version is set first so the label already holds it when the base class shows the
            // view.
            base.ShowView();
        }
    }
}
