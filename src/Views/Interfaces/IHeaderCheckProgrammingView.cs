/*
 * Header and footer editing view: exposes the lines as a HeaderArgument and raises clicks for file
 * load and save, test, cancel check and open session.
 */
using System;
using Raso01SknoService.Auxiliary.Params;

namespace Raso01SknoService.Views.Interfaces
{
    public interface IHeaderCheckProgrammingView:IView
    {
        HeaderArgument HeaderArgument { get; }

        event Action<object> LoadFromFileButtonClick;
        event Action<object> SaveToFileButtonClick;
        event Action<object> TestButtonClick;
        event Action<object> CancelCheckButtonClick;
        event Action<object> OpenSessionButtonClick;

    }
}
