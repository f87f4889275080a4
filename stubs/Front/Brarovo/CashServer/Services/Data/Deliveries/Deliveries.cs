// Stand-in for the cash server's delivery data (delivery orders, customers, courier route lists, delivery settings):
// plain data holders, not the real cash server code.
using System.Collections.Generic;
using Brarovo.CashServer.Services.Data.Orders;

namespace Brarovo.CashServer.Services.Data.Deliveries
{
    public interface IDeliveryOrder : IBaseOrder
    {
        DeliveryInfo Delivery { get; }
        ICustomer Customer { get; }
    }

    public sealed class DeliveryOrder : Order, IDeliveryOrder
    {
        public DeliveryInfo Delivery { get; set; } = new DeliveryInfo();
        public ICustomer Customer { get; set; }
    }

    public sealed class DeliveryInfo
    {
        public string Address { get; set; }
        /// <summary>How many times the delivery bill was printed before.</summary>
        public int RepeatDeliveryBillNumber { get; set; }
    }

    public interface ICustomer
    {
        string Name { get; }
        string Phone { get; }
    }

    public sealed class Customer : ICustomer
    {
        public string Name { get; set; }
        public string Phone { get; set; }
    }

    public sealed class CourierRouteList
    {
        public IUser Courier { get; set; }
        public IReadOnlyList<IDeliveryOrder> Orders { get; set; } = new List<IDeliveryOrder>();
    }

    public sealed class DeliverySettings
    {
        public DeliveryInvoiceFormat DeliveryInvoiceFormat { get; set; }
    }
}
