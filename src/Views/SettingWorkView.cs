/*
 * A modal settings dialog that edits a flag-combined OperatingParameter value and a journal on/off
 * switch for a controller. Initialize copies the controller's values into a private field and the
 * check boxes. Each mapped box then sets or clears one flag bit in that field, and the controller
 * reads the results back through OperatingParameter and JournalStateIsOn. SetController must run
 * before Initialize, because Initialize reads from the controller.
 */
#region

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Raso01Skno.Enums;
using Raso01SknoService.Auxiliary.Helpers;
using Raso01SknoService.Controllers.Interfaces;
using Raso01SknoService.Views.Interfaces;

#endregion

namespace Raso01SknoService.Views
{
    public class SettingWorkView : BaseForm, ISettingWorkView
    {
        private IContainer components;
        private Button saveButton;
        private Button cancelButton;
        private CheckBox checkBox1;
        private CheckBox checkBox2;
        private CheckBox checkBox3;
        private CheckBox checkBox4;
        private CheckBox checkBox5;
        private StatusStrip statusStrip1;
        private ToolStripStatusLabel toolStripStatusLabel1;
        private CheckBox checkBox6;
        private CheckBox checkBox7;
        /// <summary>
        /// Maps each flag check box to its bit. checkBox6 is left out because it holds the journal
        /// switch, which is not a flag.
        /// </summary>
        private readonly Dictionary<CheckBox, OperatingParameter> _operatingParameters;
        private ISettingWorkController _controller;
        private OperatingParameter _operatingParameter;

        public SettingWorkView()
        {
            InitializeComponent();
            // Escape clicks cancelButton and Enter clicks saveButton.
            CancelButton = cancelButton;
            AcceptButton = saveButton;
            _operatingParameters = new Dictionary<CheckBox, OperatingParameter>
                {
                    {checkBox1, OperatingParameter.PrintSpaces},
                    {checkBox2, OperatingParameter.PrintNameFull},
                    {checkBox3, OperatingParameter.PrintTax},
                    {checkBox4, OperatingParameter.PrintSubTotal},
                    {checkBox5, OperatingParameter.PrintSubTotalNoDiscount},
                    {checkBox7, OperatingParameter.PrintBarcode}
                };
            saveButton.Click += (sender, args) =>
                {
                    toolStripStatusLabel1.Text = "";
                    if (SaveButtonClick != null)
                        SaveButtonClick(sender);
                };
            cancelButton.Click += (sender, args) =>
                {
                    toolStripStatusLabel1.Text = "";
                    if (CloseButtonClick != null)
                        CloseButtonClick(sender);
                };
            // TryGetValue always succeeds because the key comes from the dictionary itself. op is
            // declared inside the loop body, so each handler captures its own bit.
            foreach (var checkBox in _operatingParameters.Keys)
            {
                OperatingParameter op;
                _operatingParameters.TryGetValue(checkBox, out op);
                // This also fires when Initialize sets Checked. It then only re-sets or re-clears
                // a bit that already matches.
                checkBox.CheckedChanged += (sender, args) =>
                    {
                        var cb = sender as CheckBox;
                        if (cb != null)
                            SetValue(cb.Checked, op);
                    };
            }
        }

        public void SetController(IController controller)
        {
            // Any controller that is not an ISettingWorkController leaves _controller null.
            _controller = controller as ISettingWorkController;
        }

        public void ShowView()
        {
            ShowDialog();
        }

        public void Initialize()
        {
            // The field is loaded before the boxes are set, so the CheckedChanged handlers act on
            // the new value.
            _operatingParameter = _controller.OperatingParameter;
            checkBox6.Checked = _controller.JournalStateIsOn;
            foreach (var checkBox in _operatingParameters.Keys)
            {
                OperatingParameter op;
                _operatingParameters.TryGetValue(checkBox, out op);
                checkBox.Checked = EnumHelper.ContainsValue(_operatingParameter, op);
            }
        }

        public OperatingParameter OperatingParameter { get { return _operatingParameter; } }

        /// <summary>
        /// Read live from the check box, not from a stored copy.
        /// </summary>
        public bool JournalStateIsOn { get { return checkBox6.Checked; } }

        public event Action<object> SaveButtonClick;
        public event Action<object> CloseButtonClick;

        public void ShowError(string message)
        {
            toolStripStatusLabel1.Text = message;
        }

