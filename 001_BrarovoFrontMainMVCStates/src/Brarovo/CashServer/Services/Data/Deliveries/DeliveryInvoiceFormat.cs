/*
 * The paper format a delivery invoice is printed in: cheque or A4.
 */
namespace Brarovo.CashServer.Services.Data.Deliveries
{
    public enum DeliveryInvoiceFormat
    {
        Cheque,
        A4
    }
}
