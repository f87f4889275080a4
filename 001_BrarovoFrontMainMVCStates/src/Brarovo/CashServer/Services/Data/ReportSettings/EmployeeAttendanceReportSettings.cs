/*
 * The period and filters EmployeeAttendanceReport uses to choose attendances and measure them.
 */
using System;

namespace Brarovo.CashServer.Services.Data.ReportSettings
{
    public sealed class EmployeeAttendanceReportSettings
    {
        public DateTime DateBegin { get; set; }
        /// <summary>
        /// Also the end assumed for an open attendance when its time is summed.
        /// </summary>
        public DateTime DateEnd { get; set; }
        public bool IncludeOpenAttendances { get; set; }
        public bool IncludeAttendancesOpenedBeforePeriodBegin { get; set; }
        public bool IncludeAttendancesClosedAfterPeriodEnd { get; set; }
    }
}
