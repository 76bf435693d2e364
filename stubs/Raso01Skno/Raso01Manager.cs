// Stand-in for the register and its driver library, which are the maker's and can't be had: not the
// maker's code. It keeps the register's memory in this instance (what is set is read back), checks
// the password, keeps the fiscal status and a clock offset, and writes to standard output what the
// register would print or do.
using System;
using Raso01Skno.Arguments;
using Raso01Skno.Enums;
using Raso01Skno.Helper;
using Raso01Skno.PrinterException;

namespace Raso01Skno
{
    public class Raso01Manager
    {
        /// <summary>
        /// The password a new register has (the README names it).
        /// </summary>
        private string _password = "000000";
        private TimeSpan _clockOffset;
        private StatusFiscal _statusFiscal = StatusFiscal.Journal | StatusFiscal.Zreport;
        private string _registration = "";

#pragma warning disable 67
        // The stand-in has no paper sensor and no busy line, so these are never raised.
        public event EventHandler ShowPaperError;
        public event EventHandler EndShowPaperError;
        public event EventHandler ShowSyn;
        public event EventHandler EndShowSyn;
#pragma warning restore 67

        public bool IsOpen { get; private set; }

        /// <summary>
        /// This stub opens no port and ignores timeout and printerType. It throws only for an empty
        /// port name or a baud rate of zero or less, and otherwise just sets IsOpen, whereas the
        /// register's library connects to the register over the given port.
        /// </summary>
        public void Connect(string portName, int baudRate, int timeout, PrinterType printerType)
        {
            if (string.IsNullOrEmpty(portName) || baudRate <= 0)
                throw new RasoPrinterException("Нет связи с принтером: порт \"" + portName + "\", скорость " + baudRate);
            IsOpen = true;
        }

        public void Disconnect()
        {
            IsOpen = false;
        }

        public VersionDevice CheckSumAndVersion => new VersionDevice();

        /// <summary>
        /// The SKNO status is derived here, not read from a device: it is NotRegistered while the
        /// Journal bit is on (until Fiscalization clears it), otherwise None.
        /// </summary>
        public StatusDevice Status => new StatusDevice
        {
            StatusFiscal = _statusFiscal,
            StatusSkno = (_statusFiscal & StatusFiscal.Journal) != 0 ? StatusSkno.NotRegistered : StatusSkno.None
        };

        /// <summary>
        /// A fixed serial number in this stub, not one read from a register.
        /// </summary>
        public string SerialNumber => "РС-00012345";

        /// <summary>
        /// The register's own clock is not used here: setting stores the difference from the PC
        /// clock. Setting 12:00 at 11:58 stores two minutes, so a read a minute later gives 12:01.
        /// </summary>
        public DateTime DateTime
        {
            get { return DateTime.Now + _clockOffset; }
            set { _clockOffset = value - DateTime.Now; }
        }

        public OthersParameters OthersParameters { get; private set; }

        public bool IsOneStation
        {
            get { return (OthersParameters & OthersParameters.Journal) != 0; }
            set
            {
                OthersParameters = value
                    ? OthersParameters | OthersParameters.Journal
                    : OthersParameters & ~OthersParameters.Journal;
            }
        }

        public OperatingParameter OperatingParameter { get; set; }
        public PeripheryParameter PeripheryParameter { get; set; }
        public PrinterAndDisplaySetting PrinterAndDisplayParameters { get; set; } = new PrinterAndDisplaySetting();

        public byte PrinterTextShift { get; set; }
        public byte EmptyLinesAfterReceipt { get; set; }
        public byte CutingPlace { get; set; }
        public byte CompressionLine { get; set; }
        public byte MaxWidthPrintingLine { get; set; }

        public string HeaderLine1 { get; set; }
        public string HeaderLine2 { get; set; }
        public string HeaderLine3 { get; set; }
        public string HeaderLine4 { get; set; }
        public string HeaderLine5 { get; set; }
        public string HeaderLine6 { get; set; }
        public string FooterLine1 { get; set; }
        public string FooterLine2 { get; set; }
        public string FooterLine3 { get; set; }
        public string FooterLine4 { get; set; }

        public byte TerminalNumber { get; set; }
        public Rs232Speed Rs232DeviceSpeed { get; set; }
        public byte DrawerImpulse { get; set; }
        public byte ControlPaperTimeout { get; set; }
        public int CountLineControlPaper { get; set; }
        public string CashierName { get; set; }
        public byte ReceiptRepeatTimeout { get; set; }

        public string CurrencyBaseName { get; set; }
        public string CurrencyBaseCode { get; set; }
        public byte CurrencyBaseDecimalPlace { get; set; }
        public double CurrencyBaseMinBanknote { get; set; }
        public double CurrencyBaseRate { get; set; }
        public string Currency1Name { get; set; }
        public string Currency1Code { get; set; }
        public byte Currency1DecimalPlace { get; set; }
        public double Currency1MinBanknote { get; set; }
        public double Currency1Rate { get; set; }
        public string Currency2Name { get; set; }
        public string Currency2Code { get; set; }
        public byte Currency2DecimalPlace { get; set; }
        public double Currency2MinBanknote { get; set; }
        public double Currency2Rate { get; set; }
        public string Currency3Name { get; set; }
        public string Currency3Code { get; set; }
        public byte Currency3DecimalPlace { get; set; }
        public double Currency3MinBanknote { get; set; }
        public double Currency3Rate { get; set; }
        public string Currency4Name { get; set; }
        public string Currency4Code { get; set; }
        public byte Currency4DecimalPlace { get; set; }
        public double Currency4MinBanknote { get; set; }
        public double Currency4Rate { get; set; }
        public string Currency5Name { get; set; }
        public string Currency5Code { get; set; }
        public byte Currency5DecimalPlace { get; set; }
        public double Currency5MinBanknote { get; set; }
        public double Currency5Rate { get; set; }

