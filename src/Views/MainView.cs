using System;
using System.Drawing;
using System.Windows.Forms;
using Raso01SknoService.Controllers.Interfaces;
using Raso01SknoService.Views.Interfaces;

namespace Raso01SknoService.Views
{
    /// <summary>
    /// The keyboard menu: every key pressed in the window goes to the controller, which opens the
    /// screen. Closing this window ends the program.
    /// </summary>
    public class MainView : BaseForm, IMainView
    {
        private Label menuLabel;

        public MainView()
        {
            InitializeComponent();
            // The form sees keys before the focused button does, so the menu keys work wherever
            // the focus is.
            KeyPreview = true;
            // Only the key code is passed on, so Shift, Ctrl and Alt are not told apart.
            KeyDown += (sender, args) => KeyPresses?.Invoke(args.KeyCode);
        }

        public void SetController(IController controller)
        {
        }

        public void ShowView()
        {
            // Runs the message loop with this as the main form. Closing it ends the loop and the
            // program.
            Application.Run(this);
        }

        public void Initialize()
        {
        }

        public event Action<Keys> KeyPresses;
        public event Action<object> SaveButtonClick;
        public event Action<object> CloseButtonClick;

        /// <summary>
        /// Closes the main form, which returns from Application.Run.
        /// </summary>
        public void Exit()
        {
            Close();
        }

        public void ShowError(string message)
        {
            StatusLabel.Text = message;
        }

        private void InitializeComponent()
        {
            menuLabel = new Label
            {
                Location = new Point(20, 12),
                Size = new Size(330, 370),
                Font = new Font(FontFamily.GenericMonospace, 10F),
                Text = string.Join(Environment.NewLine,
                    "1  Дата и время",
                    "2  Параметры работы",
                    "3  Периферия",
                    "4  Принтер и дисплей",
                    "5  Параметры печати",
                    "6  Заголовок и окончание чека",
                    "7  Прочие параметры",
                    "8  Валюты",
                    "9  Названия счётчиков",
                    "Q  Налоги",
                    "W  Отчёты",
                    "E  Отмена последней операции",
                    "A  Сброс ОЗУ",
                    "S  Рекламный текст",
                    "D  Тесты",
                    "Z  Фискализация",
                    "X  О программе",
                    "C  Выход")
            };
            Controls.Add(menuLabel);
            AddButton("Выход", 360, 340, 101, () => CloseButtonClick?.Invoke(this));
            Finish("Сервисная программа ККМ", 473, 402);
        }
    }
}
