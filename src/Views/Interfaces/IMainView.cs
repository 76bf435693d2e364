/*
 * Main window contract: raises pressed keys as Keys values and can exit.
 */
using System;
using System.Windows.Forms;

namespace Raso01SknoService.Views.Interfaces
{
    public interface IMainView:IView
    {
        event Action<Keys> KeyPresses;
        void Exit();
    }
}
