/*
 * Runs the connection-settings dialog. Save stores the settings the user entered and opens a
 * Raso01Manager on the chosen port, baud rate and printer type. It then copies those values into
 * ConfigHelper, reads CheckSumAndVersion, disconnects and closes the view. Start tells the caller
 * whether that sequence succeeded; it becomes true only at the end of a successful Save and is
 * cleared by the close button. The manager's paper and busy events start and stop background
 * threads that keep re-showing an alert until the matching end event arrives.
 */
using System;
using System.Threading;
using System.Windows.Forms;
using Raso01Skno;
using Raso01Skno.Arguments;
using Raso01SknoService.Auxiliary.Helpers;
using Raso01SknoService.Auxiliary.Interfaces;
using Raso01SknoService.Auxiliary.Params;
using Raso01SknoService.Controllers.Interfaces;
using Raso01SknoService.Views.Interfaces;

namespace Raso01SknoService.Controllers
{
    public class SettingController : AbstractController, ISettingController
    {
        private readonly ISettingManager _settingManager;
        private SettingModel _settingModel;
        private Thread _showPaperErrorThread;
        private Thread _showSynThread;

        public SettingController(ISettingView settingView, ISettingManager settingManager)
            : base(settingView)
        {
            _settingManager = settingManager;
            _settingModel = settingManager.LoadSetting();
        }

        private ISettingView SettingView
        {
            get { return View as ISettingView; }
        }

        public VersionDevice CheckSumAndVersion { get; set; }

        public Raso01Manager Raso01Manager { get; set; }

        /// <summary>
        /// Reloads from the setting manager on every access rather than returning _settingModel, so
        /// Save connects with the values it has just stored.
        /// </summary>
        public SettingModel SettingModel
        {
            get { return _settingManager.LoadSetting(); }
        }

        public bool Start { get; private set; }

        protected override bool Save()
        {
            SettingView.ShowError("Ждите идет подключение!");
            // Lets the window paint the waiting message before Connect blocks the current thread.
            Application.DoEvents();
            bool result = false;
            // Cleared first so that a failed attempt leaves Start false even after an earlier
            // success.
            Start = false;
            _settingModel = SettingView.GetSetting();
            _settingManager.SaveSetting(_settingModel);
            try
            {
                Raso01Manager = new Raso01Manager();

                // Handlers are attached before Connect, so any of these events raised while
                // connecting are handled.
                Raso01Manager.ShowPaperError += DriverOnShowPaperError;
                Raso01Manager.EndShowPaperError += DriverOnEndShowPaperError;
                Raso01Manager.ShowSyn += DriverOnShowSyn;
                Raso01Manager.EndShowSyn += DriverOnEndShowSyn;
                Raso01Manager.Connect(SettingModel.PortName, SettingModel.BaudRate, 10,
                    SettingModel.PrinterType);
                ConfigHelper.PortName = SettingModel.PortName;
                ConfigHelper.BaudRate = SettingModel.BaudRate;
                ConfigHelper.PrinterType=SettingModel.PrinterType;
                CheckSumAndVersion = Raso01Manager.CheckSumAndVersion;
                // The manager is left disconnected but kept in Raso01Manager, along with
                // CheckSumAndVersion, for the caller to use.
                Raso01Manager.Disconnect();
                View.Close();

                result = true;
                Start = true;
            }
            catch (Exception ex)
            {
                if (Raso01Manager.IsOpen)
                {
                    Raso01Manager.Disconnect();
                }
                Raso01Manager = null;
                ShowError(ex.Message);
            }

            return result;
        }

        private void DriverOnEndShowPaperError(object sender, EventArgs eventArgs)
        {
            // Does nothing when no alert was ever started; otherwise it waits at most 100 ms for
            // the thread to end.
            if (_showPaperErrorThread != null)
            {
                _showPaperErrorThread.Abort();
                _showPaperErrorThread.Join(100);
            }
        }

        private void DriverOnShowPaperError(object sender, EventArgs eventArgs)
        {
            // Each alert runs its message loop on its own background thread so it does not hold up
            // the caller or keep the process alive. A repeated alert ends the one still running.
            DriverOnEndShowPaperError(sender, eventArgs);
            _showPaperErrorThread = new Thread(StartShowPaperErrorMessage) {IsBackground = true};
            _showPaperErrorThread.Start();
        }

        private void StartShowPaperErrorMessage()
        {
            // Loops until the end handler stops the thread, reopening the alert 100 ms after each
            // dismissal.
            while (true)
            {
                Thread.Sleep(100);
                MessageBox.Show("Принтер не готов!", "Внимание");
            }
        }

        private void DriverOnEndShowSyn(object sender, EventArgs eventArgs)
        {
            if (_showSynThread != null)
            {
                _showSynThread.Abort();
                _showSynThread.Join(100);
            }
        }

        private void DriverOnShowSyn(object sender, EventArgs eventArgs)
        {
            DriverOnEndShowSyn(sender, eventArgs);
            _showSynThread = new Thread(StartShowSynMessage) {IsBackground = true};
            _showSynThread.Start();
        }

        private void StartShowSynMessage()
        {
            // Same loop as the paper alert, for the busy state.
            while (true)
            {
                Thread.Sleep(100);
                MessageBox.Show("Принтер занят!", "Внимание");
            }
        }

        public override void InitControllersEvents()
        {
            // base.InitControllersEvents is not called here, so only these two buttons are wired.
            SettingView.SaveButtonClick += o => Save();
            SettingView.CloseButtonClick += o => Exit();
        }

        private void Exit()
        {
            // Exit only clears Start, so the caller sees that no connection was made.
            Start = false;
        }
    }
}
