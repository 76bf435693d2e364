/*
 * Builds the connection dialog and hands its choices to the controller as a SettingModel.
 * Initialize copies the controller's model into the port, baud-rate and printer-type boxes.
 * GetSetting builds a new model from the current selections on each call. The port box is editable
 * text filled with the serial ports present when the form is built, so a port typed by hand is
 * also passed on.
 */
using System;
using System.IO.Ports;
using System.Windows.Forms;
using Raso01Skno.Helper;
using Raso01SknoService.Auxiliary.Params;
using Raso01SknoService.Controllers.Interfaces;
using Raso01SknoService.Views.Interfaces;

namespace Raso01SknoService.Views
{
    /// <summary>
    /// Connection settings: port, baud rate and printer type. OK test-connects through the
    /// controller; Close ends the dialog without starting.
    /// </summary>
    public class SettingView : BaseForm, ISettingView
    {
        private ComboBox portField;
        private ComboBox baudRateField;
        private ComboBox printerTypeField;
        private ISettingController _controller;

        public SettingView()
        {
            InitializeComponent();
        }

        public void SetController(IController controller)
        {
            _controller = controller as ISettingController;
        }

        public void ShowView()
        {
            ShowDialog();
        }

        public void Initialize()
        {
            var settingModel = _controller.SettingModel;
            portField.Text = settingModel.PortName;
            baudRateField.SelectedItem = settingModel.BaudRate;
            printerTypeField.SelectedItem = settingModel.PrinterType;
        }

        public SettingModel GetSetting()
        {
            return new SettingModel
            {
                PortName = portField.Text,
                BaudRate = baudRateField.SelectedItem as int? ?? 0,
                PrinterType = (PrinterType) printerTypeField.SelectedItem
            };
        }

        public event Action<object> SaveButtonClick;
        public event Action<object> CloseButtonClick;

        public void ShowError(string message)
        {
            StatusLabel.Text = message;
        }

        private void InitializeComponent()
        {
            portField = AddField("Порт", new ComboBox(), 12, 12, 110, 150);
            portField.Items.AddRange(SerialPort.GetPortNames());
            baudRateField = AddField("Скорость", ChoiceField(new[] {2400, 4800, 9600, 19200, 38400, 57600, 115200}), 12, 39, 110, 150);
            printerTypeField = AddField("Тип принтера", ChoiceField(Enum.GetValues(typeof(PrinterType))), 12, 66, 110, 150);
            AddDialogButtons(290, 12, () => SaveButtonClick?.Invoke(this), () => CloseButtonClick?.Invoke(this))
                .Text = "Подключить";
            // The controller does not close this dialog on Close; the button's result does.
            ((Button) CancelButton).DialogResult = DialogResult.Cancel;
            Finish("Настройки подключения", 403, 110);
        }

        void IView.Close()
        {
            Close();
        }
    }
}