        /// <summary>
        /// Example: with 0b0011, setting op 0b0100 gives 0b0111, and clearing op 0b0010 gives
        /// 0b0001. Other bits are untouched.
        /// </summary>
        private void SetValue(bool isSet, OperatingParameter op)
        {
            if (isSet) _operatingParameter = _operatingParameter | op;
            else _operatingParameter = _operatingParameter & ~op;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            saveButton = new Button();
            cancelButton = new Button();
            checkBox1 = new CheckBox();
            checkBox2 = new CheckBox();
            checkBox3 = new CheckBox();
            checkBox4 = new CheckBox();
            checkBox5 = new CheckBox();
            statusStrip1 = new StatusStrip();
            toolStripStatusLabel1 = new ToolStripStatusLabel();
            checkBox6 = new CheckBox();
            checkBox7 = new CheckBox();
            statusStrip1.SuspendLayout();
            SuspendLayout();
            // 
            // saveButton
            // 
            saveButton.FlatStyle = FlatStyle.Flat;
            saveButton.Location = new Point(300, 92);
            saveButton.Name = "saveButton";
            saveButton.Size = new Size(101, 46);
            saveButton.TabIndex = 6;
            saveButton.Text = "ОК";
            saveButton.UseVisualStyleBackColor = true;
            // 
            // cancelButton
            // 
            cancelButton.FlatStyle = FlatStyle.Flat;
            cancelButton.Location = new Point(300, 144);
            cancelButton.Name = "cancelButton";
            cancelButton.Size = new Size(101, 44);
            cancelButton.TabIndex = 7;
            cancelButton.Text = "Закрыть";
            cancelButton.UseVisualStyleBackColor = true;
            // 
            // checkBox1
            // 
            checkBox1.AutoSize = true;
            checkBox1.FlatStyle = FlatStyle.Flat;
            checkBox1.Location = new Point(20, 12);
            checkBox1.Name = "checkBox1";
            checkBox1.Size = new Size(227, 17);
            checkBox1.TabIndex = 0;
            checkBox1.Text = "Не печатать пустые строки в заголовке";
            checkBox1.UseVisualStyleBackColor = true;
            // 
            // checkBox2
            // 
            checkBox2.AutoSize = true;
            checkBox2.FlatStyle = FlatStyle.Flat;
            checkBox2.Location = new Point(20, 39);
            checkBox2.Name = "checkBox2";
            checkBox2.Size = new Size(226, 17);
            checkBox2.TabIndex = 1;
            checkBox2.Text = "Не сокращать названия товаров в чеке";
            checkBox2.UseVisualStyleBackColor = true;
            // 
            // checkBox3
            // 
            checkBox3.AutoSize = true;
            checkBox3.FlatStyle = FlatStyle.Flat;
            checkBox3.Location = new Point(20, 64);
            checkBox3.Name = "checkBox3";
            checkBox3.Size = new Size(158, 17);
            checkBox3.TabIndex = 2;
            checkBox3.Text = "Не печатать сумму налога";
            checkBox3.UseVisualStyleBackColor = true;
            // 
            // checkBox4
            // 
            checkBox4.AutoSize = true;
            checkBox4.FlatStyle = FlatStyle.Flat;
            checkBox4.Location = new Point(20, 89);
            checkBox4.Name = "checkBox4";
            checkBox4.Size = new Size(113, 17);
            checkBox4.TabIndex = 3;
            checkBox4.Text = "Печатать подитог";
            checkBox4.UseVisualStyleBackColor = true;
            // 
            // checkBox5
            // 
            checkBox5.AutoSize = true;
            checkBox5.FlatStyle = FlatStyle.Flat;
            checkBox5.Location = new Point(20, 114);
            checkBox5.Name = "checkBox5";
            checkBox5.Size = new Size(182, 17);
            checkBox5.TabIndex = 4;
            checkBox5.Text = "Не печатать подитог до скидки";
            checkBox5.UseVisualStyleBackColor = true;
            // 
            // statusStrip1
            // 
            statusStrip1.Items.AddRange(new ToolStripItem[] {toolStripStatusLabel1});
            statusStrip1.Location = new Point(0, 191);
            statusStrip1.Name = "statusStrip1";
            statusStrip1.Size = new Size(413, 22);
            statusStrip1.TabIndex = 9;
            statusStrip1.Text = "statusStrip1";
            // 
            // toolStripStatusLabel1
            // 
            toolStripStatusLabel1.Name = "toolStripStatusLabel1";
            toolStripStatusLabel1.Size = new Size(398, 17);
            toolStripStatusLabel1.Spring = true;
            toolStripStatusLabel1.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // checkBox6
            // 
            checkBox6.AutoSize = true;
            checkBox6.FlatStyle = FlatStyle.Flat;
            checkBox6.Location = new Point(20, 139);
            checkBox6.Name = "checkBox6";
            checkBox6.Size = new Size(170, 17);
            checkBox6.TabIndex = 5;
            checkBox6.Text = "Печатать контрольную ленту";
            checkBox6.UseVisualStyleBackColor = true;
            // 
            // checkBox7
            // 
            checkBox7.AutoSize = true;
            checkBox7.FlatStyle = FlatStyle.Flat;
            checkBox7.Location = new Point(20, 162);
            checkBox7.Name = "checkBox7";
            checkBox7.Size = new Size(174, 17);
            checkBox7.TabIndex = 10;
            checkBox7.Text = "Не печатать штрихкод товара";
            checkBox7.UseVisualStyleBackColor = true;
            // 
            // SettingWorkView
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(413, 213);
            ControlBox = false;
            Controls.Add(checkBox7);
            Controls.Add(checkBox6);
            Controls.Add(statusStrip1);
            Controls.Add(checkBox5);
            Controls.Add(checkBox4);
            Controls.Add(checkBox3);
            Controls.Add(checkBox2);
            Controls.Add(checkBox1);
            Controls.Add(cancelButton);
            Controls.Add(saveButton);
            FormBorderStyle = FormBorderStyle.FixedSingle;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "SettingWorkView";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Настройка параметров работы";
            statusStrip1.ResumeLayout(false);
            statusStrip1.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }

        /// <summary>
        /// Routes the interface's Close to the form's Close.
        /// </summary>
        void IView.Close()
        {
            Close();
        }
    }
}
