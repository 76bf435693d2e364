using System;
using System.Drawing;
using System.Windows.Forms;
using Raso01SknoService.Controllers.Interfaces;
using Raso01SknoService.Views.Interfaces;

namespace Raso01SknoService.Views
{
    /// <summary>
    /// Fiscalization behind the password: shows the register's serial number, UNP, one-station and
    /// fiscal state, fiscalizes it and changes its password.
    /// </summary>
    public class FiscView : BaseForm, IFiscView
    {
        private Label stateLabel;
        private Label fiscalizationLabel;
        private TextBox unpField;
        private TextBox modelField;
        private TextBox skkoRegNumberField;
        private TextBox sknoNumberField;
        private TextBox newPasswordField;
        private TextBox repeatPasswordField;
        private Button fiscalizationButton;
        private Button changePasswordButton;
        private IFiscalizationController _controller;

        public FiscView()
        {
            InitializeComponent();
        }

        public void SetController(IController controller)
        {
            _controller = controller as IFiscalizationController;
        }

        public void ShowView()
        {
            ShowDialog();
        }

        public void Initialize()
        {
            // The result is nullable. Only false gets the wrong-password message. Null and false
            // both leave the screen locked.
            var isValid = _controller.ValidatePassword();
            // An error the controller already put in the status line is not overwritten.
            if (isValid == false && string.IsNullOrEmpty(StatusLabel.Text))
                ShowError("Неверный пароль!");
            // On anything but true the buttons stay disabled as built, and the state labels stay
            // empty.
            if (isValid != true)
                return;
            // Three lines, for example "Заводской номер: …", "УНП: …" and "Одна станция: да".
            stateLabel.Text = string.Format("Заводской номер: {0}{1}УНП: {2}{1}Одна станция: {3}",
                _controller.SerialNumber, Environment.NewLine, _controller.Unp, _controller.IsOneStation ? "да" : "нет");
            IsFiscalization = _controller.IsFiscalization;
            fiscalizationButton.Enabled = true;
            changePasswordButton.Enabled = true;
        }

        /// <summary>
        /// Write-only. It only changes the label's wording.
        /// </summary>
        public bool IsFiscalization
        {
            set { fiscalizationLabel.Text = value ? "Касса фискализирована" : "Касса не фискализирована"; }
        }

        public event Action<object> FiscalizationClick;
        public event Action<object> ChangePasswordClick;
        public event Action<object> SaveButtonClick;
        public event Action<object> CloseButtonClick;

        public string GetUnp()
        {
            return unpField.Text;
        }

        public string GetModel()
        {
            return modelField.Text;
        }

        public string GetSkkoRegNumber()
        {
            return skkoRegNumberField.Text;
        }

        public string GetSknoNumber()
        {
            return sknoNumberField.Text;
        }

        /// <summary>
        /// The repeated new password.
        /// </summary>
        public string GetRepeatPassword()
        {
            return repeatPasswordField.Text;
        }

        /// <summary>
        /// Whether this matches GetRepeatPassword is not checked in this view.
        /// </summary>
        public string GetNewPassword()
        {
            return newPasswordField.Text;
        }

        public void ShowError(string message)
        {
            StatusLabel.Text = message;
        }

        /// <summary>
        /// Both action buttons start disabled. Only a successful password check in Initialize
        /// enables them.
        /// </summary>
        private void InitializeComponent()
        {
            stateLabel = new Label {Location = new Point(12, 12), Size = new Size(330, 51)};
            fiscalizationLabel = new Label {Location = new Point(12, 66), Size = new Size(330, 17)};
            Controls.Add(stateLabel);
            Controls.Add(fiscalizationLabel);
            unpField = AddField("УНП", new TextBox(), 12, 90, 150, 180);
            modelField = AddField("Модель", new TextBox(), 12, 117, 150, 180);
            skkoRegNumberField = AddField("Рег. номер СККО", new TextBox(), 12, 144, 150, 180);
            sknoNumberField = AddField("Номер СКНО", new TextBox(), 12, 171, 150, 180);
            fiscalizationButton = AddButton("Фискализировать", 448, 168, 140, () => FiscalizationClick?.Invoke(this));
            newPasswordField = AddField("Новый пароль", new TextBox {UseSystemPasswordChar = true}, 12, 210, 150, 180);
            repeatPasswordField = AddField("Повтор пароля", new TextBox {UseSystemPasswordChar = true}, 12, 237, 150, 180);
            changePasswordButton = AddButton("Сменить пароль", 448, 234, 140, () => ChangePasswordClick?.Invoke(this));
            fiscalizationButton.Enabled = false;
            changePasswordButton.Enabled = false;
            CancelButton = AddButton("Закрыть", 448, 12, 140, () => CloseButtonClick?.Invoke(this));
            Finish("Фискализация", 600, 294);
        }

        void IView.Close()
        {
            Close();
        }
    }
}
