using System;
using System.Drawing;
using System.Windows.Forms;
using Raso01SknoService.Controllers.Interfaces;
using Raso01SknoService.Views.Interfaces;

namespace Raso01SknoService.Views
{
    /// <summary>
    /// Shows the program's version, which the controller hands in.
    /// </summary>
    public class AboutView : BaseForm, IAboutView
    {
        private Label versionLabel;

        public AboutView()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Write-only. The label gets two lines: the program title, then "Версия" followed by the
        /// value.
        /// </summary>
        public string Version
        {
            set { versionLabel.Text = "Сервисная программа ККМ" + Environment.NewLine + "Версия " + value; }
        }

        public void SetController(IController controller)
        {
        }

        public void ShowView()
        {
            // Modal, so this returns only once the window is closed.
            ShowDialog();
        }

        public void Initialize()
        {
        }

        public event Action<object> SaveButtonClick;
        public event Action<object> CloseButtonClick;

        public void ShowError(string message)
        {
            StatusLabel.Text = message;
        }

        private void InitializeComponent()
        {
            versionLabel = new Label {Location = new Point(20, 20), Size = new Size(220, 40)};
            Controls.Add(versionLabel);
            CancelButton = AddButton("Закрыть", 250, 20, 101, () => CloseButtonClick?.Invoke(this));
            Finish("О программе", 363, 92);
        }

        /// <summary>
        /// Closing ends the modal ShowDialog loop started in ShowView.
        /// </summary>
        void IView.Close()
        {
            Close();
        }
    }
}
