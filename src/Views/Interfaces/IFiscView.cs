/*
 * Fiscalization view: takes the fiscal state, raises fiscalization and password-change clicks, and
 * returns the entered Unp, model, registration numbers, and the new and repeated password.
 */
using System;


namespace Raso01SknoService.Views.Interfaces
{
    public interface IFiscView:IView
    {
        bool IsFiscalization { set; }

        event Action<object> FiscalizationClick;
        event Action<object> ChangePasswordClick;

        string GetUnp();
        string GetModel();

        string GetSkkoRegNumber();
        string GetSknoNumber();

        string GetRepeatPassword();
        string GetNewPassword();
    }
}
