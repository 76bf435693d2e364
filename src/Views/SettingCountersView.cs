/*
 * Shows a modal dialog of counter names and moves them between the controller's CountersArgument
 * and the form's fields. SetController must run before Initialize. Initialize copies the
 * controller's argument into the fields, and does nothing when that argument is null. Reading the
 * CountersArgument property goes the other way: each read builds a new argument from what the
 * fields hold at that moment. The buttons only raise SaveButtonClick and CloseButtonClick with the
 * view as sender; the controller does the work and reports failures back through ShowError.
 */
using System;
using System.Windows.Forms;
using Raso01SknoService.Auxiliary.Params;
using Raso01SknoService.Controllers.Interfaces;
using Raso01SknoService.Views.Interfaces;

namespace Raso01SknoService.Views
{
    /// <summary>
    /// Counter names: tare, put-in and put-out 1-4, credits 1-5 with their additional-credit flags,
    /// and additional counters 1-20.
    /// </summary>
    public class SettingCountersView : BaseForm, ISettingCountersView
    {
        private TextBox taraAmountNameField;
        private TextBox taraQuantityNameField;
        /// <summary>
        /// Index i of each array holds counter i+1. The sizes 4, 4, 5, 5 and 20 must match the loop
        /// counts in InitializeComponent and the fixed indexes in the CountersArgument property, or
        /// one of them runs past an array's end.
        /// </summary>
        private readonly TextBox[] _putInNames = new TextBox[4];
        private readonly TextBox[] _putOutNames = new TextBox[4];
        private readonly TextBox[] _creditNames = new TextBox[5];
        /// <summary>
        /// Box i sits beside credit name i and carries the additional-credit flag of credit i+1 in
        /// both directions.
        /// </summary>
        private readonly CheckBox[] _additionalCredits = new CheckBox[5];
        private readonly TextBox[] _addCounterNames = new TextBox[20];
        private ISettingCountersController _controller;

        public SettingCountersView()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The as-cast gives null for a controller of any other type, and Initialize then throws
        /// NullReferenceException on its first line.
        /// </summary>
        public void SetController(IController controller)
        {
            _controller = controller as ISettingCountersController;
        }

        /// <summary>
        /// ShowDialog blocks the caller until the form closes, so ShowView returns only after the
        /// dialog has ended.
        /// </summary>
        public void ShowView()
        {
            ShowDialog();
        }

        public void Initialize()
        {
            var a = _controller.CountersArgument;
            if (a == null)
                return;
            taraAmountNameField.Text = a.TaraAmountName;
            taraQuantityNameField.Text = a.TaraQuantityName;
            // The names are passed in counter order, so the first value lands in index 0.
            SetTexts(_putInNames, a.PutIn1CounterName, a.PutIn2CounterName, a.PutIn3CounterName, a.PutIn4CounterName);
            SetTexts(_putOutNames, a.PutOut1CounterName, a.PutOut2CounterName, a.PutOut3CounterName, a.PutOut4CounterName);
            SetTexts(_creditNames, a.Credit1Name, a.Credit2Name, a.Credit3Name, a.Credit4Name, a.Credit5Name);
            // The flags are gathered into an array so that the loop can set box i from flag i+1.
            // The array must keep exactly five entries, because the loop runs to the box array's
            // length.
            var additionalCredits = new[] {a.IsAdditionalCredit1, a.IsAdditionalCredit2, a.IsAdditionalCredit3, a.IsAdditionalCredit4, a.IsAdditionalCredit5};
            for (var i = 0; i < _additionalCredits.Length; i++)
                _additionalCredits[i].Checked = additionalCredits[i];
            SetTexts(_addCounterNames, a.AddCounterName1, a.AddCounterName2, a.AddCounterName3, a.AddCounterName4,
                a.AddCounterName5, a.AddCounterName6, a.AddCounterName7, a.AddCounterName8, a.AddCounterName9,
                a.AddCounterName10, a.AddCounterName11, a.AddCounterName12, a.AddCounterName13, a.AddCounterName14,
                a.AddCounterName15, a.AddCounterName16, a.AddCounterName17, a.AddCounterName18, a.AddCounterName19,
                a.AddCounterName20);
        }

