/*
 * Command that asks the manager for a detailed fiscal Z-report over either a number range or a
 * date range. The constructor that is used decides the range kind, and Work passes the stored pair
 * to the matching DetailFiscalZReport overload.
 */
using System;
using Raso01Skno;

namespace Raso01SknoService.Commands
{
    public class DetailFiscalZReportCommand : Raso01ManagerCommand
    {
        private readonly DateTime _finDateTime;
        private readonly int _finishNumber;
        private readonly bool _isDate;
        private readonly DateTime _startDateTime;
        private readonly int _startNumber;

        /// <summary>
        /// Number-range mode: the DateTime fields stay at DateTime.MinValue and are not read.
        /// </summary>
        public DetailFiscalZReportCommand(int startNumber, int finishNumber, Raso01Manager manager) : base(manager)
        {
            _startNumber = startNumber;
            _finishNumber = finishNumber;
            _isDate = false;
        }

        /// <summary>
        /// Date-range mode: the int fields stay 0 and are not read.
        /// </summary>
        public DetailFiscalZReportCommand(DateTime startDateTime, DateTime finDateTime, Raso01Manager manager) :
            base(manager)
        {
            _startDateTime = startDateTime;
            _finDateTime = finDateTime;
            _isDate = true;
        }

        protected override void Work()
        {
            // _isDate is set by the constructor only, so the overload picked here is fixed when
            // the command is built.
            if (_isDate)
                Manager.DetailFiscalZReport(_startDateTime, _finDateTime);
            else
                Manager.DetailFiscalZReport(_startNumber, _finishNumber);
        }
    }
}
