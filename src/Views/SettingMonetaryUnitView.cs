/*
 * Shows the base currency and five more as six rows of fields, and moves them between the
 * controller's MonetaryUnitParams and the form. Initialize fills each row through SetRow, and
 * returns early when the controller's params are null. The MonetaryUnitParams property builds a
 * new object from all six rows on each read. Saving and closing are left to the controller through
 * the button events.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Raso01SknoService.Auxiliary.Params;
using Raso01SknoService.Controllers.Interfaces;
using Raso01SknoService.Views.Interfaces;

namespace Raso01SknoService.Views
{
    /// <summary>
    /// The base currency and currencies 1-5, a row each: name, code, decimal places, minimum
    /// banknote and rate.
    /// </summary>
    public class SettingMonetaryUnitView : BaseForm, ISettingMonetaryUnitView
    {
        /// <summary>
        /// All five arrays share one row index: row 0 is the base currency and row n is currency n.
        /// </summary>
        private readonly TextBox[] _names = new TextBox[6];
        private readonly TextBox[] _codes = new TextBox[6];
        private readonly NumericUpDown[] _decimalPlaces = new NumericUpDown[6];
        private readonly NumericUpDown[] _minBanknotes = new NumericUpDown[6];
        private readonly NumericUpDown[] _rates = new NumericUpDown[6];
        private ISettingMonetaryUnitController _controller;

        public SettingMonetaryUnitView()
        {
            InitializeComponent();
        }

        public void SetController(IController controller)
        {
            _controller = controller as ISettingMonetaryUnitController;
        }

        public void ShowView()
        {
            ShowDialog();
        }

        public void Initialize()
        {
            var p = _controller.MonetaryUnitParams;
            if (p == null)
                return;
            SetRow(0, p.CurrencyBaseName, p.CurrencyBaseCode, p.CurrencyBaseDecimalPlace, p.CurrencyBaseMinBanknote, p.CurrencyBaseRate);
            SetRow(1, p.Currency1Name, p.Currency1Code, p.Currency1DecimalPlace, p.Currency1MinBanknote, p.Currency1Rate);
            SetRow(2, p.Currency2Name, p.Currency2Code, p.Currency2DecimalPlace, p.Currency2MinBanknote, p.Currency2Rate);
            SetRow(3, p.Currency3Name, p.Currency3Code, p.Currency3DecimalPlace, p.Currency3MinBanknote, p.Currency3Rate);
            SetRow(4, p.Currency4Name, p.Currency4Code, p.Currency4DecimalPlace, p.Currency4MinBanknote, p.Currency4Rate);
            SetRow(5, p.Currency5Name, p.Currency5Code, p.Currency5DecimalPlace, p.Currency5MinBanknote, p.Currency5Rate);
        }

        /// <summary>
        /// Setting a NumericUpDown's Value outside its Minimum and Maximum throws
        /// ArgumentOutOfRangeException. A stored value beyond a field's range therefore stops
        /// Initialize partway, with the earlier rows already filled.
        /// </summary>
        private void SetRow(int row, string name, string code, byte decimalPlace, decimal minBanknote, decimal rate)
        {
            _names[row].Text = name;
            _codes[row].Text = code;
            _decimalPlaces[row].Value = decimalPlace;
            _minBanknotes[row].Value = minBanknote;
            _rates[row].Value = rate;
        }

        /// <summary>
        /// Only the decimal places are cast to byte, which drops fractions and throws
        /// OverflowException above 255. The minimum banknote and rate go out as the fields' decimal
        /// values.
        /// </summary>
        public MonetaryUnitParams MonetaryUnitParams => new MonetaryUnitParams
        {
            CurrencyBaseName = _names[0].Text,
            CurrencyBaseCode = _codes[0].Text,
            CurrencyBaseDecimalPlace = (byte) _decimalPlaces[0].Value,
            CurrencyBaseMinBanknote = _minBanknotes[0].Value,
            CurrencyBaseRate = _rates[0].Value,
            Currency1Name = _names[1].Text,
            Currency1Code = _codes[1].Text,
            Currency1DecimalPlace = (byte) _decimalPlaces[1].Value,
            Currency1MinBanknote = _minBanknotes[1].Value,
            Currency1Rate = _rates[1].Value,
            Currency2Name = _names[2].Text,
            Currency2Code = _codes[2].Text,
            Currency2DecimalPlace = (byte) _decimalPlaces[2].Value,
            Currency2MinBanknote = _minBanknotes[2].Value,
            Currency2Rate = _rates[2].Value,
            Currency3Name = _names[3].Text,
            Currency3Code = _codes[3].Text,
            Currency3DecimalPlace = (byte) _decimalPlaces[3].Value,
            Currency3MinBanknote = _minBanknotes[3].Value,
            Currency3Rate = _rates[3].Value,
            Currency4Name = _names[4].Text,
            Currency4Code = _codes[4].Text,
            Currency4DecimalPlace = (byte) _decimalPlaces[4].Value,
            Currency4MinBanknote = _minBanknotes[4].Value,
            Currency4Rate = _rates[4].Value,
            Currency5Name = _names[5].Text,
            Currency5Code = _codes[5].Text,
            Currency5DecimalPlace = (byte) _decimalPlaces[5].Value,
            Currency5MinBanknote = _minBanknotes[5].Value,
            Currency5Rate = _rates[5].Value
        };

        public event Action<object> SaveButtonClick;
        public event Action<object> CloseButtonClick;

        public void ShowError(string message)
        {
            StatusLabel.Text = message;
        }

        /// <summary>
        /// Each heading's left equals its field's left plus the argument that follows (12+100=112,
        /// 242+10=252, 312+10=322, 382+10=392, 492+10=502), which keeps the headings over their
        /// columns. Row r starts at top 35+27r (currency 5: 170). Row 0 is labelled as the base
        /// currency and row n as currency n, matching SetRow's indexes.
        /// </summary>
        private void InitializeComponent()
        {
            var columns = new[] {"Наименование", "Код", "Знаков", "Мин. купюра", "Курс"};
            var lefts = new[] {112, 252, 322, 392, 502};
            for (var i = 0; i < columns.Length; i++)
                Controls.Add(new Label {Text = columns[i], Location = new Point(lefts[i], 12), AutoSize = true});
            for (var row = 0; row < 6; row++)
            {
                var top = 35 + 27 * row;
                _names[row] = AddField(row == 0 ? "Базовая" : "Валюта " + row, new TextBox(), 12, top, 100, 130);
                _codes[row] = AddField("", new TextBox(), 242, top, 10, 60);
                _decimalPlaces[row] = AddField("", NumberField(255, 0), 312, top, 10, 60);
                _minBanknotes[row] = AddField("", NumberField(999999999, 2), 382, top, 10, 100);
                _rates[row] = AddField("", NumberField(999999999, 4), 492, top, 10, 100);
            }
            AddDialogButtons(612, 35, () => SaveButtonClick?.Invoke(this), () => CloseButtonClick?.Invoke(this));
            Finish("Валюты", 725, 230);
        }

        void IView.Close()
        {
            Close();
        }
    }
}
