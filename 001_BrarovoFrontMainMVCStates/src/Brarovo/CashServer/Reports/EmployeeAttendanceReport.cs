/*
 * Adds up, per employee name, the time of the model's attendances that pass the settings' filter,
 * then lays the totals out as print markup. Settings must be set and Calculate must run before
 * GetMarkup, because GetMarkup reads the rows that Calculate fills. CashRegister is optional and
 * only adds a line with its name. Attendances are grouped by the employee's name, so two employees
 * with the same name share one row, and rows are sorted by that name.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using Brarovo.CashServer.Services.Data;
using Brarovo.CashServer.Services.Data.ReportSettings;
using Brarovo.Framework.Common.Print.Tags.Xml;
using Brarovo.Front.Common.Ui.MvcFramework.ModelInterfaces.TimeManagement;
using Brarovo.Front.Localization.Resources;

namespace Brarovo.CashServer.Reports
{
    /// <summary>The time each employee attended within a period, from the attendances its settings include.</summary>
    public sealed class EmployeeAttendanceReport
    {
        private readonly IOperationalDayWizardModel model;
        /// <summary>
        /// Filled by Calculate with one entry per employee name and that name's summed time.
        /// </summary>
        private List<(string Employee, TimeSpan Time)> rows;

        public EmployeeAttendanceReport(IOperationalDayWizardModel model)
        {
            this.model = model;
        }

        public ICashRegister CashRegister { get; set; }
        public EmployeeAttendanceReportSettings Settings { get; set; }

        public void Calculate()
        {
            // An open attendance counts up to the period end: one started at 10:00 with no end, in
            // a period ending at 18:00, adds 8:00. Time is not clipped to the period, so an
            // included attendance counts from its own start and to its own end.
            rows = model.Attendances
                .Where(IsIncluded)
                .GroupBy(attendance => attendance.Employee.Name)
                .OrderBy(group => group.Key)
                .Select(group => (group.Key, new TimeSpan(group.Sum(attendance => ((attendance.End ?? Settings.DateEnd) - attendance.Start).Ticks))))
                .ToList();
        }

        /// <summary>
        /// An attendance is included when it overlaps the period, and is open, started before the period or ended
        /// after it only when the settings say so.
        /// </summary>
        private bool IsIncluded(EmployeeAttendance attendance)
        {
            // Drops attendances that lie wholly outside the period; for this test an open one is
            // taken to last until DateEnd.
            if (attendance.Start >= Settings.DateEnd || (attendance.End ?? Settings.DateEnd) <= Settings.DateBegin)
                return false;
            if (attendance.End == null && !Settings.IncludeOpenAttendances)
                return false;
            if (attendance.Start < Settings.DateBegin && !Settings.IncludeAttendancesOpenedBeforePeriodBegin)
                return false;
            // Reached only by attendances that overlap the period and pass the first two settings;
            // a closed one that ends after DateEnd also needs
            // IncludeAttendancesClosedAfterPeriodEnd.
            return attendance.End == null || attendance.End <= Settings.DateEnd || Settings.IncludeAttendancesClosedAfterPeriodEnd;
        }

        public XElement GetMarkup()
        {
            // Two columns, name on the left and time on the right, filled by a pair of cells per
            // row; the last line totals the ticks of all rows.
            return new Doc(
                new Left(ChequeLocalResources.EmployeeAttendanceReportTitle),
                new Left(string.Format(ChequeLocalResources.PeriodPattern, Settings.DateBegin, Settings.DateEnd)),
                CashRegister == null ? null : new Left(CashRegister.Name),
                new Np(),
                new Table(new Columns(new Column(AlignAttr.Left), new Column(AlignAttr.Right)),
                    new Cells(rows.SelectMany(row => new[] { new Cell(row.Employee), new Cell(FormatTime(row.Time)) }))),
                new Left($"{ChequeLocalResources.ResultSum} {FormatTime(new TimeSpan(rows.Sum(row => row.Time.Ticks)))}"));
        }

        private static string FormatTime(TimeSpan time)
        {
            // Hours may exceed 24, so 26 hours 5 minutes prints as 26:05; seconds are dropped, not
            // rounded.
            return $"{(int) time.TotalHours}:{time.Minutes:00}";
        }
    }
}
