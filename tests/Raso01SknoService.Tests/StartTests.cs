/*
 * Tests that start the program and drive it through its windows. Each test hands Ui.Run one step
 * per window, in the order the windows come to the top, and the last step closes the final window
 * so the run can end. The constructor saves a known port and speed, and xUnit builds a new
 * instance for every test, so each test starts from the same saved settings. The reset test checks
 * the register's output through Printed, which comes from the base class.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Raso01Skno;
using Raso01SknoService.Auxiliary;
using Raso01SknoService.Auxiliary.Helpers;
using Raso01SknoService.Auxiliary.Params;
using Raso01SknoService.Controllers;
using Raso01SknoService.Views;
using Xunit;

namespace Raso01SknoService.Tests
{
    /// <summary>
    /// The program from its start: connection settings, then the menu and what its keys do.
    /// </summary>
    public class StartTests : RegisterTest
    {
        public StartTests()
        {
            // These are the values the saved-settings test expects to find already shown in the
            // settings window.
            new SettingManager().SaveSetting(new SettingModel {PortName = "COM1", BaudRate = 9600});
        }

        private static void StartProgram(params Action<Form>[] steps)
        {
            // Ui.Run calls this once, and its steps receive the settings dialog first and then the
            // menu.
            Ui.Run(() => new MainController(new MainView(), new StandardControllerFactory()).ShowView(), steps);
        }

        private static void Connect(Form settings)
        {
            Ui.Click(settings, "Подключить");
        }

        [Fact]
        public void Start_SavesTheSettingsConnectsAndOpensTheMenu()
        {
            File.Delete("Setting.xml");
            StartProgram(
                settings =>
                {
                    Ui.Field<ComboBox>(settings, 0).Text = "COM3";
                    // SelectedItem is set with an int, so the speed list must hold 19200 as an int
                    // for the selection to take.
                    Ui.Field<ComboBox>(settings, 1).SelectedItem = 19200;
                    Connect(settings);
                },
                menu =>
                {
                    Assert.IsType<MainView>(menu);
                    // C closes the menu in every menu test, which lets Ui.Run finish with no step
                    // left over.
                    Ui.Key(menu, Keys.C);
                });
            var saved = new SettingManager().LoadSetting();
            Assert.Equal("COM3", saved.PortName);
            Assert.Equal(19200, saved.BaudRate);
            // The running configuration must carry the new port as well as the saved settings.
            Assert.Equal("COM3", ConfigHelper.PortName);
        }

        [Fact]
        public void Start_ShowsTheSavedSettingsAndCloseEndsWithoutTheMenu()
        {
            StartProgram(settings =>
            {
                Assert.Equal("COM1", Ui.Field<ComboBox>(settings, 0).Text);
                Assert.Equal(9600, Ui.Field<ComboBox>(settings, 1).SelectedItem);
                // Closing is the only step, so the menu must not appear, because Ui.Run fails on
                // any window that has no step left for it.
                Ui.Click(settings, "Закрыть");
            });
        }

        [Fact]
        public void Start_FailedConnectionStaysOnTheSettingsWithTheError()
        {
            StartProgram(settings =>
            {
                // An empty port makes the connection fail, and the error is read from the first
                // item of the status strip while the dialog stays open.
                Ui.Field<ComboBox>(settings, 0).Text = "";
                Connect(settings);
                Assert.Contains("Нет связи", Ui.Status(settings));
                Ui.Click(settings, "Закрыть");
            });
        }

        [Fact]
        public void Start_AlertRaisedTwiceStopsAtItsEnd()
        {
            var controller = new StandardControllerFactory().GetSettingController();
            // Only the settings dialog runs here, and the alerts below are raised on its
            // controller's manager.
            Ui.Run(controller.ShowView, Connect);
            // Reads the manager's private event field by name and invokes it with no sender, in
            // place of the register.
            Action<string> raise = name => ((EventHandler) typeof(Raso01Manager)
                .GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(controller.Raso01Manager))(null, EventArgs.Empty);
            Func<Form[]> alerts = () => Application.OpenForms.Cast<Form>().Where(form => form.Text == "Внимание").ToArray();
            Action<double> wait = seconds =>
            {
                // Pumps messages for the given time so alert windows raised from handlers can open
                // and close.
                var until = DateTime.Now.AddSeconds(seconds);
                while (DateTime.Now < until)
                    Application.DoEvents();
            };
            foreach (var alert in new[] {"ShowPaperError", "ShowSyn"})
            {
                // The register raises the alert twice before its end.
                raise(alert);
                raise(alert);
                wait(1);
                // The end event comes after both alerts have had a second to show.
                raise("End" + alert);
                // The user dismisses what is left: an alert still running would show again.
                var dismissed = alerts();
                // BeginInvoke needs a created handle, and posting Close lets it run on that form's
                // own message loop.
                foreach (var form in dismissed.Where(form => form.IsHandleCreated))
                    form.BeginInvoke((Action) form.Close);
                wait(1);
                // Alerts that were open before dismissal are excluded, so any alert still found is
                // one that appeared again after its end.
                Assert.Empty(alerts().Except(dismissed));
            }
        }

        [Fact]
        public void Menu_KeyOpensItsScreenAndAboutShowsTheVersion()
        {
            StartProgram(Connect,
                menu => Ui.Key(menu, Keys.NumPad3),
                screen =>
                {
                    Assert.IsType<SettingPeripheryView>(screen);
                    Ui.Click(screen, "Закрыть");
                },
                menu => Ui.Key(menu, Keys.X),
                about =>
                {
                    var version = typeof(MainController).Assembly.GetName().Version.ToString();
                    // The about dialog must show this assembly's version in one of its labels.
                    Assert.Contains(about.Controls.OfType<Label>(), label => label.Text.Contains("Версия " + version));
                    Ui.Click(about, "Закрыть");
                },
                menu => Ui.Key(menu, Keys.C));
        }

        [Fact]
        public void Menu_ResetsAskFirstAndOnlyOkSendsThem()
        {
            StartProgram(Connect,
                menu => Ui.Key(menu, Keys.E),
                question => Ui.Click(question, "Cancel"),
                menu => Ui.Key(menu, Keys.A),
                question => Ui.Click(question, "Cancel"),
                menu =>
                {
                    // The two Cancel answers must leave nothing printed.
                    Assert.Equal("", Printed.ToString());
                    Ui.Key(menu, Keys.E);
                },
                question => Ui.Click(question, "OK"),
                menu => Ui.Key(menu, Keys.A),
                question => Ui.Click(question, "OK"),
                menu => Ui.Key(menu, Keys.C));
            // The confirmed E and A resets print exactly these two lines in this order, and empty
            // entries left by line breaks are dropped.
            Assert.Equal(new[] {"Последняя операция отменена", "Сброс ОЗУ"},
                Printed.ToString().Split(new[] {Environment.NewLine}, StringSplitOptions.RemoveEmptyEntries));
        }
    }
}
