/*
 * Runs a device test for every TestFiscalDeviceOptions value, in ascending value order, each
 * through its own TestCommand.
 */
using System;
using Raso01Skno;
using Raso01Skno.Enums;

namespace Raso01SknoService.Commands {
    public class TestAllCommand : Raso01ManagerCommand {
        public TestAllCommand(Raso01Skno.Raso01Manager manager) : base(manager) {}

        protected override void Work() {
            foreach (TestFiscalDeviceOptions o in Enum.GetValues(typeof(TestFiscalDeviceOptions))) {
                TestCommand testOp = new TestCommand(Manager, o);
                // An exception from one test stops the loop, so the later options are not tested.
                testOp.Execute();
            }
        }
    }
}
