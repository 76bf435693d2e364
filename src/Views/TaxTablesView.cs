/*
 * Edits five tax rates and the tax option flags in a modal dialog. Initialize fills the rate
 * fields from the controller's TaxArgument and returns early when it is null. It also keeps that
 * argument's TaxOptions so the boxes can be ticked from it. The TaxArgument property rebuilds the
 * options from the kept value, setting or clearing only the boxed flags, and takes the rates
 * straight from the fields.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Raso01Skno.Enums;
using Raso01SknoService.Auxiliary.Helpers;
using Raso01SknoService.Auxiliary.Params;
using Raso01SknoService.Controllers.Interfaces;
using Raso01SknoService.Views.Interfaces;

namespace Raso01SknoService.Views
{
    /// <summary>
    /// Tax rates 1-5 in percent and the tax options, one check box each.
    /// </summary>
    public class TaxTablesView : BaseForm, ITaxTablesView
    {
        private readonly NumericUpDown[] _taxFields = new NumericUpDown[5];
        private readonly Dictionary<CheckBox, TaxOptions> _taxOptions = new Dictionary<CheckBox, TaxOptions>();
        private TaxOptions _taxOption;
        private ITaxTablesController _controller;

        public TaxTablesView()
        {
            InitializeComponent();
        }

        public void SetController(IController controller)
        {
            _controller = controller as ITaxTablesController;
        }

        public void ShowView()
        {
            ShowDialog();
        }

        public void Initialize()
        {
            var taxArgument = _controller.TaxArgument;
            if (taxArgument == null)
                return;
            // Field i shows Tax i+1. A rate outside a field's Minimum or Maximum throws
            // ArgumentOutOfRangeException, which leaves the later fields and the options unset.
            var taxes = new[] {taxArgument.Tax1, taxArgument.Tax2, taxArgument.Tax3, taxArgument.Tax4, taxArgument.Tax5};
            for (var i = 0; i < _taxFields.Length; i++)
                _taxFields[i].Value = taxes[i];
            _taxOption = taxArgument.TaxOptions;
            foreach (var pair in _taxOptions)
                pair.Key.Checked = _taxOption.ContainsValue(pair.Value);
        }

        public TaxArgument TaxArgument
        {
            get
            {
                var taxOptions = _taxOption;
                foreach (var pair in _taxOptions)
                    taxOptions = pair.Key.Checked ? taxOptions | pair.Value : taxOptions & ~pair.Value;
                return new TaxArgument
                {
                    Tax1 = _taxFields[0].Value,
                    Tax2 = _taxFields[1].Value,
                    Tax3 = _taxFields[2].Value,
                    Tax4 = _taxFields[3].Value,
                    Tax5 = _taxFields[4].Value,
                    TaxOptions = taxOptions
                };
            }
        }

        public event Action<object> SaveButtonClick;
        public event Action<object> CloseButtonClick;

        public void ShowError(string message)
        {
            StatusLabel.Text = message;
        }

        private void InitializeComponent()
        {
            for (var i = 0; i < _taxFields.Length; i++)
                _taxFields[i] = AddField("Ставка налога " + (i + 1) + ", %", NumberField(100, 2), 12, 12 + 27 * i, 150, 80);
            _taxOptions.Add(AddCheckBox("Налог включён в цену", 20, 152), TaxOptions.TaxIncluded);
            _taxOptions.Add(AddCheckBox("Округлять налог по строкам", 20, 179), TaxOptions.RoundEachLine);
            AddDialogButtons(300, 12, () => SaveButtonClick?.Invoke(this), () => CloseButtonClick?.Invoke(this));
            Finish("Налоги", 413, 232);
        }

        void IView.Close()
        {
            Close();
        }
    }
}