        public string TaraAmountName { get; set; }
        public string TaraQuantityName { get; set; }
        public string PutIn1CounterName { get; set; }
        public string PutOut1CounterName { get; set; }
        public string PutIn2CounterName { get; set; }
        public string PutOut2CounterName { get; set; }
        public string PutIn3CounterName { get; set; }
        public string PutOut3CounterName { get; set; }
        public string PutIn4CounterName { get; set; }
        public string PutOut4CounterName { get; set; }
        public string Credit1Name { get; set; }
        public string Credit2Name { get; set; }
        public string Credit3Name { get; set; }
        public string Credit4Name { get; set; }
        public string Credit5Name { get; set; }
        public CreditPaymentAdditional CreditPaymentAdditional { get; set; }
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

        public double TaxRate1 { get; set; }
        public double TaxRate2 { get; set; }
        public double TaxRate3 { get; set; }
        public double TaxRate4 { get; set; }
        public double TaxRate5 { get; set; }
        public TaxOptions TaxOptions { get; set; }

        public string DisplayPublicityText { get; set; }
        public byte DisplayPublicitySpeed { get; set; }
        public byte DisplayPublicityTimeout { get; set; }

        public void Authorization(string password)
        {
            if (password != _password)
                throw new RasoPrinterException("Неверный пароль");
        }

        public void PasswordForChange(string newPassword, string password)
        {
            Authorization(password);
            _password = newPassword;
            Console.WriteLine("Пароль изменён");
        }

        public void Fiscalization(string unp, string model, string skkoRegNumber, string sknoNumber)
        {
            if ((_statusFiscal & StatusFiscal.Journal) == 0)
                throw new RasoPrinterException("Касса уже фискализирована");
            Register("Фискализация", unp, model, skkoRegNumber, sknoNumber);
            _statusFiscal &= ~StatusFiscal.Journal;
        }

        public void ReFiscalization(string unp, string model, string skkoRegNumber, string sknoNumber)
        {
            if ((_statusFiscal & StatusFiscal.Journal) != 0)
                throw new RasoPrinterException("Касса не фискализирована");
            Register("Перерегистрация", unp, model, skkoRegNumber, sknoNumber);
        }

        private void Register(string title, string unp, string model, string skkoRegNumber, string sknoNumber)
        {
            _registration = string.Format("УНП {0}, модель {1}, СККО {2}, СКНО {3}", unp, model, skkoRegNumber, sknoNumber);
            Console.WriteLine("{0}: {1}", title, _registration);
        }

        public void OpenWorkDayNotControlScno()
        {
            _statusFiscal &= ~StatusFiscal.Zreport;
            Console.WriteLine("Смена открыта");
        }

        public void PrintTestReceipt()
        {
            Console.WriteLine(string.Join(Environment.NewLine, HeaderLine1, HeaderLine2, HeaderLine3, HeaderLine4,
                HeaderLine5, HeaderLine6, "ТЕСТОВЫЙ ЧЕК", FooterLine1, FooterLine2, FooterLine3, FooterLine4));
        }

        public void XReportPrint(CheckOptions options)
        {
            Console.WriteLine("X-отчёт ({0}) {1}", options, _registration);
        }

        public void ZReportPrint(CheckOptions options)
        {
            Console.WriteLine("Z-отчёт ({0}) {1}", options, _registration);
            _statusFiscal |= StatusFiscal.Zreport;
        }

        public void DetailFiscalZReport(int from, int to)
        {
            Console.WriteLine("Детальный фискальный отчёт: смены {0}-{1}", from, to);
        }

        public void DetailFiscalZReport(DateTime from, DateTime to)
        {
            Console.WriteLine("Детальный фискальный отчёт: {0:d}-{1:d}", from, to);
        }

        public void TotalFiscalZReport(int from, int to)
        {
            Console.WriteLine("Итоговый фискальный отчёт: смены {0}-{1}", from, to);
        }

        public void TotalFiscalZReport(DateTime from, DateTime to)
        {
            Console.WriteLine("Итоговый фискальный отчёт: {0:d}-{1:d}", from, to);
        }

        public void StateReset()
        {
            Console.WriteLine("Чек аннулирован");
        }

        public void OperationReset()
        {
            Console.WriteLine("Последняя операция отменена");
        }

        public void RamReset()
        {
            Console.WriteLine("Сброс ОЗУ");
        }

        /// <summary>
        /// Every test passes in this stub: nothing is tested, and the option is only written out.
        /// </summary>
        public void TestFiscalDevice(TestFiscalDeviceOptions option)
        {
            Console.WriteLine("Тест {0}: пройден", option);
        }

        public void WriteData(WriteDataOptions options)
        {
            Console.WriteLine("Записаны данные: {0}", options);
        }
    }
}
