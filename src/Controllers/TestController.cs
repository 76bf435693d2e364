/*
 * Controller for the device test screen. A single test or all tests run on a thread-pool thread
 * through Action.BeginInvoke, so the UI thread does not wait. OnTestStarted is raised before the
 * work starts, and OnTestEnd is raised from the completion callback with the test's name.
 */
using System;
using Raso01SknoService.Commands;
using Raso01SknoService.Controllers.Interfaces;
using Raso01Skno;
using Raso01Skno.Enums;
using Raso01SknoService.Views.Interfaces;

namespace Raso01SknoService.Controllers
{
    public class TestController : AbstractController, ITestController
    {
        private readonly Raso01Manager _raso01Manager;

        public TestController(ITestView view, Raso01Manager raso01Manager) : base(view)
        {
            _raso01Manager = raso01Manager;
        }

        private ITestView TestView => View as ITestView;

        /// <summary>
        /// Raised from the BeginInvoke completion callback, not on the thread that started the
        /// test.
        /// </summary>
        public event Action<string> OnTestEnd;
        public event Action<string> OnTestStarted;

        public override void InitControllersEvents()
        {
            base.InitControllersEvents();
            // The view's Test event passes the chosen option, and TestAll ignores its argument.
            TestView.Test += Test;
            TestView.TestAll += (o => TestAll());
        }

        private void TestAll()
        {
            OnTestStarted?.Invoke("Запущены все тесты");
            new Action<object>(o =>
            {
                var command = new TestAllCommand(_raso01Manager);
                try {command.Execute();}
                catch (Exception ex) { ShowError(ex.Message); }
            }).BeginInvoke(null, asyncResult =>
            {
                OnTestEnd.Invoke("Все тесты");
            }, null);
        }

        /// <summary>
        /// op.ToString() names the test in both the started and the ended events.
        /// </summary>
        private void Test(TestFiscalDeviceOptions op)
        {
            OnTestStarted?.Invoke(op.ToString());
            new Action<object>(o =>
                {
                    var command = new TestCommand(_raso01Manager,op);
                    try { command.Execute(); } catch (Exception ex) { ShowError(ex.Message); }
                }
            ).BeginInvoke(null, asyncResult =>
            {
                OnTestEnd.Invoke(op.ToString());
            }, null);
        }

        
    }
}
