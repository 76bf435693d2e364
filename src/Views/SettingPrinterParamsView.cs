/*
 * Edits five printer layout bytes in a modal dialog. They are exchanged as separate properties
 * rather than as an argument object. Initialize copies each controller byte into its number field,
 * and each view property casts the current field value back to byte on every read. SetController
 * must run first: Initialize has no null check, so a controller of another type makes it throw.
 */
using System;
using System.Windows.Forms;
using Raso01SknoService.Controllers.Interfaces;
using Raso01SknoService.Views.Interfaces;

namespace Raso01SknoService.Views
{
    /// <summary>
    /// The printer's layout bytes.
    /// </summary>
    public class SettingPrinterParamsView : BaseForm, ISettingPrinterParamsView
    {
        private NumericUpDown printerTextShiftField;
        private NumericUpDown emptyLinesAfterReceiptField;
        private NumericUpDown cutingPlaceField;
        private NumericUpDown compressionLineField;
        private NumericUpDown lineLengthField;
        private ISettingPrinterParamsController _controller;

        public SettingPrinterParamsView()
        {
            InitializeComponent();
        }

        public void SetController(IController controller)
        {
            _controller = controller as ISettingPrinterParamsController;
        }

        public void ShowView()
        {
            ShowDialog();
        }

        public void Initialize()
        {
            printerTextShiftField.Value = _controller.PrinterTextShift;
            emptyLinesAfterReceiptField.Value = _controller.EmptyLinesAfterReceipt;
            cutingPlaceField.Value = _controller.CutingPlace;
            compressionLineField.Value = _controller.CompressionLine;
            lineLengthField.Value = _controller.LineLength;
        }

        /// <summary>
        /// Reads the field live each time. The fields come from NumberField(255, 0); the cast drops
        /// a fraction and throws OverflowException outside 0-255.
        /// </summary>
        public byte PrinterTextShift => (byte) printerTextShiftField.Value;
        public byte EmptyLinesAfterReceipt => (byte) emptyLinesAfterReceiptField.Value;
        public byte CutingPlace => (byte) cutingPlaceField.Value;
        public byte CompressionLine => (byte) compressionLineField.Value;
        public byte LineLength => (byte) lineLengthField.Value;

        public event Action<object> SaveButtonClick;
        public event Action<object> CloseButtonClick;

        public void ShowError(string message)
        {
            StatusLabel.Text = message;
        }

        private void InitializeComponent()
        {
            printerTextShiftField = AddField("Сдвиг текста", NumberField(255, 0), 12, 12, 190, 80);
            emptyLinesAfterReceiptField = AddField("Пустых строк после чека", NumberField(255, 0), 12, 39, 190, 80);
            cutingPlaceField = AddField("Место отрезки", NumberField(255, 0), 12, 66, 190, 80);
            compressionLineField = AddField("Сжатие строки", NumberField(255, 0), 12, 93, 190, 80);
            lineLengthField = AddField("Длина строки", NumberField(255, 0), 12, 120, 190, 80);
            AddDialogButtons(300, 12, () => SaveButtonClick?.Invoke(this), () => CloseButtonClick?.Invoke(this));
            Finish("Параметры печати", 413, 176);
        }

        void IView.Close()
        {
            Close();
        }
    }
}
