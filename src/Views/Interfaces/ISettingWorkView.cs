/*
 * Returns the selected operating flags and the journal on/off choice.
 */
using Raso01Skno.Enums;

namespace Raso01SknoService.Views.Interfaces
{
    public interface ISettingWorkView:IView
    {
        OperatingParameter OperatingParameter { get; }

        bool JournalStateIsOn { get; }
    }
}
