/*
 * Edits the receipt header. The constructor reads the current header from the device into
 * HeaderArgument, and Save writes the header held by the view back to the device. Headers can also
 * be written to, or read from, a text file chosen in a standard dialog. Loading a file replaces
 * HeaderArgument and re-initializes the view. Three further buttons each send one device action
 * through its own command: printing a test receipt, opening a session and cancelling a receipt.
 * Every command failure is shown through ShowError and swallowed.
 */
using System;
using System.Windows.Forms;
using Raso01Skno;
using Raso01SknoService.Auxiliary.Params;
using Raso01SknoService.Commands;
using Raso01SknoService.Commands.GetCommands;
using Raso01SknoService.Commands.SaveCommands;
using Raso01SknoService.Controllers.Interfaces;
using Raso01SknoService.Views.Interfaces;

namespace Raso01SknoService.Controllers
{
    public class HeaderCheckProgrammingController : AbstractController, IHeaderCheckProgrammingController
    {
        private readonly Raso01Manager _manager;

        public HeaderCheckProgrammingController(IHeaderCheckProgrammingView view, Raso01Manager manager)
            : base(view)
        {
            _manager = manager;
            // Reading the header here means HeaderArgument already holds device data once the
            // controller exists; if the read throws, it keeps its default value.
            GetHeaderCommand command = new GetHeaderCommand(manager);
            try
            {
                command.Execute();
                HeaderArgument = command.Result;

            }
            catch (Exception ex)
            {
                ShowError(ex.Message);
            }
        }
        private IHeaderCheckProgrammingView HeaderCheckProgrammingView
        {
            get { return View as IHeaderCheckProgrammingView; }
        }

        /// <summary>
        /// Only the constructor and LoadFromFile can change it, because the setter is private.
        /// </summary>
        public HeaderArgument HeaderArgument { get; private set; }

        public override void InitControllersEvents()
        {
            base.InitControllersEvents();
            HeaderCheckProgrammingView.TestButtonClick += o => PrintTestCheck();
            HeaderCheckProgrammingView.LoadFromFileButtonClick += o => LoadFromFile();
            HeaderCheckProgrammingView.SaveToFileButtonClick += o => SaveToFile();
            HeaderCheckProgrammingView.CancelCheckButtonClick += o => CancelCheck();
            HeaderCheckProgrammingView.OpenSessionButtonClick += o => OpenSession();
        }

        protected override bool Save()
        {
            bool result = false;
            // Saves what the view currently holds, not HeaderArgument, so edits made in the view
            // are what reach the device.
            var command = new SaveHeaderCommand(HeaderCheckProgrammingView.HeaderArgument, _manager);
            try
            {
                command.Execute();
                result = true;
            }
            catch (Exception ex)
            {
                ShowError(ex.Message);
            }
            return result;
        }

        private void SaveToFile()
        {
            using (SaveFileDialog saveFileDialog = new SaveFileDialog())
            {
                saveFileDialog.Filter = "txt files (*.txt)|*.txt";
                saveFileDialog.FilterIndex = 2;
                saveFileDialog.RestoreDirectory = true;

                if (saveFileDialog.ShowDialog() == DialogResult.OK)
                {
                    // The stream opened for the chosen file is passed to the command together with
                    // the view's current header, and the command does the writing.
                    var command = new SaveHeaderToFileCommand(saveFileDialog.OpenFile(),
                        HeaderCheckProgrammingView.HeaderArgument);
                    try
                    {
                        command.Execute();
                    }
                    catch (Exception ex)
                    {
                        ShowError(ex.Message);
                    }
                }
            }
        }

        private void LoadFromFile()
        {
            using (OpenFileDialog openFileDialog = new OpenFileDialog())
            {
                openFileDialog.Filter = "txt files (*.txt)|*.txt";
                openFileDialog.FilterIndex = 2;
                openFileDialog.RestoreDirectory = true;

                if (openFileDialog.ShowDialog() == DialogResult.OK)
                {
                    // The stream of the chosen file is handed to the command, which turns its
                    // contents into a HeaderArgument.
                    var command = new ReadHeaderFromFileCommand(openFileDialog.OpenFile());
                    try
                    {
                        command.Execute();
                        HeaderArgument = command.Result;
                        // Initialize runs only after a successful read, once HeaderArgument holds
                        // the file's header. On a failed read, HeaderArgument keeps its previous
                        // value and the view is not re-initialized.
                        View.Initialize();
                    }
                    catch (Exception ex)
                    {
                        ShowError(ex.Message);
                    }
                }
            }
        }

        private void PrintTestCheck()
        {
            var command = new PrintTestCheckCommand(_manager);
            try
            {
                command.Execute();
            }
            catch (Exception ex)
            {
                ShowError(ex.Message);
            }
        }

        private void OpenSession()
        {
            var command = new OpenSessionCommand(_manager);
            try
            {
                command.Execute();
            }
            catch (Exception ex)
            {
                ShowError(ex.Message);
            }
        }

        private void CancelCheck()
        {
            var command = new CancelCheckCommand(_manager);
            try
            {
                command.Execute();
            }
            catch (Exception ex)
            {
                ShowError(ex.Message);
            }
        }
    }
}
