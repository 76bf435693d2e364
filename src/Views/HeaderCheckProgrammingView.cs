using System;
using System.Windows.Forms;
using Raso01SknoService.Auxiliary.Params;
using Raso01SknoService.Controllers.Interfaces;
using Raso01SknoService.Views.Interfaces;

namespace Raso01SknoService.Views
{
    /// <summary>
    /// Receipt header (6 lines) and footer (4 lines), with buttons for the file, the test receipt,
    /// cancelling a receipt and opening the session.
    /// </summary>
    public class HeaderCheckProgrammingView : BaseForm, IHeaderCheckProgrammingView
    {
        private readonly TextBox[] _lines = new TextBox[10];
        private IHeaderCheckProgrammingController _controller;

        public HeaderCheckProgrammingView()
        {
            InitializeComponent();
        }

        public void SetController(IController controller)
        {
            _controller = controller as IHeaderCheckProgrammingController;
        }

        public void ShowView()
        {
            ShowDialog();
        }

        public void Initialize()
        {
            var h = _controller.HeaderArgument;
            // Without data from the device, all ten fields keep their empty texts.
            if (h == null)
                return;
            // The arguments are in array order: the six header lines, then the four footer lines.
            SetTexts(_lines, h.HeaderLine1, h.HeaderLine2, h.HeaderLine3, h.HeaderLine4, h.HeaderLine5, h.HeaderLine6,
                h.FooterLine1, h.FooterLine2, h.FooterLine3, h.FooterLine4);
        }

        /// <summary>
        /// A new argument is built from the current texts on every read, so edits are always
        /// included.
        /// </summary>
        public HeaderArgument HeaderArgument => new HeaderArgument
        {
            HeaderLine1 = _lines[0].Text,
            HeaderLine2 = _lines[1].Text,
            HeaderLine3 = _lines[2].Text,
            HeaderLine4 = _lines[3].Text,
            HeaderLine5 = _lines[4].Text,
            HeaderLine6 = _lines[5].Text,
            FooterLine1 = _lines[6].Text,
            FooterLine2 = _lines[7].Text,
            FooterLine3 = _lines[8].Text,
            FooterLine4 = _lines[9].Text
        };

        public event Action<object> LoadFromFileButtonClick;
        public event Action<object> SaveToFileButtonClick;
        public event Action<object> TestButtonClick;
        public event Action<object> CancelCheckButtonClick;
        public event Action<object> OpenSessionButtonClick;
        public event Action<object> SaveButtonClick;
        public event Action<object> CloseButtonClick;

        public void ShowError(string message)
        {
            StatusLabel.Text = message;
        }

        /// <summary>
        /// For i of 6 and above the label counts from 1 again: i = 6 gives "Окончание 1". Rows are
        /// 27 pixels apart, so i = 9 sits at y = 255.
        /// </summary>
        private void InitializeComponent()
        {
            for (var i = 0; i < _lines.Length; i++)
                _lines[i] = AddField(i < 6 ? "Заголовок " + (i + 1) : "Окончание " + (i - 5), new TextBox(), 12, 12 + 27 * i, 100, 300);
            AddDialogButtons(430, 12, () => SaveButtonClick?.Invoke(this), () => CloseButtonClick?.Invoke(this));
            AddButton("Загрузить из файла", 12, 290, 130, () => LoadFromFileButtonClick?.Invoke(this));
            AddButton("Сохранить в файл", 148, 290, 130, () => SaveToFileButtonClick?.Invoke(this));
            AddButton("Тестовый чек", 284, 290, 130, () => TestButtonClick?.Invoke(this));
            AddButton("Отменить чек", 148, 326, 130, () => CancelCheckButtonClick?.Invoke(this));
            AddButton("Открыть смену", 284, 326, 130, () => OpenSessionButtonClick?.Invoke(this));
            Finish("Заголовок и окончание чека", 543, 384);
        }

        void IView.Close()
        {
            Close();
        }
    }
}
