/*
 * Exposes the chosen date-time and whether it may be saved.
 */
using System;


namespace Raso01SknoService.Controllers.Interfaces
{
    public interface IDateTimeController:IController
    {
        DateTime DateTime { get; }

        bool CanSave { get; }
    }
}
