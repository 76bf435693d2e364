/*
 * Checks the settings screens by entering values through one opening and reading them back through
 * a second, and by inspecting the manager's properties after OK. SetNumbers and AssertNumbers work
 * on the numeric fields from index 0 upward, so they cover only the leading fields. Close is
 * expected to discard edits, and several tests check both what was written and what the next
 * opening shows. Each test runs on its own register created by RegisterTest.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Raso01Skno.Enums;
using Raso01SknoService.Auxiliary.Helpers;
using Raso01SknoService.Commands;
using Xunit;

namespace Raso01SknoService.Tests
{
    /// <summary>
    /// Keys 1-5, 7-9, Q and S: each screen opens with what the register holds, OK writes the
    /// changes, and the screen opened again shows them.
    /// </summary>
    public class SettingScreensTests : RegisterTest
    {
        /// <summary>
        /// Sets numeric fields 0 to n-1 in order; fields past the given values keep what the screen
        /// loaded.
        /// </summary>
        private static void SetNumbers(Form screen, params decimal[] values)
        {
            for (var i = 0; i < values.Length; i++)
                Ui.Field<NumericUpDown>(screen, i).Value = values[i];
        }

        /// <summary>
        /// Compares only the first values.Length numeric fields.
        /// </summary>
        private static void AssertNumbers(Form screen, params decimal[] values)
        {
            for (var i = 0; i < values.Length; i++)
                Assert.Equal(values[i], Ui.Field<NumericUpDown>(screen, i).Value);
        }

        [Fact]
        public void DateTime_SetsTheClockOnlyWhileTheShiftIsClosed()
        {
            var wanted = new DateTime(2030, 1, 2, 3, 4, 5);
            Open(Factory.GetDateTimeController(), screen =>
            {
                Ui.Field<DateTimePicker>(screen, 0).Value = wanted;
                Ui.Click(screen, "ОК");
            });
            // The register clock keeps running after it is set, so the read-back may be up to ten
            // seconds past the time written, but never before it.
            Assert.InRange(Manager.DateTime - wanted, TimeSpan.Zero, TimeSpan.FromSeconds(10));

            // With a shift open, the OK button is expected to be disabled, so the clock cannot
            // change.
            new OpenSessionCommand(Manager).Execute();
            Open(Factory.GetDateTimeController(), screen =>
            {
                Assert.False(Ui.Find<Button>(screen, "ОК").Enabled);
                Ui.Click(screen, "Закрыть");
            });
        }

        [Fact]
        public void Work_OperatingFlagsAndTheControlTapeRoundTrip()
        {
            Open(Factory.GetSettingWorkController(), screen =>
            {
                Ui.Find<CheckBox>(screen, "Печатать подитог").Checked = true;
                Ui.Find<CheckBox>(screen, "Печатать контрольную ленту").Checked = true;
                Ui.Click(screen, "ОК");
            });
            // Both boxes are ticked, yet the operating flags hold only PrintSubTotal, so the
            // control tape setting is stored outside OperatingParameter.
            Assert.Equal(OperatingParameter.PrintSubTotal, Manager.OperatingParameter);
            Open(Factory.GetSettingWorkController(), screen =>
            {
                Assert.True(Ui.Find<CheckBox>(screen, "Печатать подитог").Checked);
                Assert.True(Ui.Find<CheckBox>(screen, "Печатать контрольную ленту").Checked);
                Ui.Click(screen, "Закрыть");
            });
        }

        [Fact]
        public void Periphery_OkWritesTheFlagsAndCloseLeavesThem()
        {
            Open(Factory.GetSettingPeripheryController(), screen =>
            {
                Ui.Find<CheckBox>(screen, "Денежный ящик").Checked = true;
                Ui.Click(screen, "ОК");
            });
            Open(Factory.GetSettingPeripheryController(), screen =>
            {
                Assert.True(Ui.Find<CheckBox>(screen, "Денежный ящик").Checked);
                // This time Close follows unticking the drawer and ticking the scales, so the
                // register must keep only the drawer flag written by the first OK.
                Ui.Find<CheckBox>(screen, "Денежный ящик").Checked = false;
                Ui.Find<CheckBox>(screen, "Весы").Checked = true;
                Ui.Click(screen, "Закрыть");
            });
            Assert.Equal(PeripheryParameter.CashDrawer, Manager.PeripheryParameter);
        }

        [Fact]
        public void PrinterAndDisplay_RoundTrip()
        {
            Open(Factory.GetSettingPrinterDisplayController(), screen =>
            {
                // Distinct values make a swapped field show up on the second opening.
                SetNumbers(screen, 10, 20, 30);
                Ui.Click(screen, "ОК");
            });
            Open(Factory.GetSettingPrinterDisplayController(), screen =>
            {
                AssertNumbers(screen, 10, 20, 30);
                Ui.Click(screen, "Закрыть");
            });
        }

        [Fact]
        public void PrinterParams_EachByteGoesToItsOwnSetting()
        {
            Open(Factory.GetSettingPrinterParamsController(), screen =>
            {
                SetNumbers(screen, 1, 2, 3, 4, 5);
                Ui.Click(screen, "ОК");
            });
            // Values 1 to 5, all distinct, show that each field lands in its own property, in the
            // order of the fields on screen.
            Assert.Equal(new byte[] {1, 2, 3, 4, 5}, new[]
            {
                Manager.PrinterTextShift, Manager.EmptyLinesAfterReceipt, Manager.CutingPlace, Manager.CompressionLine,
                Manager.MaxWidthPrintingLine
            });
            Open(Factory.GetSettingPrinterParamsController(), screen =>
            {
                AssertNumbers(screen, 1, 2, 3, 4, 5);
                Ui.Click(screen, "Закрыть");
            });
        }

        [Fact]
        public void PrinterParams_KeepASingleDigitTypedWhereTheFieldShowedAValueBefore()
        {
            // Typed through each field's own text box, as a keystroke changes it.
            Action<Form, int, string> type = (screen, index, text) =>
                Ui.Field<NumericUpDown>(screen, index).Controls.OfType<TextBox>().Single().Text = text;
            Open(Factory.GetSettingPrinterParamsController(), screen =>
            {
                // Typing 3 replaces the loaded value in field 0.
                type(screen, 0, "3");
                // Field 1 first accepts 48 as typed, then 7 replaces it. The written value must be
                // 7, not the earlier 48.
                type(screen, 1, "48");
                Assert.Equal(48, Ui.Field<NumericUpDown>(screen, 1).Value);
                type(screen, 1, "7");
                Ui.Click(screen, "ОК");
            });
            Assert.Equal(new byte[] {3, 7}, new[] {Manager.PrinterTextShift, Manager.EmptyLinesAfterReceipt});
        }

        [Fact]
        public void OtherParams_RoundTripAndShowTheSknoStatus()
        {
            Open(Factory.GetOtherParamsController(), screen =>
            {
                // Five numeric fields, then the RS-232 speed and the text box are set.
                SetNumbers(screen, 7, 3, 4, 1000, 5);
                Ui.Field<ComboBox>(screen, 0).SelectedItem = Rs232Speed.Speed57600;
                Ui.Field<TextBox>(screen, 0).Text = "Иванов";
                Ui.Click(screen, "ОК");
            });
            Open(Factory.GetOtherParamsController(), screen =>
            {
                AssertNumbers(screen, 7, 3, 4, 1000, 5);
                Assert.Equal(Rs232Speed.Speed57600, Ui.Field<ComboBox>(screen, 0).SelectedItem);
                Assert.Equal("Иванов", Ui.Field<TextBox>(screen, 0).Text);
                // A fresh register is expected to report the SKNO status as NotRegistered.
                Ui.Find<Label>(screen, "Статус СКНО: " + StatusSkno.NotRegistered);
                Ui.Click(screen, "Закрыть");
            });
        }

        [Fact]
        public void MonetaryUnits_RoundTrip()
        {
            // Per row: name and code, then decimal places, minimum banknote and rate.
            Open(Factory.GetSettingMonetaryUnitController(), screen =>
            {
                // Field 0 takes a name and field 11 a code. The first three numeric fields take
                // one row's decimals, minimum banknote and rate, and field 17 is expected to reach
                // Currency5Rate.
                Ui.Field<TextBox>(screen, 0).Text = "BYN";
                Ui.Field<TextBox>(screen, 11).Text = "840";
                SetNumbers(screen, 2, 0.05m, 1);
                Ui.Field<NumericUpDown>(screen, 17).Value = 3.2512m;
                Ui.Click(screen, "ОК");
            });
            // The rate is compared as a double, and all four decimals must survive the conversion
            // from decimal.
            Assert.Equal(3.2512, Manager.Currency5Rate);
            Open(Factory.GetSettingMonetaryUnitController(), screen =>
            {
                Assert.Equal("BYN", Ui.Field<TextBox>(screen, 0).Text);
                Assert.Equal("840", Ui.Field<TextBox>(screen, 11).Text);
                AssertNumbers(screen, 2, 0.05m, 1);
                Assert.Equal(3.2512m, Ui.Field<NumericUpDown>(screen, 17).Value);
                Ui.Click(screen, "Закрыть");
            });
        }

        [Fact]
        public void Counters_NamesAndAdditionalCreditFlagsRoundTrip()
        {
            Open(Factory.GetSettingCountersController(), screen =>
            {
                Ui.Field<TextBox>(screen, 0).Text = "Тара";
                // Text field 34 is expected to feed AddCounterName20.
                Ui.Field<TextBox>(screen, 34).Text = "Счётчик двадцать";
                // Check boxes 1 and 4 map to Credit2 and Credit5, so box i stands for credit i+1.
                Ui.Field<CheckBox>(screen, 1).Checked = true;
                Ui.Field<CheckBox>(screen, 4).Checked = true;
                Ui.Click(screen, "ОК");
            });
            Assert.Equal(CreditPaymentAdditional.Credit2 | CreditPaymentAdditional.Credit5, Manager.CreditPaymentAdditional);
            Assert.Equal("Счётчик двадцать", Manager.AddCounterName20);
            Open(Factory.GetSettingCountersController(), screen =>
            {
                Assert.Equal("Тара", Ui.Field<TextBox>(screen, 0).Text);
                // Only the two ticked boxes read back as checked.
                Assert.Equal(new[] {false, true, false, false, true},
                    Array.ConvertAll(new[] {0, 1, 2, 3, 4}, i => Ui.Field<CheckBox>(screen, i).Checked));
                Ui.Click(screen, "Закрыть");
            });
        }

        [Fact]
        public void Taxes_RatesAreWrittenOnlyWhenOneChanged()
        {
            Open(Factory.GetTaxController(), screen =>
            {
                // Changing rate 1 to 20 is expected to print a write notice for TaxRate1.
                Ui.Field<NumericUpDown>(screen, 0).Value = 20;
                Ui.Click(screen, "ОК");
            });
            Assert.Contains("Записаны данные: TaxRate1", Printed.ToString());
            // Clearing the capture leaves the second check with only this opening's output.
            Printed.GetStringBuilder().Clear();
            Open(Factory.GetTaxController(), screen =>
            {
                Assert.Equal(20, Ui.Field<NumericUpDown>(screen, 0).Value);
                // Only the tax-included option changes now. No rate write is printed, yet the
                // option itself still reaches the manager.
                Ui.Find<CheckBox>(screen, "Налог включён в цену").Checked = true;
                Ui.Click(screen, "ОК");
            });
            Assert.Equal("", Printed.ToString());
            Assert.Equal(TaxOptions.TaxIncluded, Manager.TaxOptions);
        }

        [Fact]
        public void AdvertisingText_RoundTrip()
        {
            Open(Factory.GetSettingAdvertisingTextController(), screen =>
            {
                Ui.Field<TextBox>(screen, 0).Text = "Добро пожаловать";
                SetNumbers(screen, 8, 9);
                Ui.Click(screen, "ОК");
            });
            Open(Factory.GetSettingAdvertisingTextController(), screen =>
            {
                Assert.Equal("Добро пожаловать", Ui.Field<TextBox>(screen, 0).Text);
                AssertNumbers(screen, 8, 9);
                Ui.Click(screen, "Закрыть");
            });
        }

        [Fact]
        public void RegisterError_ShowsInTheStatusLineAndKeepsTheScreenOpen()
        {
            // An empty port name leaves the register unreachable, so OK reports no connection in
            // the status line and the screen stays open for Close. ConfigHelper is static, so this
            // value outlasts the test; the next test's constructor sets the port again.
            ConfigHelper.PortName = "";
            Open(Factory.GetSettingPeripheryController(), screen =>
            {
                Ui.Click(screen, "ОК");
                Assert.Contains("Нет связи", Ui.Status(screen));
                Ui.Click(screen, "Закрыть");
            });
        }
    }
}
