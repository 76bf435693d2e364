/*
 * Drives the main window. ShowView first shows the settings controller, takes the manager it
 * produced and gives it to the factory, and only then shows the main view. After that, key presses
 * on the main view go through GetController. Most keys choose a sub-controller from the factory to
 * show, E and A run reset commands directly, and C closes the view. Errors from any step are shown
 * through ShowError and are not rethrown.
 */
using System;
using System.Windows.Forms;
using Raso01SknoService.Commands;
using Raso01SknoService.Controllers.Interfaces;
using Raso01SknoService.Auxiliary.Interfaces;
using Raso01SknoService.Views.Interfaces;
using Raso01Skno;

namespace Raso01SknoService.Controllers
{
    public class MainController : AbstractController, IMainController
    {
        /// <summary>
        /// Source of every sub-controller, and it receives the manager in ShowView before any key
        /// can ask it for one.
        /// </summary>
        private readonly IControllerFactory _controllerFactory;
        /// <summary>
        /// Stays null until the settings dialog returns Start. The reset commands would then fail
        /// their CanExecute check and show that error.
        /// </summary>
        private Raso01Manager _manager;


        public MainController(IView view, IControllerFactory controllerFactory) : base(view)
        {
            _controllerFactory = controllerFactory;
        }

        private IMainView MainView => View as IMainView;

        public override void ShowView()
        {
            try
            {
                // A null settings controller leaves the main view unshown.
                var viewController = _controllerFactory.GetSettingController();
                if (viewController == null)
                    return;

                viewController.ShowView();
                // If the settings dialog ends without Start, the method returns before the manager
                // is taken, so the main view never opens.
                if (!viewController.Start)
                    return;

                _manager = viewController.Raso01Manager;
                // The manager must reach the factory before base.ShowView, because controllers
                // made later are built from it.
                _controllerFactory.SetManager(_manager);
                base.ShowView();
            }
            catch (Exception ex)
            {
                ShowError(ex.Message);
            }
        }

        public override void InitControllersEvents()
        {
            // Save always returns true, so the Save button does no device work here.
            View.SaveButtonClick += o => Save();
            View.CloseButtonClick += o =>
            {
                if (MessageBox.Show(@"Завершить работу приложения?", @"Внимание!", MessageBoxButtons.OKCancel,
                    MessageBoxIcon.Question) == DialogResult.OK)
                    Application.Exit();
            };
            // KeyPresses is subscribed only when the view really implements IMainView.
            if (MainView!=null)
            MainView.KeyPresses += ShowNextView;
        }

       

        protected override bool Save()
        {
            return true;
        }

        private void ShowNextView(Keys keys)
        {
            // Clears any earlier error message before the new key is handled.
            ShowError("");
            // Null for keys that only run an action (E, A, C), for unmapped keys, and when the
            // factory threw, so nothing is shown then.
            var controller = GetController(keys);
            if (controller != null)
                try
                {
                    controller.ShowView();
                }
                catch (Exception ex)
                {
                    ShowError(ex.Message);
                }
        }

        private IController GetController(Keys keys)
        {
            IController result = null;
            try
            {
                // Digits 1 to 9 from the top row or the numeric keypad pick the same controller.
                // For example, Keys.NumPad3 and Keys.D3 both give the periphery settings
                // controller.
                if (keys == Keys.D1 || keys == Keys.NumPad1)
                    result = _controllerFactory.GetDateTimeController();
                else if (keys == Keys.D2 || keys == Keys.NumPad2)
                    result = _controllerFactory.GetSettingWorkController();
                else if (keys == Keys.D3 || keys == Keys.NumPad3)
                    result = _controllerFactory.GetSettingPeripheryController();
                else if (keys == Keys.D4 || keys == Keys.NumPad4)
                    result = _controllerFactory.GetSettingPrinterDisplayController();
                else if (keys == Keys.D5 || keys == Keys.NumPad5)
                    result = _controllerFactory.GetSettingPrinterParamsController();
                else if (keys == Keys.D6 || keys == Keys.NumPad6)
                    result = _controllerFactory.GetHeaderCheckProgrammingController();
                else if (keys == Keys.D7 || keys == Keys.NumPad7)
                    result = _controllerFactory.GetOtherParamsController();
                else if (keys == Keys.D8 || keys == Keys.NumPad8)
                    result = _controllerFactory.GetSettingMonetaryUnitController();
                else if (keys == Keys.D9 || keys == Keys.NumPad9)
                    result = _controllerFactory.GetSettingCountersController();
                else if (keys == Keys.Q)
                    result = _controllerFactory.GetTaxController();
                else if (keys == Keys.W)
                    result = _controllerFactory.GetReportController();
                else if (keys == Keys.E)
                    ResetOperation();
                else if (keys == Keys.A)
                    ResetOsu();
                else if (keys == Keys.S)
                    result = _controllerFactory.GetSettingAdvertisingTextController();
                else if (keys == Keys.D)
                    result = _controllerFactory.GetTestController();
                else if (keys == Keys.Z)
                    result = _controllerFactory.GetFiscalizationController();
                else if (keys == Keys.X)
                    result = _controllerFactory.GetAboutController();
                else if (keys == Keys.C)
                {
                    // Exits through the main view, and result stays null.
                    MainView.Exit();
                }
            }
            catch (Exception ex)
            {
                ShowError(ex.Message);
            }
            return result;
        }

        /// <summary>
        /// Asks for OK first; only after confirmation does ResetLastCommand run, and any failure it
        /// raises is shown.
        /// </summary>
        private void ResetOperation()
        {
            if (MessageBox.Show("Будет произведена отмена последней операции. Продолжить?", "Внимание!", MessageBoxButtons.OKCancel,
                MessageBoxIcon.Question) != DialogResult.OK)
                return;
            var resetLastCommand = new ResetLastCommand(_manager);
            try { resetLastCommand.Execute(); } catch (Exception ex) { ShowError(ex.Message); }
        }

        /// <summary>
        /// Asks for OK first; only after confirmation does ResetOsuCommand run, and any failure it
        /// raises is shown.
        /// </summary>
        private void ResetOsu()
        {
            if (MessageBox.Show("Будет произведен сброс ОЗУ. Продолжить?", "Внимание!", MessageBoxButtons.OKCancel,
                MessageBoxIcon.Question) != DialogResult.OK)
                return;
            var resetOsuCommand = new ResetOsuCommand(_manager);
            try { resetOsuCommand.Execute(); } catch (Exception ex) { ShowError(ex.Message); }
        }
    }
}
