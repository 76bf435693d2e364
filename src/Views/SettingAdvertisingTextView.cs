using System;
using System.Windows.Forms;
using Raso01SknoService.Auxiliary.Params;
using Raso01SknoService.Controllers.Interfaces;
using Raso01SknoService.Views.Interfaces;

namespace Raso01SknoService.Views
{
    /// <summary>
    /// The advertising text on the customer display, its speed and timeout.
    /// </summary>
    public class SettingAdvertisingTextView : BaseForm, ISettingAdvertisingTextView
    {
        private TextBox textField;
        private NumericUpDown speedField;
        private NumericUpDown timeoutField;
        private ISettingAdvertisingTextController _controller;

        public SettingAdvertisingTextView()
        {
            InitializeComponent();
        }

        public void SetController(IController controller)
        {
            _controller = controller as ISettingAdvertisingTextController;
        }

        public void ShowView()
        {
            ShowDialog();
        }

        public void Initialize()
        {
            var argument = _controller.AdvertisingArgument;
            // Without data, the text stays empty and the numbers stay at their starting values.
            if (argument == null)
                return;
            textField.Text = argument.DisplayPublicityText;
            // Speed and timeout come as bytes and fit the 0-255 range of both fields.
            speedField.Value = argument.DisplayPublicitySpeed;
            timeoutField.Value = argument.DisplayPublicityTimeout;
        }

        /// <summary>
        /// A new argument is built on every read. The decimal-to-byte casts throw above 255, which
        /// the fields' range rules out.
        /// </summary>
        public AdvertisingArgument AdvertisingArgument => new AdvertisingArgument
        {
            DisplayPublicityText = textField.Text,
            DisplayPublicitySpeed = (byte) speedField.Value,
            DisplayPublicityTimeout = (byte) timeoutField.Value
        };

        public event Action<object> SaveButtonClick;
        public event Action<object> CloseButtonClick;

        public void ShowError(string message)
        {
            StatusLabel.Text = message;
        }

        /// <summary>
        /// The fields are 27 pixels apart, at y = 12, 39 and 66.
        /// </summary>
        private void InitializeComponent()
        {
            textField = AddField("Текст", new TextBox(), 12, 12, 80, 300);
            speedField = AddField("Скорость", NumberField(255, 0), 12, 39, 80, 80);
            timeoutField = AddField("Таймаут", NumberField(255, 0), 12, 66, 80, 80);
            AddDialogButtons(410, 12, () => SaveButtonClick?.Invoke(this), () => CloseButtonClick?.Invoke(this));
            Finish("Рекламный текст", 523, 110);
        }

        void IView.Close()
        {
            Close();
        }
    }
}
