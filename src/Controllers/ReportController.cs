/*
 * Controller for the reports screen: it checks the report password and wires the view's X, Z and
 * fiscal Z-report buttons to print commands through the manager. Each button builds a new command,
 * and errors are shown, not rethrown.
 */
using System;
using Raso01SknoService.Auxiliary;
using Raso01SknoService.Commands;
using Raso01SknoService.Controllers.Interfaces;
using Raso01SknoService.Views;
using Raso01SknoService.Views.Interfaces;
using Raso01Skno;

namespace Raso01SknoService.Controllers
{
    public class ReportController : AbstractController, IReportController
    {
        private readonly Raso01Manager _manager;
        /// <summary>
        /// Holds the password from the last dialog, and null after a cancelled one.
        /// </summary>
        private string _password;

        public ReportController(IReportView view, Raso01Manager manager) : base(view)
        {
            _manager = manager;
            _password = "";
            IsAuthorized = false;

        }

        /// <summary>
        /// The result has three states: null when the password dialog was cancelled (Password
        /// null), false when the check threw, and otherwise the device's answer. IsAuthorized is
        /// updated only on the last path.
        /// </summary>
        public bool? ValidatePassword()
        {
            bool? result = null;
            // The dialog is modal, so Password is read only after the user closes it, and the view
            // is disposed right after.
            var passwordView = new PasswordView();
            passwordView.ShowDialog();
            _password = passwordView.Password;
            passwordView.Dispose();
            if (_password == null)
                return result;
            var checkPasswordCommand = new CheckPassword(_manager, _password);
                try
                {
                    checkPasswordCommand.Execute();
                }
                catch (Exception ex)
                {
                    ShowError(ex.Message);
                    return false;
                }
                
                result = checkPasswordCommand.Result;
                // When the check throws, IsAuthorized keeps its earlier value.
                IsAuthorized = checkPasswordCommand.Result; 
            return result;
        }

        public bool IsAuthorized { get; set; }
        public override void InitControllersEvents()
        {
            base.InitControllersEvents();
            // Events are wired only when the view implements IReportView.
            var reportView = View as IReportView;
            if (reportView != null)
            {
                // The DateTime and int handlers differ only in their lambda parameter types, which
                // pick the date or number constructor of the same command.
                reportView.DetailFiscalZReportDateTimeClick += ((from, to) =>
                {
                    try
                    {
                        var command = new DetailFiscalZReportCommand(from, to, _manager);
                        command.Execute();
                    }
                    catch (Exception ex) { ShowError(ex.Message); }
                });
                reportView.DetailFiscalZReportIntClick += ((from, to) =>
                {
                    try
                    {
                        var command = new DetailFiscalZReportCommand(from, to, _manager);
                        command.Execute();
                    }
                    catch (Exception ex) { ShowError(ex.Message); }
                });
                // Total reports follow the same date and number split, through
                // PrintTotalFiscalZReportCommand.
                reportView.TotalFiscalZReportDateTimeClick += ((from, to) =>
                {
                    try
                    {
                        var command = new PrintTotalFiscalZReportCommand(from, to, _manager);
                        command.Execute();
                    }
                    catch (Exception ex) { ShowError(ex.Message); }
                });
                reportView.TotalFiscalZReportIntClick += ((from, to) =>
                {
                    try
                    {
                        var command = new PrintTotalFiscalZReportCommand(from, to, _manager);
                        command.Execute();
                    }
                    catch (Exception ex) { ShowError(ex.Message); }
                });
                reportView.PrintXReport += (o => PrintXReport());
                reportView.PrintZReport += (o => PrintZReport());
            }
        }

        /// <summary>
        /// Builds and runs a new PrintZReportCommand, and shows any error it throws.
        /// </summary>
        private void PrintZReport()
        {
            try
            {
                var printZReport = new PrintZReportCommand(_manager);
                printZReport.Execute();
            }
            catch (Exception ex) { ShowError(ex.Message); }
        }

        /// <summary>
        /// Builds and runs a new PrintXReportCommand, and shows any error it throws.
        /// </summary>
        private void PrintXReport()
        {
            try
            {
                var printXReport = new PrintXReportCommand(_manager);
                printXReport.Execute();
            }
            catch (Exception ex) { ShowError(ex.Message); }
        }
    }
}
