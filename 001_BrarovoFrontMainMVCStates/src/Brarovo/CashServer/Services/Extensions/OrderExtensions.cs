/*
 * Exposes an order's Storned flag as an extension method call.
 */
using Brarovo.CashServer.Services.Data.Orders;

namespace Brarovo.CashServer.Services.Extensions
{
    public static class OrderExtensions
    {
        public static bool IsStorned(this IBaseOrder order)
        {
            return order.Storned;
        }
    }
}
