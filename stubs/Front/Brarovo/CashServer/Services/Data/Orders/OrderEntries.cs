// Stand-in for the cash server's order entries, order entities and past orders: plain data holders, not the real
// cash server code.
using System;

namespace Brarovo.CashServer.Services.Data.Orders
{
    public interface IDishOrderEntry
    {
    }

    public sealed class DishOrderEntry : IDishOrderEntry
    {
    }

    public interface IProductOrderItem
    {
    }

    public sealed class ProductOrderItem : IProductOrderItem
    {
    }

    public interface ICommonOrderEntity
    {
        Guid Id { get; }
    }

    public sealed class CommonOrderEntity : ICommonOrderEntity
    {
        public Guid Id { get; set; }
    }

    public interface IPastOrder
    {
        Guid Id { get; }
        bool? Storned { get; }
    }

    public sealed class PastOrder : IPastOrder
    {
        public Guid Id { get; set; }
        public bool? Storned { get; set; }
    }
}
