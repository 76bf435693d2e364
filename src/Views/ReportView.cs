using System;
using System.Windows.Forms;
using Raso01SknoService.Auxiliary;
using Raso01SknoService.Controllers.Interfaces;
using Raso01SknoService.Views.Interfaces;

namespace Raso01SknoService.Views
{
    /// <summary>
    /// Reports behind the password: X and Z, and the total and detailed fiscal reports by number or
    /// date range. The report buttons work only while the controller is authorized.
    /// </summary>
    public class ReportView : BaseForm, IReportView
    {
        private NumericUpDown fromNumberField;
        private NumericUpDown toNumberField;
        private DateTimePicker fromDateField;
        private DateTimePicker toDateField;
        private Button[] reportButtons;
        private IReportController _controller;

        public ReportView()
        {
            InitializeComponent();
        }

        public void SetController(IController controller)
        {
            _controller = controller as IReportController;
        }

        public void ShowView()
        {
            ShowDialog();
        }

        public void Initialize()
        {
            // Only a definite false gets the message. An error the controller already reported
            // stays in the status line.
            if (_controller.ValidatePassword() == false && string.IsNullOrEmpty(StatusLabel.Text))
                ShowError("Неверный пароль!");
            // The buttons follow IsAuthorized rather than this call's result. All six are enabled
            // or disabled together.
            foreach (var button in reportButtons)
                button.Enabled = _controller.IsAuthorized;
        }

        public event IntDelegate TotalFiscalZReportIntClick;
        public event DateTimeDelegate TotalFiscalZReportDateTimeClick;
        public event IntDelegate DetailFiscalZReportIntClick;
        public event DateTimeDelegate DetailFiscalZReportDateTimeClick;
        public event Action<object> PrintXReport;
        public event Action<object> PrintZReport;
        public event Action<object> SaveButtonClick;
        public event Action<object> CloseButtonClick;

        public void ShowError(string message)
        {
            StatusLabel.Text = message;
        }

        /// <summary>
        /// The range ends are passed as entered, and no check makes "from" less than or equal to
        /// "to". The date reports use only the date part, without the time.
        /// </summary>
        private void InitializeComponent()
        {
            fromNumberField = AddField("С номера", NumberField(int.MaxValue, 0), 12, 12, 80, 100);
            toNumberField = AddField("по", NumberField(int.MaxValue, 0), 200, 12, 30, 100);
            fromDateField = AddField("С даты", new DateTimePicker {Format = DateTimePickerFormat.Short}, 12, 84, 80, 100);
            toDateField = AddField("по", new DateTimePicker {Format = DateTimePickerFormat.Short}, 200, 84, 30, 100);
            reportButtons = new[]
            {
                AddButton("Итоговый по номерам", 12, 42, 155, () => TotalFiscalZReportIntClick?.Invoke((int) fromNumberField.Value, (int) toNumberField.Value)),
                AddButton("Детальный по номерам", 175, 42, 155, () => DetailFiscalZReportIntClick?.Invoke((int) fromNumberField.Value, (int) toNumberField.Value)),
                AddButton("Итоговый по датам", 12, 114, 155, () => TotalFiscalZReportDateTimeClick?.Invoke(fromDateField.Value.Date, toDateField.Value.Date)),
                AddButton("Детальный по датам", 175, 114, 155, () => DetailFiscalZReportDateTimeClick?.Invoke(fromDateField.Value.Date, toDateField.Value.Date)),
                AddButton("X-отчёт", 12, 160, 155, () => PrintXReport?.Invoke(this)),
                AddButton("Z-отчёт", 175, 160, 155, () => PrintZReport?.Invoke(this))
            };
            CancelButton = AddButton("Закрыть", 350, 12, 101, () => CloseButtonClick?.Invoke(this));
            Finish("Отчёты", 463, 214);
        }

        void IView.Close()
        {
            Close();
        }
    }
}
