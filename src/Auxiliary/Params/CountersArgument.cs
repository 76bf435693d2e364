/*
 * Flat transfer object for tara, put-in/put-out, credit and additional counter names, plus five
 * additional-credit switches. GetCountersArgumentCommand fills it from the device manager, and the
 * counters view and controller expose it.
 */
namespace Raso01SknoService.Auxiliary.Params
{
    public class CountersArgument
    {
        /// <summary>
        /// Two tara counter names, one for amount and one for quantity.
        /// </summary>
        public string TaraAmountName { get; set; }
        public string TaraQuantityName { get; set; }

        /// <summary>
        /// Four numbered in/out name pairs, numbered 1 to 4.
        /// </summary>
        public string PutIn1CounterName { get; set; }
        public string PutOut1CounterName { get; set; }
        public string PutIn2CounterName { get; set; }
        public string PutOut2CounterName { get; set; }
        public string PutIn3CounterName { get; set; }
        public string PutOut3CounterName { get; set; }
        public string PutIn4CounterName { get; set; }
        public string PutOut4CounterName { get; set; }

        /// <summary>
        /// Names for five credit payment types, numbered 1 to 5 to match the IsAdditionalCredit
        /// switches below.
        /// </summary>
        public string Credit1Name { get; set; }
        public string Credit2Name { get; set; }
        public string Credit3Name { get; set; }
        public string Credit4Name { get; set; }
        public string Credit5Name { get; set; }
        /// <summary>
        /// Each switch is true when the manager's CreditPaymentAdditional value has all bits of the
        /// matching AdditionalCreditN set, as tested by EnumHelper.ContainsValue.
        /// </summary>
        public bool IsAdditionalCredit1 { get; set; }
        public bool IsAdditionalCredit2 { get; set; }
        public bool IsAdditionalCredit3 { get; set; }
        public bool IsAdditionalCredit4 { get; set; }
        public bool IsAdditionalCredit5 { get; set; }

        /// <summary>
        /// Twenty additional counter names, numbered 1 to 20; no length or content checks are made
        /// here.
        /// </summary>
        public string AddCounterName1 { get; set; }
        public string AddCounterName2 { get; set; }
        public string AddCounterName3 { get; set; }
        public string AddCounterName4 { get; set; }
        public string AddCounterName5 { get; set; }
        public string AddCounterName6 { get; set; }
        public string AddCounterName7 { get; set; }
        public string AddCounterName8 { get; set; }
        public string AddCounterName9 { get; set; }
        public string AddCounterName10 { get; set; }
        public string AddCounterName11 { get; set; }
        public string AddCounterName12 { get; set; }
        public string AddCounterName13 { get; set; }
        public string AddCounterName14 { get; set; }
        public string AddCounterName15 { get; set; }
        public string AddCounterName16 { get; set; }
        public string AddCounterName17 { get; set; }
        public string AddCounterName18 { get; set; }
        public string AddCounterName19 { get; set; }
        public string AddCounterName20 { get; set; }
    }
}
