/*
 * Drives the header, report, self-test and fiscalization screens through their controllers and
 * checks what reaches the register. Most checks search or count the text the register writes to
 * the captured console. Each test calls Open with steps that run in turn against the dialogs
 * shown. For the report and fiscalization screens, a password dialog comes first and is answered
 * by Password, then the screen itself. Printed text builds up over a whole test, so later
 * assertions see everything that earlier steps sent.
 */
using System;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Raso01Skno.Enums;
using Raso01SknoService.Auxiliary.Params;
using Raso01SknoService.Commands.GetCommands;
using Raso01SknoService.Commands.SaveCommands;
using Xunit;

namespace Raso01SknoService.Tests
{
    /// <summary>
    /// Keys 6, W, D and Z: the receipt header, the reports and the fiscalization behind the password,
    /// and the self-tests.
    /// </summary>
    public class ActionScreensTests : RegisterTest
    {
        /// <summary>
        /// Builds a step that fills the dialog's first text box with the password and presses OK.
        /// Passed before the screen's own step, it answers the password dialog that opens first.
        /// </summary>
        private static Action<Form> Password(string password)
        {
            return dialog =>
            {
                Ui.Field<TextBox>(dialog, 0).Text = password;
                Ui.Click(dialog, "ОК");
            };
        }

        /// <summary>
        /// Counts literal occurrences of text in everything printed so far. Regex.Escape keeps
        /// characters such as '.' or '-' from acting as pattern syntax, and matches never overlap.
        /// </summary>
        private int CountPrinted(string text)
        {
            return Regex.Matches(Printed.ToString(), Regex.Escape(text)).Count;
        }

        [Fact]
        public void Header_OkWritesTheLinesAndTheButtonsReachTheRegister()
        {
            Open(Factory.GetHeaderCheckProgrammingController(), screen =>
            {
                Ui.Field<TextBox>(screen, 0).Text = "ООО Ромашка";
                Ui.Field<TextBox>(screen, 9).Text = "Спасибо за покупку";
                Ui.Click(screen, "ОК");
            });
            // Reopening must show the saved header, which proves OK wrote it. The buttons then
            // send a test receipt, its cancellation and a shift opening.
            Open(Factory.GetHeaderCheckProgrammingController(), screen =>
            {
                Assert.Equal("ООО Ромашка", Ui.Field<TextBox>(screen, 0).Text);
                Ui.Click(screen, "Тестовый чек");
                Ui.Click(screen, "Отменить чек");
                Ui.Click(screen, "Открыть смену");
                Ui.Click(screen, "Закрыть");
            });
            // Each text must appear exactly once: the header and footer in a single printout, and
            // the cancel button must print one cancellation.
            Assert.Equal(1, CountPrinted("ООО Ромашка"));
            Assert.Equal(1, CountPrinted("Спасибо за покупку"));
            Assert.Equal(1, CountPrinted("Чек аннулирован"));
            // After the shift-opening button, the Zreport bit of the fiscal status is expected to
            // be clear.
            Assert.Equal(0, (int) (Manager.Status.StatusFiscal & StatusFiscal.Zreport));
        }

        [Fact]
        public void HeaderFile_IsWrittenAsNumberedLinesAndReadBack()
        {
            // GetTempFileName creates an empty file, which File.Create then truncates and hands to
            // the save command.
            var path = Path.GetTempFileName();
            new SaveHeaderToFileCommand(File.Create(path), new HeaderArgument {HeaderLine1 = "Тел. 222-33-11; 222-33-12", FooterLine4 = "До свидания"})
                .Execute();
            Assert.Equal(new[] {"1;Тел. 222-33-11; 222-33-12", "2;", "3;", "4;", "5;", "6;", "7;", "8;", "9;", "10;До свидания"},
                File.ReadAllLines(path));
            var read = new ReadHeaderFromFileCommand(File.OpenRead(path));
            read.Execute();
            // The file is deleted before the asserts, so a failing assert leaves no temporary file
            // behind.
            File.Delete(path);
            Assert.Equal("Тел. 222-33-11; 222-33-12", read.Result.HeaderLine1);
            // A line saved empty must read back as an empty string, not null.
            Assert.Equal("", read.Result.HeaderLine6);
            Assert.Equal("До свидания", read.Result.FooterLine4);
        }

