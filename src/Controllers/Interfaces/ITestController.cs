/*
 * Raises string events when a device test starts and when it ends.
 */
using System;


namespace Raso01SknoService.Controllers.Interfaces
{
    public interface ITestController:IController
    {
        event Action<string> OnTestEnd;

        event Action<string> OnTestStarted;
    }
}
