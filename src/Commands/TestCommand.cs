/*
 * Runs one fiscal device test, chosen by the TestFiscalDeviceOptions value given at construction.
 * TestAllCommand creates one of these for each option.
 */
using Raso01Skno;
using Raso01Skno.Enums;

namespace Raso01SknoService.Commands {
    public class TestCommand : Raso01ManagerCommand {
        #region Internal Fields

        /// <summary>
        /// This is fixed at construction, so one instance always runs the same test.
        /// </summary>
        private readonly TestFiscalDeviceOptions _op;

        #endregion

        #region Constructors

        public TestCommand(Raso01Skno.Raso01Manager raso01Manager, TestFiscalDeviceOptions op) : base(raso01Manager) {
            _op = op;
        }

        #endregion

        #region Methods

        protected override void Work() {
            Manager.TestFiscalDevice(_op);
        }

        #endregion
    }
}
