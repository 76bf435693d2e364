using System;
using Raso01SknoService.Controllers.Interfaces;
using Raso01SknoService.Views.Interfaces;

namespace Raso01SknoService.Controllers
{
    /// <summary>
    /// Base of the screens' controllers: joins the view to the controller, fills it and shows it.
    /// OK saves and closes the view only when Save succeeds; Close just closes it.
    /// </summary>
    public abstract class AbstractController : IController
    {
        protected AbstractController(IView view)
        {
            View = view;
        }

        protected IView View { get; private set; }

        public virtual void ShowView()
        {
            View.SetController(this);
            InitControllersEvents();
            View.Initialize();
            View.ShowView();
            // A window shown modally is not disposed when it closes, so it is released here.
            (View as IDisposable)?.Dispose();
        }

        public virtual void InitControllersEvents()
        {
            View.SaveButtonClick += o =>
            {
                if (Save())
                    View.Close();
            };
            View.CloseButtonClick += o => View.Close();
        }

        /// <summary>
        /// Screens with nothing to write keep this, so OK just closes them.
        /// </summary>
        protected virtual bool Save()
        {
            return true;
        }

        protected void ShowError(string message)
        {
            View.ShowError(message);
        }
    }
}