        [Fact]
        public void Reports_ReachTheRegisterWithTheRangeTyped()
        {
            var from = new DateTime(2026, 1, 1);
            var to = new DateTime(2026, 1, 31);
            Open(Factory.GetReportController(), Password("000000"), screen =>
            {
                // Shift numbers 3 to 7 go into the first two numeric fields, and the two date
                // pickers take the date range.
                Ui.Field<NumericUpDown>(screen, 0).Value = 3;
                Ui.Field<NumericUpDown>(screen, 1).Value = 7;
                Ui.Field<DateTimePicker>(screen, 0).Value = from;
                Ui.Field<DateTimePicker>(screen, 1).Value = to;
                // Each report button is pressed once, in this order.
                foreach (var report in new[] {"Итоговый по номерам", "Детальный по номерам", "Итоговый по датам", "Детальный по датам", "X-отчёт", "Z-отчёт"})
                    Ui.Click(screen, report);
                Ui.Click(screen, "Закрыть");
            });
            var printed = Printed.ToString();
            // The range appears in the printed title as "from-to". Dates use the current culture's
            // short date pattern ({0:d}), the same format the expected strings are built with.
            Assert.Contains("Итоговый фискальный отчёт: смены 3-7", printed);
            Assert.Contains("Детальный фискальный отчёт: смены 3-7", printed);
            Assert.Contains(string.Format("Итоговый фискальный отчёт: {0:d}-{1:d}", from, to), printed);
            Assert.Contains(string.Format("Детальный фискальный отчёт: {0:d}-{1:d}", from, to), printed);
            Assert.Contains("X-отчёт", printed);
            Assert.Contains("Z-отчёт", printed);
        }

        [Fact]
        public void Reports_WrongOrCancelledPasswordSendsNothing()
        {
            // A wrong password leaves the screen open with an error status and the report buttons
            // disabled.
            Open(Factory.GetReportController(), Password("111111"), screen =>
            {
                Assert.Equal("Неверный пароль!", Ui.Status(screen));
                Assert.False(Ui.Find<Button>(screen, "X-отчёт").Enabled);
                Ui.Click(screen, "Закрыть");
            });
            // Closing the password dialog instead of answering it leaves the status empty, but the
            // reports are still disabled.
            Open(Factory.GetReportController(), dialog => Ui.Click(dialog, "Закрыть"), screen =>
            {
                Assert.Equal("", Ui.Status(screen));
                Assert.False(Ui.Find<Button>(screen, "Z-отчёт").Enabled);
                Ui.Click(screen, "Закрыть");
            });
            // Neither path may print anything.
            Assert.Equal("", Printed.ToString());
        }

        [Fact]
        public void Tests_RunTheChosenOneOrAllAndListEachStartAndEnd()
        {
            Open(Factory.GetTestController(), screen =>
            {
                // The clock test runs alone first, then all tests run.
                Ui.Field<ComboBox>(screen, 0).SelectedItem = TestFiscalDeviceOptions.Clock;
                Ui.Click(screen, "Выполнить");
                Ui.Click(screen, "Все тесты");
                // The ends are reported from a pool thread and reach the list through the window.
                var log = Ui.Field<ListBox>(screen, 0);
                // Pumps window messages for up to ten seconds, so the cross-thread list updates
                // are delivered, until four entries are listed. If fewer arrive, the assertion
                // below fails.
                var until = DateTime.Now.AddSeconds(10);
                while (log.Items.Count < 4 && DateTime.Now < until)
                    Application.DoEvents();
                // The two runs may finish in either order, so entries are sorted with the Clock
                // ones first. OrderBy is stable, so each run's start stays before its end.
                Assert.Equal(new[] {"Clock ...", "Clock: завершено", "Запущены все тесты ...", "Все тесты: завершено"},
                    log.Items.Cast<string>().OrderBy(item => item.StartsWith("Clock") ? 0 : 1));
                Ui.Click(screen, "Закрыть");
            });
            // Clock passes twice, once alone and once within all tests. Six passes in total means
            // running all tests is expected to pass five tests, Clock among them.
            Assert.Equal(2, CountPrinted("Тест Clock: пройден"));
            Assert.Equal(6, CountPrinted(": пройден"));
        }

