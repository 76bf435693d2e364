/*
 * Exposes the OperatingParameter flags plus a separate journal on/off switch.
 */
using Raso01Skno.Enums;

namespace Raso01SknoService.Controllers.Interfaces
{
    public interface ISettingWorkController:IController
    {
        OperatingParameter OperatingParameter { get; }

        bool JournalStateIsOn { get; }
    }
}
