/*
 * Reads every counter and credit name from the device manager into a new CountersArgument. It also
 * turns the single CreditPaymentAdditional flag value into five booleans, one per additional
 * credit. Result stays null until Work has run.
 */
using Raso01Skno;
using Raso01Skno.Enums;
using Raso01SknoService.Commands.GetCommands;
using Raso01SknoService.Auxiliary.Params;
using Raso01SknoService.Auxiliary.Helpers;

namespace Raso01SknoService.Commands.GetCommands
{
    public class GetCountersArgumentCommand:Raso01ManagerCommand
    {
        public GetCountersArgumentCommand(Raso01Manager manager) : base(manager)
        {

        }

        /// <summary>
        /// Null before Work runs; each run of Work replaces it with a new object rather than
        /// updating the old one.
        /// </summary>
        public CountersArgument Result { get; private set; }

        /// <summary>
        /// Builds the whole result in one object initializer, so Result is assigned only after
        /// every property read has finished. If a read throws, Result keeps its previous value.
        /// </summary>
        protected override void Work()
        {
            // The flags are read into a local once, so all five IsAdditionalCredit values come
            // from the same value rather than from five separate property reads.
            CreditPaymentAdditional credit = Manager.CreditPaymentAdditional;
                
            // Example: if credit is AdditionalCredit1 | AdditionalCredit3, ContainsValue returns
            // true for those two, because masking credit with either one gives that flag back.
            // Name properties are copied unchanged, including nulls.
            Result = new CountersArgument
            {
                
                TaraAmountName = Manager.TaraAmountName,
                TaraQuantityName = Manager.TaraQuantityName,
                PutIn1CounterName = Manager.PutIn1CounterName,
                PutOut1CounterName = Manager.PutOut1CounterName,
                PutIn2CounterName = Manager.PutIn2CounterName,
                PutOut2CounterName = Manager.PutOut2CounterName,
                PutIn3CounterName = Manager.PutIn3CounterName,
                PutOut3CounterName = Manager.PutOut3CounterName,
                PutIn4CounterName = Manager.PutIn4CounterName,
                PutOut4CounterName = Manager.PutOut4CounterName,


                Credit1Name = Manager.Credit1Name,
                Credit2Name = Manager.Credit2Name,
                Credit3Name = Manager.Credit3Name,
                Credit4Name = Manager.Credit4Name,
                Credit5Name = Manager.Credit5Name,

                IsAdditionalCredit1 = EnumHelper.ContainsValue(credit, CreditPaymentAdditional.AdditionalCredit1),
                IsAdditionalCredit2 = EnumHelper.ContainsValue(credit, CreditPaymentAdditional.AdditionalCredit2),
                IsAdditionalCredit3 = EnumHelper.ContainsValue(credit, CreditPaymentAdditional.AdditionalCredit3),
                IsAdditionalCredit4 = EnumHelper.ContainsValue(credit, CreditPaymentAdditional.AdditionalCredit4),
                IsAdditionalCredit5 = EnumHelper.ContainsValue(credit, CreditPaymentAdditional.AdditionalCredit5),
                AddCounterName1 = Manager.AddCounterName1,
                AddCounterName2 = Manager.AddCounterName2,
                AddCounterName3 = Manager.AddCounterName3,
                AddCounterName4 = Manager.AddCounterName4,
                AddCounterName5 = Manager.AddCounterName5,
                AddCounterName6 = Manager.AddCounterName6,
                AddCounterName7 = Manager.AddCounterName7,
                AddCounterName8 = Manager.AddCounterName8,
                AddCounterName9 = Manager.AddCounterName9,
                AddCounterName10 = Manager.AddCounterName10,
                AddCounterName11 = Manager.AddCounterName11,
                AddCounterName12 = Manager.AddCounterName12,
                AddCounterName13 = Manager.AddCounterName13,
                AddCounterName14 = Manager.AddCounterName14,
                AddCounterName15 = Manager.AddCounterName15,
                AddCounterName16 = Manager.AddCounterName16,
                AddCounterName17 = Manager.AddCounterName17,
                AddCounterName18 = Manager.AddCounterName18,
                AddCounterName19 = Manager.AddCounterName19,
                AddCounterName20 = Manager.AddCounterName20
                
                
            };

        }
    }
}
