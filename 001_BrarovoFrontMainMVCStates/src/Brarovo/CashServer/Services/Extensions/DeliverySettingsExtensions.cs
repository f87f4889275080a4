/*
 * Tells whether a delivery invoice format calls for A4 printing; only the A4 value does.
 */
using Brarovo.CashServer.Services.Data.Deliveries;

namespace Brarovo.CashServer.Services.Extensions
{
    public static class DeliverySettingsExtensions
    {
        public static bool ShouldPrintA4DeliveryInvoice(this DeliveryInvoiceFormat format)
        {
            return format == DeliveryInvoiceFormat.A4;
        }
    }
}
