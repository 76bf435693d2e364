/*
 * Copies counter and payment names from a CountersArgument to the manager. It also folds five
 * boolean credit options into one CreditPaymentAdditional flags value. The names go in groups:
 * tare amount and quantity, four pairs of in and out counters, five credit names, and twenty
 * additional counter names. The flags are built locally and assigned once at the end, so the
 * manager receives the combined value in a single write.
 */
using Raso01Skno;
using Raso01Skno.Enums;
using Raso01SknoService.Auxiliary.Params;

namespace Raso01SknoService.Commands.SaveCommands {
    public class SaveCountersArgumentCommand : Raso01ManagerCommand {

        /// <summary>
        /// The constructor does not check this argument, so a null value only fails at the first
        /// assignment in Work.
        /// </summary>
        private readonly CountersArgument _countersArgument;

        public SaveCountersArgumentCommand(Raso01Skno.Raso01Manager manager, CountersArgument countersArgument) : base(manager) {
            _countersArgument = countersArgument;
        }

        protected override void Work() {
            // Assignments run in order with no rollback. If one throws, the names before it are
            // already set on the manager and the credit flags are never written.
            Manager.TaraAmountName = _countersArgument.TaraAmountName;
            Manager.TaraQuantityName = _countersArgument.TaraQuantityName;

            Manager.PutIn1CounterName = _countersArgument.PutIn1CounterName;
            Manager.PutOut1CounterName = _countersArgument.PutOut1CounterName;
            Manager.PutIn2CounterName = _countersArgument.PutIn2CounterName;
            Manager.PutOut2CounterName = _countersArgument.PutOut2CounterName;
            Manager.PutIn3CounterName = _countersArgument.PutIn3CounterName;
            Manager.PutOut3CounterName = _countersArgument.PutOut3CounterName;
            Manager.PutIn4CounterName = _countersArgument.PutIn4CounterName;
            Manager.PutOut4CounterName = _countersArgument.PutOut4CounterName;

            Manager.Credit1Name = _countersArgument.Credit1Name;
            Manager.Credit2Name = _countersArgument.Credit2Name;
            Manager.Credit3Name = _countersArgument.Credit3Name;
            Manager.Credit4Name = _countersArgument.Credit4Name;
            Manager.Credit5Name = _countersArgument.Credit5Name;

            Manager.AddCounterName1 = _countersArgument.AddCounterName1;
            Manager.AddCounterName2 = _countersArgument.AddCounterName2;
            Manager.AddCounterName3 = _countersArgument.AddCounterName3;
            Manager.AddCounterName4 = _countersArgument.AddCounterName4;
            Manager.AddCounterName5 = _countersArgument.AddCounterName5;
            Manager.AddCounterName6 = _countersArgument.AddCounterName6;
            Manager.AddCounterName7 = _countersArgument.AddCounterName7;
            Manager.AddCounterName8 = _countersArgument.AddCounterName8;
            Manager.AddCounterName9 = _countersArgument.AddCounterName9;
            Manager.AddCounterName10 = _countersArgument.AddCounterName10;
            Manager.AddCounterName11 = _countersArgument.AddCounterName11;
            Manager.AddCounterName12 = _countersArgument.AddCounterName12;
            Manager.AddCounterName13 = _countersArgument.AddCounterName13;
            Manager.AddCounterName14 = _countersArgument.AddCounterName14;
            Manager.AddCounterName15 = _countersArgument.AddCounterName15;
            Manager.AddCounterName16 = _countersArgument.AddCounterName16;
            Manager.AddCounterName17 = _countersArgument.AddCounterName17;
            Manager.AddCounterName18 = _countersArgument.AddCounterName18;
            Manager.AddCounterName19 = _countersArgument.AddCounterName19;
            Manager.AddCounterName20 = _countersArgument.AddCounterName20;

            // The value starts from Zero, so a credit whose flag is false is left out rather than
            // kept from the device's current setting.
            CreditPaymentAdditional creditPaymentAdditional = CreditPaymentAdditional.Zero;
            // For example, IsAdditionalCredit1 and IsAdditionalCredit3 true with the rest false
            // gives Credit1 | Credit3. If all five are false, the value stays Zero.
            if (_countersArgument.IsAdditionalCredit1){
                creditPaymentAdditional |= CreditPaymentAdditional.Credit1;
            }
            if (_countersArgument.IsAdditionalCredit2){
                creditPaymentAdditional |= CreditPaymentAdditional.Credit2;
            }
            if (_countersArgument.IsAdditionalCredit3){
                creditPaymentAdditional |= CreditPaymentAdditional.Credit3;
            }
            if (_countersArgument.IsAdditionalCredit4){
                creditPaymentAdditional |= CreditPaymentAdditional.Credit4;
            }
            if (_countersArgument.IsAdditionalCredit5){
                creditPaymentAdditional |= CreditPaymentAdditional.Credit5;
            }
            // This is assigned once, after all five checks. It replaces the previous flags as a
            // whole, since it was never combined with the manager's current value.
            Manager.CreditPaymentAdditional = creditPaymentAdditional;
        }
    }
}
