using System;
using System.Drawing;
using System.Windows.Forms;
using Raso01Skno.Enums;
using Raso01SknoService.Auxiliary.Params;
using Raso01SknoService.Controllers.Interfaces;
using Raso01SknoService.Views.Interfaces;

namespace Raso01SknoService.Views
{
    /// <summary>
    /// Other parameters of the register, with the SKNO status shown below them.
    /// </summary>
    public class OtherParamsView : BaseForm, IOtherParamsView
    {
        private NumericUpDown terminalNumberField;
        private ComboBox rs232SpeedField;
        private NumericUpDown drawerImpulseField;
        private NumericUpDown paperTimeoutField;
        private NumericUpDown countLineControlPaperField;
        private TextBox cashierNameField;
        private NumericUpDown receiptRepeatTimeoutField;
        private Label statusSknoLabel;
        private IOtherParamsController _controller;

        public OtherParamsView()
        {
            InitializeComponent();
        }

        public void SetController(IController controller)
        {
            _controller = controller as IOtherParamsController;
        }

        public void ShowView()
        {
            ShowDialog();
        }

        public void Initialize()
        {
            // The SKNO status is shown even when the parameters could not be read.
            statusSknoLabel.Text = "Статус СКНО: " + _controller.StatusSkno;
            var otherParams = _controller.OtherParams;
            // Without parameters, all fields keep their built-in starting values.
            if (otherParams == null)
                return;
            // NumericUpDown.Value throws if the value is outside the field's range. The byte
            // fields are built with NumberField(255, 0).
            terminalNumberField.Value = otherParams.TerminalNumber;
            rs232SpeedField.SelectedItem = otherParams.Rs232Speed;
            drawerImpulseField.Value = otherParams.DrawerImpulse;
            paperTimeoutField.Value = otherParams.PaperTimeout;
            // This field is an int. It is built with NumberField(int.MaxValue, 0).
            countLineControlPaperField.Value = otherParams.CountLineControlPaper;
            cashierNameField.Text = otherParams.CashierName;
            receiptRepeatTimeoutField.Value = otherParams.ReceiptRepeatTimeout;
        }

        /// <summary>
        /// An RS-232 speed must be selected, because unboxing a null item throws. The
        /// decimal-to-byte casts throw OverflowException above 255.
        /// </summary>
        public OtherParams OtherParams => new OtherParams
        {
            TerminalNumber = (byte) terminalNumberField.Value,
            Rs232Speed = (Rs232Speed) rs232SpeedField.SelectedItem,
            DrawerImpulse = (byte) drawerImpulseField.Value,
            PaperTimeout = (byte) paperTimeoutField.Value,
            CountLineControlPaper = (int) countLineControlPaperField.Value,
            CashierName = cashierNameField.Text,
            ReceiptRepeatTimeout = (byte) receiptRepeatTimeoutField.Value
        };

        public event Action<object> SaveButtonClick;
        public event Action<object> CloseButtonClick;

        public void ShowError(string message)
        {
            StatusLabel.Text = message;
        }

        /// <summary>
        /// Each field sits 27 pixels below the last, from y = 12 to y = 174. The status label
        /// follows at y = 205.
        /// </summary>
        private void InitializeComponent()
        {
            terminalNumberField = AddField("Номер терминала", NumberField(255, 0), 12, 12, 220, 80);
            rs232SpeedField = AddField("Скорость RS-232", ChoiceField(Enum.GetValues(typeof(Rs232Speed))), 12, 39, 220, 120);
            drawerImpulseField = AddField("Импульс денежного ящика", NumberField(255, 0), 12, 66, 220, 80);
            paperTimeoutField = AddField("Таймаут бумаги", NumberField(255, 0), 12, 93, 220, 80);
            countLineControlPaperField = AddField("Строк контрольной ленты", NumberField(int.MaxValue, 0), 12, 120, 220, 120);
            cashierNameField = AddField("Имя кассира", new TextBox(), 12, 147, 220, 160);
            receiptRepeatTimeoutField = AddField("Таймаут повтора чека", NumberField(255, 0), 12, 174, 220, 80);
            statusSknoLabel = new Label {Location = new Point(12, 205), Size = new Size(400, 17)};
            Controls.Add(statusSknoLabel);
            AddDialogButtons(420, 12, () => SaveButtonClick?.Invoke(this), () => CloseButtonClick?.Invoke(this));
            Finish("Прочие параметры", 533, 252);
        }

        void IView.Close()
        {
            Close();
        }
    }
}