        /// <summary>
        /// A new argument is built on every read, so later edits are not seen in an earlier result.
        /// Put-in and put-out names alternate per counter number, but each comes from its own array
        /// by index.
        /// </summary>
        public CountersArgument CountersArgument => new CountersArgument
        {
            TaraAmountName = taraAmountNameField.Text,
            TaraQuantityName = taraQuantityNameField.Text,
            PutIn1CounterName = _putInNames[0].Text,
            PutOut1CounterName = _putOutNames[0].Text,
            PutIn2CounterName = _putInNames[1].Text,
            PutOut2CounterName = _putOutNames[1].Text,
            PutIn3CounterName = _putInNames[2].Text,
            PutOut3CounterName = _putOutNames[2].Text,
            PutIn4CounterName = _putInNames[3].Text,
            PutOut4CounterName = _putOutNames[3].Text,
            Credit1Name = _creditNames[0].Text,
            Credit2Name = _creditNames[1].Text,
            Credit3Name = _creditNames[2].Text,
            Credit4Name = _creditNames[3].Text,
            Credit5Name = _creditNames[4].Text,
            IsAdditionalCredit1 = _additionalCredits[0].Checked,
            IsAdditionalCredit2 = _additionalCredits[1].Checked,
            IsAdditionalCredit3 = _additionalCredits[2].Checked,
            IsAdditionalCredit4 = _additionalCredits[3].Checked,
            IsAdditionalCredit5 = _additionalCredits[4].Checked,
            AddCounterName1 = _addCounterNames[0].Text,
            AddCounterName2 = _addCounterNames[1].Text,
            AddCounterName3 = _addCounterNames[2].Text,
            AddCounterName4 = _addCounterNames[3].Text,
            AddCounterName5 = _addCounterNames[4].Text,
            AddCounterName6 = _addCounterNames[5].Text,
            AddCounterName7 = _addCounterNames[6].Text,
            AddCounterName8 = _addCounterNames[7].Text,
            AddCounterName9 = _addCounterNames[8].Text,
            AddCounterName10 = _addCounterNames[9].Text,
            AddCounterName11 = _addCounterNames[10].Text,
            AddCounterName12 = _addCounterNames[11].Text,
            AddCounterName13 = _addCounterNames[12].Text,
            AddCounterName14 = _addCounterNames[13].Text,
            AddCounterName15 = _addCounterNames[14].Text,
            AddCounterName16 = _addCounterNames[15].Text,
            AddCounterName17 = _addCounterNames[16].Text,
            AddCounterName18 = _addCounterNames[17].Text,
            AddCounterName19 = _addCounterNames[18].Text,
            AddCounterName20 = _addCounterNames[19].Text
        };

        /// <summary>
        /// Raised by the dialog buttons with this view as argument. With no subscriber, a click
        /// does nothing.
        /// </summary>
        public event Action<object> SaveButtonClick;
        public event Action<object> CloseButtonClick;

        /// <summary>
        /// Only sets the status line, so the dialog stays open and the user can correct the input.
        /// </summary>
        public void ShowError(string message)
        {
            StatusLabel.Text = message;
        }

        /// <summary>
        /// Tare and put-in/put-out fields sit at left 12. Counter i has its put-in field at top
        /// 66+54i and its put-out field 27 below it (counter 2: 120 and 147). Credits start at left
        /// 272, top 12, in steps of 27, with their boxes at 492. The 20 additional counters run ten
        /// per column from top 162: i/10 picks a column 270 apart and i%10 the row (counter 13,
        /// i=12: left 542, top 216).
        /// </summary>
        private void InitializeComponent()
        {
            taraAmountNameField = AddField("Тара, сумма", new TextBox(), 12, 12, 110, 130);
            taraQuantityNameField = AddField("Тара, количество", new TextBox(), 12, 39, 110, 130);
            for (var i = 0; i < 4; i++)
            {
                _putInNames[i] = AddField("Внесение " + (i + 1), new TextBox(), 12, 66 + 54 * i, 110, 130);
                _putOutNames[i] = AddField("Выплата " + (i + 1), new TextBox(), 12, 93 + 54 * i, 110, 130);
            }
            for (var i = 0; i < 5; i++)
            {
                _creditNames[i] = AddField("Кредит " + (i + 1), new TextBox(), 272, 12 + 27 * i, 80, 130);
                _additionalCredits[i] = AddCheckBox("доп.", 492, 14 + 27 * i);
            }
            for (var i = 0; i < 20; i++)
                _addCounterNames[i] = AddField("Счётчик " + (i + 1), new TextBox(), 272 + 270 * (i / 10), 162 + 27 * (i % 10), 80, 170);
            AddDialogButtons(632, 12, () => SaveButtonClick?.Invoke(this), () => CloseButtonClick?.Invoke(this));
            Finish("Названия счётчиков", 825, 460);
        }

        /// <summary>
        /// Explicit, so IView's Close is reached only through the interface and simply closes the
        /// form.
        /// </summary>
        void IView.Close()
        {
            Close();
        }
    }
}
