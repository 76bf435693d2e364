/*
 * Drives the fiscalization screen. Its properties query the device for the serial number, station
 * state, fiscal status and UNP, each through a new command whose errors go to ShowError.
 * ValidatePassword asks for a password in a modal dialog and keeps it in _password, which later
 * fiscalization and password-change requests send to the device, so it must run first for them to
 * carry the entered password. InitControllersEvents wires the view's two buttons to Fiscalization
 * and ChangePassword.
 */
using System;
using Raso01Skno;
using Raso01Skno.Enums;
using Raso01SknoService.Commands;
using Raso01SknoService.Commands.GetCommands;
using Raso01SknoService.Controllers.Interfaces;
using Raso01SknoService.Views;
using Raso01SknoService.Views.Interfaces;

namespace Raso01SknoService.Controllers
{
    public class FiscalizationController : AbstractController, IFiscalizationController
    {
        private readonly Raso01Manager _manager;
        /// <summary>
        /// Starts empty and is overwritten by each ValidatePassword call with whatever the dialog
        /// returns.
        /// </summary>
        private string _password;
        public FiscalizationController(IFiscView fiscView, Raso01Manager manager)
            : base(fiscView)
        {
            _manager = manager;
            _password = "";
        }

        private IFiscView FiscView
        {
            get { return View as IFiscView; }
        }

        public string SerialNumber
        {
            get
            {
                var command = new GetSerialNumberCommand(_manager);
                try
                {
                    command.Execute();
                }
                catch (Exception ex)
                {
                    ShowError(ex.Message);
                }
                return command.Result;
            }
        }

        public bool IsOneStation
        {
            get
            {
                var command = new GetStationStateCommand(_manager);
                try
                {
                    command.Execute();
                }
                catch (Exception ex)
                {
                    ShowError(ex.Message);
                }
                return command.Result;
            }
        }

        public bool IsFiscalization
        { get {
            var command = new GetStatusCommand(_manager);
            try
            {
                command.Execute();
            }
            catch (Exception ex)
            {
                ShowError(ex.Message);
            }
            // The Journal flag of the fiscal status decides the state: the device counts as
            // fiscalized only while that flag is clear.
            return (command.Result & StatusFiscal.Journal) == 0;
        }
        }

        public string Unp
        {
            get
            {
                var command = new GetUnpCommand(_manager);
                try
                {
                    command.Execute();
                }
                catch (Exception ex)
                {
                    ShowError(ex.Message);
                }
                return command.Result;
            }
        }

        /// <summary>
        /// Returns null when the dialog gives no password and otherwise the command's Result; if
        /// the check throws, the error is shown and Result is still returned.
        /// </summary>
        public bool? ValidatePassword()
        {
            bool? result = null;
            var passwordView = new PasswordView();
            passwordView.ShowDialog();
            _password = passwordView.Password;
            passwordView.Dispose();
            if (_password != null)
            {
                var command = new CheckPassword(_manager, _password);
                try
                {
                    command.Execute();
                }
                catch (Exception ex)
                {
                    ShowError(ex.Message);
                }
                result = command.Result;
            }
            return result;
        }

        private void Fiscalization()
        {
            string unp = FiscView.GetUnp();
            string modelFromView = FiscView.GetModel();
            string skkoRegNumber = FiscView.GetSkkoRegNumber();
            string skkoNumber = FiscView.GetSknoNumber();
            // Checks run in order and stop at the first failure. The model must be exactly 20
            // characters with no spaces, and then the UNP must be exactly 9 characters. Only
            // length is checked, so for example a 9-letter UNP passes.
            if (modelFromView.Contains(" ")||modelFromView.Length!=20)
            {
                View.ShowError("Неверно введена модель! Модель не может содержать пробелы, длина должна быть 20 символов.");
            }
            else if (unp.Length != 9)
            {
                View.ShowError("Проверьте длинну УНП");
            }
            else
            {
                var command = new FiscalizationCommand(unp, modelFromView, skkoRegNumber, skkoNumber, _password,
                    _manager);
                try
                {
                    command.Execute();
                }
                catch (Exception ex)
                {
                    ShowError(ex.Message);
                }
            }
            // Runs after every branch, including rejected input and a thrown command, so the view
            // is refreshed from the device in every case. Reading IsFiscalization sends another
            // status command.
            FiscView.IsFiscalization = IsFiscalization;
        }

        public override void InitControllersEvents()
        {
            base.InitControllersEvents();
            FiscView.FiscalizationClick += o => Fiscalization();
            FiscView.ChangePasswordClick += o => ChangePassword();
        }

        private void ChangePassword()
        {
            // The new password and its repeat must be equal before the length check.
            if (FiscView.GetNewPassword()!=FiscView.GetRepeatPassword())
            {
                View.ShowError("Пароли не совпадают!");
                return;
            }
            // Length is checked only after the match, so a mismatch is reported first. For
            // example, "12345" entered twice passes the match and then fails here with length 5.
            if (FiscView.GetNewPassword().Length!=6)
            {
                View.ShowError("Проверьте длинну пароля!");
                return;
            }
            // The current password is the one stored by the last ValidatePassword call, and it is
            // still empty if that call was never made.
            var command = new ChangePasswordCommand(_password, FiscView.GetNewPassword(), _manager);
            try
            {
                command.Execute();
                // The success message goes through the view's error display and is reached only
                // when Execute did not throw.
                View.ShowError("Пароль успешно изменен!");
            }
            catch (Exception ex)
            {
                ShowError(ex.Message);
            }
        }
    }
}
