// Stand-in for the front's operational day wizard model (the period and the employees' attendances): plain data
// holder, not the real front code.
using System;
using System.Collections.Generic;
using Brarovo.CashServer.Services.Data;

namespace Brarovo.Front.Common.Ui.MvcFramework.ModelInterfaces.TimeManagement
{
    public interface IOperationalDayWizardModel
    {
        TimeInterval TimeInterval { get; }
        IReadOnlyList<EmployeeAttendance> Attendances { get; }
    }

    public sealed class OperationalDayWizardModel : IOperationalDayWizardModel
    {
        public TimeInterval TimeInterval { get; set; }
        public IReadOnlyList<EmployeeAttendance> Attendances { get; set; } = new List<EmployeeAttendance>();
    }

    public sealed record TimeInterval(DateTime Begin, DateTime End);

    public sealed class EmployeeAttendance
    {
        public IUser Employee { get; set; }
        public DateTime Start { get; set; }
        /// <summary>Null while the attendance is open.</summary>
        public DateTime? End { get; set; }
    }
}
