/*
 * Report view events: total and detail reports each arrive as a number range (IntDelegate) or a
 * date range (DateTimeDelegate), plus X and Z print clicks.
 */
using System;
using Raso01SknoService.Auxiliary;


namespace Raso01SknoService.Views.Interfaces
{
    public interface IReportView:IView
    {
        event IntDelegate TotalFiscalZReportIntClick;

        event DateTimeDelegate TotalFiscalZReportDateTimeClick;

        event IntDelegate DetailFiscalZReportIntClick;

        event DateTimeDelegate DetailFiscalZReportDateTimeClick;

        event Action<object> PrintXReport;
        event Action<object> PrintZReport;
    }
}
