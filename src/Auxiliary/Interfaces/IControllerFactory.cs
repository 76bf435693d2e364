/*
 * Abstract factory for the application's controllers, with one getter per screen. SetManager hands
 * over the device manager, and an implementation passes it to the controllers it creates, so call
 * SetManager before the getters that need it.
 */
using Raso01Skno;
using Raso01SknoService.Controllers;
using Raso01SknoService.Controllers.Interfaces;

namespace Raso01SknoService.Auxiliary.Interfaces
{
    public interface IControllerFactory
    {
        /// <summary>
        /// Takes the device manager that later getters hand to their controllers.
        /// </summary>
        void SetManager(Raso01Manager manager);

        ISettingController GetSettingController();

        IDateTimeController GetDateTimeController();

        ISettingWorkController GetSettingWorkController();

        ISettingPeripheryController GetSettingPeripheryController();

        ISettingDisplayPrinterController GetSettingPrinterDisplayController();

        ISettingPrinterParamsController GetSettingPrinterParamsController();

        IHeaderCheckProgrammingController GetHeaderCheckProgrammingController();

        ITestController GetTestController();

        IOtherParamsController GetOtherParamsController();

        ISettingMonetaryUnitController GetSettingMonetaryUnitController();

        ITaxTablesController GetTaxController();

        ISettingAdvertisingTextController GetSettingAdvertisingTextController();

        ISettingCountersController GetSettingCountersController();

        IFiscalizationController GetFiscalizationController();

        IReportController GetReportController();

        IAboutController GetAboutController();

    }
}
