/*
 * Edits the periphery flags through one check box per flag in a modal dialog. Initialize keeps the
 * controller's whole PeripheryParameter value and ticks each box whose flag that value contains.
 * Reading the PeripheryParameter property starts from the kept value and sets or clears only the
 * flags that have a box.
 */
using System;
using System.Collections.Generic;
using Raso01Skno.Enums;
using Raso01SknoService.Auxiliary.Helpers;
using Raso01SknoService.Controllers.Interfaces;
using Raso01SknoService.Views.Interfaces;
using System.Windows.Forms;

namespace Raso01SknoService.Views
{
    /// <summary>
    /// Periphery flags, one check box each; bits without a box keep the value read.
    /// </summary>
    public class SettingPeripheryView : BaseForm, ISettingPeripheryView
    {
        /// <summary>
        /// Maps each box to the one flag it edits. Both Initialize and the property walk this map.
        /// </summary>
        private readonly Dictionary<CheckBox, PeripheryParameter> _peripheryParameters = new Dictionary<CheckBox, PeripheryParameter>();
        private PeripheryParameter _peripheryParameter;
        private ISettingPeripheryController _controller;

        public SettingPeripheryView()
        {
            InitializeComponent();
        }

        public void SetController(IController controller)
        {
            _controller = controller as ISettingPeripheryController;
        }

        public void ShowView()
        {
            ShowDialog();
        }

        public void Initialize()
        {
            // There is no null check here. Before Initialize runs, the kept value is 0, so the
            // property then returns only the ticked flags.
            _peripheryParameter = _controller.PeripheryParameter;
            foreach (var pair in _peripheryParameters)
                pair.Key.Checked = _peripheryParameter.ContainsValue(pair.Value);
        }

        public PeripheryParameter PeripheryParameter
        {
            get
            {
                var result = _peripheryParameter;
                foreach (var pair in _peripheryParameters)
                    result = pair.Key.Checked ? result | pair.Value : result & ~pair.Value;
                return result;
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
            _peripheryParameters.Add(AddCheckBox("Дисплей покупателя", 20, 12), PeripheryParameter.CustomerDisplay);
            _peripheryParameters.Add(AddCheckBox("Денежный ящик", 20, 39), PeripheryParameter.CashDrawer);
            _peripheryParameters.Add(AddCheckBox("Сканер штрихкода", 20, 66), PeripheryParameter.BarcodeScanner);
            _peripheryParameters.Add(AddCheckBox("Весы", 20, 93), PeripheryParameter.Scales);
            AddDialogButtons(300, 12, () => SaveButtonClick?.Invoke(this), () => CloseButtonClick?.Invoke(this));
            Finish("Периферийные устройства", 413, 150);
        }

        void IView.Close()
        {
            Close();
        }
    }
}
