/*
 * Gives a dialog for starting the register's tests and logs a line when each test starts and
 * another when it ends. SetController subscribes the log to the controller's start and end
 * notifications, so calling it twice would log every line twice. The Run button raises Test with
 * the chosen option, and the All button raises TestAll.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Raso01Skno.Enums;
using Raso01SknoService.Controllers.Interfaces;
using Raso01SknoService.Views.Interfaces;

namespace Raso01SknoService.Views
{
    /// <summary>
    /// Runs the register's self-tests, one chosen or all, and lists when each starts and ends. The
    /// controller reports from a pool thread, so the list and the status line are changed on the UI
    /// thread.
    /// </summary>
    public class TestView : BaseForm, ITestView
    {
        private ComboBox testField;
        private ListBox logField;

        public TestView()
        {
            InitializeComponent();
        }

        public void SetController(IController controller)
        {
            // A direct cast, so a controller of any other type throws InvalidCastException here
            // rather than leaving a null.
            var testController = (ITestController) controller;
            testController.OnTestStarted += text => OnUiThread(() => logField.Items.Add(text + " ..."));
            testController.OnTestEnd += text => OnUiThread(() => logField.Items.Add(text + ": завершено"));
        }

        public void ShowView()
        {
            ShowDialog();
        }

        public void Initialize()
        {
        }

        public event Action<TestFiscalDeviceOptions> Test;
        public event Action<object> TestAll;
        public event Action<object> SaveButtonClick;
        public event Action<object> CloseButtonClick;

        public void ShowError(string message)
        {
            OnUiThread(() => StatusLabel.Text = message);
        }

        private void OnUiThread(Action action)
        {
            // InvokeRequired is true off the UI thread. BeginInvoke then queues the action and
            // returns without waiting, so a line can appear after the controller's call has
            // returned.
            if (InvokeRequired)
                BeginInvoke(action);
            else
                action();
        }

        private void InitializeComponent()
        {
            testField = AddField("Тест", ChoiceField(Enum.GetValues(typeof(TestFiscalDeviceOptions))), 12, 12, 50, 160);
            AddButton("Выполнить", 232, 8, 101, () => Test?.Invoke((TestFiscalDeviceOptions) testField.SelectedItem));
            AddButton("Все тесты", 232, 44, 101, () => TestAll?.Invoke(this));
            CancelButton = AddButton("Закрыть", 232, 80, 101, () => CloseButtonClick?.Invoke(this));
            logField = new ListBox {Location = new Point(12, 44), Size = new Size(210, 160)};
            Controls.Add(logField);
            Finish("Тесты", 345, 238);
        }

        void IView.Close()
        {
            Close();
        }
    }
}
