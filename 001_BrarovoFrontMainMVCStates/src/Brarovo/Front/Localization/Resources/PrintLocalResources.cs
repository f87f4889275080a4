/*
 * Fixed English strings and format patterns used in printed documents, grouped by the document or
 * screen that uses them. As const fields, their values are copied into the code that reads them
 * when that code is compiled.
 */
namespace Brarovo.Front.Localization.Resources
{
    // The strings of the printed documents, in one language.

    public static class CashPageLocalResources
    {
        public const string ClosedOrders = "Closed orders";
        public const string StopList = "Stop list";
        public const string StopListProductStopped = "stopped";
    }

    public static class ChequeLocalResources
    {
        /// <summary>
        /// The pattern is meant for string.Format, where {0} takes the order number.
        /// </summary>
        public const string BillHeaderOrderNumberPattern = "Order #{0}";
        /// <summary>
        /// The attendance report follows this text with a space and the total time.
        /// </summary>
        public const string ResultSum = "Total:";
        public const string TableNumberFormat = "Table {0}";
        /// <summary>
        /// string.Format fills {0} and {1} in argument order.
        /// </summary>
        public const string TableAndSectionNumberFormat = "Table {0}, {1}";
        public const string EmployeeAttendanceReportTitle = "Employee attendance";
        /// <summary>
        /// EmployeeAttendanceReport fills this with the period's begin and end; HH is 24-hour time,
        /// so 9 pm prints as 21:00.
        /// </summary>
        public const string PeriodPattern = "{0:dd.MM.yyyy HH:mm} - {1:dd.MM.yyyy HH:mm}";
    }

    public static class CommonUILocalResources
    {
        public const string ChequeNotAvailable = "No fiscal cheque";
    }

    public static class BrdLocalResources
    {
        public const string PrintMerchandiseInvoiceTorg12Caption = "Merchandise invoice";
        public const string PrintMerchandiseInvoiceTorg12Question = "Print the Torg-12 merchandise invoice as well?";
    }
}