        [Fact]
        public void Fiscalization_ChecksModelAndUnpThenFiscalizesFirstAndRefiscalizesAfter()
        {
            Open(Factory.GetFiscalizationController(), Password("000000"), screen =>
            {
                // The screen shows the register's serial number on a label.
                Assert.Contains(screen.Controls.OfType<Label>(), label => label.Text.StartsWith("Заводской номер: 00012345"));
                Ui.Find<Label>(screen, "Касса не фискализирована");
                // The first attempt uses a nine-digit UNP with a model the screen rejects, and the
                // status names the model as the problem.
                Ui.Field<TextBox>(screen, 0).Text = "123456789";
                Ui.Field<TextBox>(screen, 1).Text = "MODEL 1";
                Ui.Click(screen, "Фискализировать");
                Assert.StartsWith("Неверно введена модель!", Ui.Status(screen));
                // A model of the accepted form with an eight-digit UNP is then rejected for the
                // UNP length.
                Ui.Field<TextBox>(screen, 0).Text = "12345678";
                Ui.Field<TextBox>(screen, 1).Text = "MODEL-12345678901234";
                Ui.Click(screen, "Фискализировать");
                Assert.Equal("Проверьте длинну УНП", Ui.Status(screen));
                // No rejected attempt may reach the register.
                Assert.Equal("", Printed.ToString());

                // With nine digits, the first press fiscalizes and the label changes. The second
                // press, on the now fiscalized register, is expected to re-register and leave the
                // status empty.
                Ui.Field<TextBox>(screen, 0).Text = "123456789";
                Ui.Click(screen, "Фискализировать");
                Ui.Find<Label>(screen, "Касса фискализирована");
                Ui.Click(screen, "Фискализировать");
                Assert.Equal("", Ui.Status(screen));
                Ui.Click(screen, "Закрыть");
            });
            // Exactly one fiscalization and one re-registration must be printed.
            Assert.Equal(1, CountPrinted("Фискализация: УНП 123456789, модель MODEL-12345678901234"));
            Assert.Equal(1, CountPrinted("Перерегистрация: УНП 123456789"));
        }

        [Fact]
        public void Fiscalization_ChangesThePasswordOnlyWhenTypedTwiceWithSixCharacters()
        {
            Open(Factory.GetFiscalizationController(), Password("000000"), screen =>
            {
                // Mismatched entries are caught before the length check. Five matching characters
                // then fail the length check, and six matching ones succeed.
                Ui.Field<TextBox>(screen, 4).Text = "12345";
                Ui.Field<TextBox>(screen, 5).Text = "12346";
                Ui.Click(screen, "Сменить пароль");
                Assert.Equal("Пароли не совпадают!", Ui.Status(screen));
                Ui.Field<TextBox>(screen, 5).Text = "12345";
                Ui.Click(screen, "Сменить пароль");
                Assert.Equal("Проверьте длинну пароля!", Ui.Status(screen));
                Ui.Field<TextBox>(screen, 4).Text = "654321";
                Ui.Field<TextBox>(screen, 5).Text = "654321";
                Ui.Click(screen, "Сменить пароль");
                Assert.Equal("Пароль успешно изменен!", Ui.Status(screen));
                Ui.Click(screen, "Закрыть");
            });
            // The old password no longer opens the screen and the new one enables fiscalization,
            // so the change was kept by the register.
            Open(Factory.GetFiscalizationController(), Password("000000"), screen =>
            {
                Assert.Equal("Неверный пароль!", Ui.Status(screen));
                Assert.False(Ui.Find<Button>(screen, "Фискализировать").Enabled);
                Ui.Click(screen, "Закрыть");
            });
            Open(Factory.GetFiscalizationController(), Password("654321"), screen =>
            {
                Assert.True(Ui.Find<Button>(screen, "Фискализировать").Enabled);
                Ui.Click(screen, "Закрыть");
            });
        }
    }
}
