// Stand-in for the register's driver library: the enums the program names, with a few flags of its
// own where a screen shows them. Not the maker's code.
using System;

namespace Raso01Skno.Enums
{
    [Flags]
    public enum OperatingParameter
    {
        None = 0,
        AllOff = 0,
        PrintSpaces = 1,
        PrintNameFull = 2,
        PrintTax = 4,
        PrintSubTotal = 8,
        PrintSubTotalNoDiscount = 16,
        PrintBarcode = 32
    }

    [Flags]
    public enum PeripheryParameter
    {
        None = 0,
        NoDevice = 0,
        CustomerDisplay = 1,
        CashDrawer = 2,
        BarcodeScanner = 4,
        Scales = 8
    }

    [Flags]
    public enum OthersParameters
    {
        None = 0,
        OtherParametersNoDevice = 0,
        Journal = 1
    }

    [Flags]
    public enum StatusFiscal
    {
        FiscalStatusNotFiscal = 0,
        Zreport = 1,
        Session24 = 2,
        Journal = 32
    }

    [Flags]
    public enum StatusSkno
    {
        None = 0,
        NotRegistered = 1,
        NoConnection = 2,
        MemoryFull = 4
    }

    [Flags]
    public enum CreditPaymentAdditional
    {
        None = 0,
        Zero = 0,
        Credit1 = 1,
        Credit2 = 2,
        Credit3 = 4,
        Credit4 = 8,
        Credit5 = 16,
        AdditionalCredit1 = Credit1,
        AdditionalCredit2 = Credit2,
        AdditionalCredit3 = Credit3,
        AdditionalCredit4 = Credit4,
        AdditionalCredit5 = Credit5
    }

    [Flags]
    public enum TaxOptions
    {
        None = 0,
        TaxIncluded = 1,
        RoundEachLine = 2
    }

    public enum TestFiscalDeviceOptions
    {
        Printer,
        Display,
        Clock,
        FiscalMemory,
        Skno
    }

    public enum CheckOptions
    {
        TestPrint
    }

    public enum WriteDataOptions
    {
        TaxRate1
    }

    public enum Rs232Speed
    {
        Speed9600,
        Speed19200,
        Speed38400,
        Speed57600,
        Speed115200
    }
}
