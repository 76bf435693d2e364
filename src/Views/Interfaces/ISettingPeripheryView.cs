/*
 * Returns the selected periphery options combined into one PeripheryParameter value.
 */
using Raso01Skno.Enums;

namespace Raso01SknoService.Views.Interfaces
{
    public interface ISettingPeripheryView:IView
    {
       
       PeripheryParameter PeripheryParameter { get; }
    }
}
