using System.Windows.Forms;

namespace Raso01SknoService.Views
{
    /// <summary>
    /// Asks for the register's password. Password is the text typed when OK closed the dialog, and
    /// null when it was cancelled.
    /// </summary>
    public class PasswordView : BaseForm
    {
        private TextBox passwordField;

        public PasswordView()
        {
            InitializeComponent();
        }

        public string Password => DialogResult == DialogResult.OK ? passwordField.Text : null;

        private void InitializeComponent()
        {
            passwordField = AddField("Пароль", new TextBox {UseSystemPasswordChar = true}, 12, 12, 70, 150);
            AddDialogButtons(250, 12, () => DialogResult = DialogResult.OK, () => DialogResult = DialogResult.Cancel);
            Finish("Введите пароль", 363, 102);
        }
    }
}
