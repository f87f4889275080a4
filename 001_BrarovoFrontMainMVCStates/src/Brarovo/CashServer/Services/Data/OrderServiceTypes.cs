/*
 * A flags enum whose values combine: Common with DeliveryByCourier is 3.
 */
using System;

namespace Brarovo.CashServer.Services.Data
{
    [Flags]
    public enum OrderServiceTypes
    {
        None = 0,
        Common = 1,
        DeliveryByCourier = 2
    }
}
