/*
 * Raises Test with the chosen TestFiscalDeviceOptions, or TestAll with a plain object argument.
 */
using System;
using Raso01Skno.Enums;

namespace Raso01SknoService.Views.Interfaces
{
    public interface ITestView:IView
    {
        event Action<TestFiscalDeviceOptions> Test;

        event Action<Object> TestAll;
    }
}
