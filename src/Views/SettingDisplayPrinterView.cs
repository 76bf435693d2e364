/*
 * Edits three printer and display bytes in a modal dialog. Initialize copies the controller's
 * PrinterAndDisplayArgument into three number fields, and skips the copy when that argument is
 * null. The property of the same name builds a new setting from the fields on each read. The
 * buttons only raise events for the controller.
 */
using System;
using System.Windows.Forms;
using Raso01Skno.Arguments;
using Raso01SknoService.Controllers.Interfaces;
using Raso01SknoService.Views.Interfaces;

namespace Raso01SknoService.Views
{
    /// <summary>
    /// Printer and display settings, a byte each.
    /// </summary>
    public class SettingDisplayPrinterView : BaseForm, ISettingDisplayPrinterView
    {
        private NumericUpDown printDensityField;
        private NumericUpDown displayBrightnessField;
        private NumericUpDown displayContrastField;
        private ISettingDisplayPrinterController _controller;

        public SettingDisplayPrinterView()
        {
            InitializeComponent();
        }

        public void SetController(IController controller)
        {
            _controller = controller as ISettingDisplayPrinterController;
        }

        public void ShowView()
        {
            ShowDialog();
        }

        public void Initialize()
        {
            var setting = _controller.PrinterAndDisplayArgument;
            if (setting == null)
                return;
            printDensityField.Value = setting.PrintDensity;
            displayBrightnessField.Value = setting.DisplayBrightness;
            displayContrastField.Value = setting.DisplayContrast;
        }

        /// <summary>
        /// Each field comes from NumberField(255, 0). The byte cast drops any fraction and throws
        /// OverflowException for a value outside 0-255.
        /// </summary>
        public PrinterAndDisplaySetting PrinterAndDisplayArgument => new PrinterAndDisplaySetting
        {
            PrintDensity = (byte) printDensityField.Value,
            DisplayBrightness = (byte) displayBrightnessField.Value,
            DisplayContrast = (byte) displayContrastField.Value
        };

        public event Action<object> SaveButtonClick;
        public event Action<object> CloseButtonClick;

        public void ShowError(string message)
        {
            StatusLabel.Text = message;
        }

        private void InitializeComponent()
        {
            printDensityField = AddField("Плотность печати", NumberField(255, 0), 12, 12, 150, 80);
            displayBrightnessField = AddField("Яркость дисплея", NumberField(255, 0), 12, 39, 150, 80);
            displayContrastField = AddField("Контраст дисплея", NumberField(255, 0), 12, 66, 150, 80);
            AddDialogButtons(300, 12, () => SaveButtonClick?.Invoke(this), () => CloseButtonClick?.Invoke(this));
            Finish("Настройка принтера и дисплея", 413, 122);
        }

        void IView.Close()
        {
            Close();
        }
    }
}
