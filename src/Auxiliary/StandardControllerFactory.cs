/*
 * Creates controllers by pairing a fresh view instance with the device manager given to
 * SetManager. Every getter builds new objects on each call, so no controller or view is reused
 * between calls.
 */
using Raso01Skno;
using Raso01SknoService.Auxiliary.Interfaces;
using Raso01SknoService.Controllers;
using Raso01SknoService.Controllers.Interfaces;
using Raso01SknoService.Views;
using Raso01SknoService.Views.Interfaces;

namespace Raso01SknoService.Auxiliary
{
    public class StandardControllerFactory:IControllerFactory
    {
        /// <summary>
        /// Null until SetManager runs; getters called before then hand null to their controllers.
        /// </summary>
        private Raso01Manager _manager;

        /// <summary>
        /// Only controllers created after this call receive the new manager; controllers already
        /// built keep the reference they were given.
        /// </summary>
        public void SetManager(Raso01Manager manager)
        {
            _manager = manager;
        }

        public IDateTimeController GetDateTimeController()
        {
            // Example: calling GetDateTimeController twice yields two controllers, each with its
            // own DateTimeView but both sharing the same _manager.
            return new DateTimeController(new DateTimeView(), _manager);
        }

        public ISettingController GetSettingController()
        {
            // Takes its own SettingManager for file-backed connection settings instead of the
            // device manager, so it does not depend on SetManager.
            return new SettingController(new SettingView(), new SettingManager());
        }

        public ISettingWorkController GetSettingWorkController()
        {
            return new SettingWorkController(new SettingWorkView(), _manager);
        }

        public ISettingPeripheryController GetSettingPeripheryController()
        {
            return new SettingPeripheryController(new SettingPeripheryView(), _manager);
        }
        
        public ISettingDisplayPrinterController GetSettingPrinterDisplayController()
        {
            return new SettingDisplayPrinterController(new SettingDisplayPrinterView(), _manager);
        }

        public ISettingPrinterParamsController GetSettingPrinterParamsController()
        {
            return new SettingPrinterParamsController(new SettingPrinterParamsView(), _manager);
        }

        public IHeaderCheckProgrammingController GetHeaderCheckProgrammingController()
        {
            return new HeaderCheckProgrammingController(new HeaderCheckProgrammingView(), _manager);
        }

        public ITestController GetTestController()
        {
            return new TestController(new TestView(), _manager);
        }

        public IOtherParamsController GetOtherParamsController()
        {
            return new OtherParamsController(new OtherParamsView(), _manager);
        }

        public ISettingMonetaryUnitController GetSettingMonetaryUnitController()
        {
            return new SettingMonetaryUnitController(new SettingMonetaryUnitView(), _manager);
        }

        public ITaxTablesController GetTaxController()
        {
            return new TaxTablesController(new TaxTablesView(), _manager);
        }

        public ISettingAdvertisingTextController GetSettingAdvertisingTextController()
        {
            return new SettingAdvertisingTextController(new SettingAdvertisingTextView(), _manager);
        }

        // Счётчики итоги
        public ISettingCountersController GetSettingCountersController()
        {
            return new SettingCountersController(new SettingCountersView(), _manager);
        }

        // ФИСКАЛИЗАЦИЯ 
        public IFiscalizationController GetFiscalizationController()
        {
            return new FiscalizationController(new FiscView(), _manager);
        }

        public IReportController GetReportController()
        {
            // Like every getter except the setting and about ones, this one passes the shared
            // manager.
            return new ReportController(new ReportView(), _manager);
        }

        public IAboutController GetAboutController()
        {
            // Needs no manager; only the view is passed.
            return new AboutController(new AboutView());
        }
        
    }
}
