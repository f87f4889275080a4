// Stand-in for the front's plugin API notifications: keeps each notice sent; not the real front code.
using System.Collections.Generic;
using Brarovo.CashServer.Services.Data.Orders;

namespace Brarovo.Front.Api.Extensions
{
    public sealed class ApiExtensions
    {
        public Notifications Notifications { get; } = new Notifications();
    }

    public sealed class Notifications
    {
        public List<ICommonOrderEntity> ClosedOrderScreenChanges { get; } = new List<ICommonOrderEntity>();

        public void NotifyOnClosedOrderScreenChanged(ICommonOrderEntity order)
        {
            ClosedOrderScreenChanges.Add(order);
        }
    }
}
