/*
 * Checks two rules the screens depend on, without opening any window: how ContainsValue treats the
 * all-off flag value, and that a command built without a register refuses to run.
 */
using System;
using Raso01Skno.Enums;
using Raso01SknoService.Auxiliary.Helpers;
using Raso01SknoService.Commands;
using Xunit;

namespace Raso01SknoService.Tests
{
    /// <summary>
    /// Rules the screens rest on: the flag test and a command without a register.
    /// </summary>
    public class RulesTests
    {
        [Fact]
        public void ContainsValue_MatchesTheZeroFlagOnlyExactly()
        {
            // Zero is contained only in zero itself; a set flag does not contain it. A subset of
            // flags is contained, but a superset is not.
            Assert.True(OperatingParameter.AllOff.ContainsValue(OperatingParameter.AllOff));
            Assert.False(OperatingParameter.PrintTax.ContainsValue(OperatingParameter.AllOff));
            Assert.True((OperatingParameter.PrintTax | OperatingParameter.PrintBarcode).ContainsValue(OperatingParameter.PrintTax));
            Assert.False(OperatingParameter.PrintTax.ContainsValue(OperatingParameter.PrintTax | OperatingParameter.PrintBarcode));
        }

        [Fact]
        public void Command_WithoutARegisterFails()
        {
            // With a null manager, CanExecute is false and Execute throws a plain Exception with a
            // fixed message.
            var command = new ResetLastCommand(null);
            Assert.False(command.CanExecute);
            Assert.Equal("Принтиер не доступен", Assert.Throws<Exception>(() => command.Execute()).Message);
        }
    }
}
