/*
 * Base view contract: receives its controller, shows, initializes and closes, raises save and
 * close clicks, and displays error messages.
 */
using System;
using Raso01SknoService.Controllers.Interfaces;


namespace Raso01SknoService.Views.Interfaces
{
    public interface IView
    {
        void SetController(IController controller);

        void ShowView();

        void Initialize();

        void Close();

        event Action<Object> SaveButtonClick;

        event Action<Object> CloseButtonClick;

        void ShowError(string message);
    }
}
