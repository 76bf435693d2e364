using System;
using System.Windows.Forms;
using Raso01SknoService.Controllers.Interfaces;
using Raso01SknoService.Views.Interfaces;

namespace Raso01SknoService.Views
{
    /// <summary>
    /// The register's clock. OK is enabled only while the controller allows saving.
    /// </summary>
    public class DateTimeView : BaseForm, IDateTimeView
    {
        private DateTimePicker dateTimeField;
        private Button saveButton;
        private IDateTimeController _controller;

        public DateTimeView()
        {
            InitializeComponent();
        }

        public void SetController(IController controller)
        {
            _controller = controller as IDateTimeController;
        }

        public void ShowView()
        {
            ShowDialog();
        }

        public void Initialize()
        {
            // A failed read gives default(DateTime), which the picker cannot show.
            var dateTime = _controller.DateTime;
            if (dateTime >= DateTimePicker.MinimumDateTime)
                dateTimeField.Value = dateTime;
            // Saving follows the controller's CanSave flag, not whether the time was read.
            saveButton.Enabled = _controller.CanSave;
            // The hint is written only into an empty status line, so an error the controller
            // already reported stays visible.
            if (!saveButton.Enabled && string.IsNullOrEmpty(StatusLabel.Text))
                ShowError("Время можно изменить только при закрытой смене");
        }

        /// <summary>
        /// If the read failed, this is the picker's own starting value and not the register's time.
        /// </summary>
        public DateTime DateTime => dateTimeField.Value;

        public event Action<object> SaveButtonClick;
        public event Action<object> CloseButtonClick;

        public void ShowError(string message)
        {
            StatusLabel.Text = message;
        }

        private void InitializeComponent()
        {
            dateTimeField = AddField("Дата и время", new DateTimePicker {Format = DateTimePickerFormat.Custom, CustomFormat = "dd.MM.yyyy HH:mm:ss"}, 12, 12, 100, 160);
            saveButton = AddDialogButtons(300, 12, () => SaveButtonClick?.Invoke(this), () => CloseButtonClick?.Invoke(this));
            Finish("Дата и время", 413, 110);
        }

        void IView.Close()
        {
            Close();
        }
    }
}
