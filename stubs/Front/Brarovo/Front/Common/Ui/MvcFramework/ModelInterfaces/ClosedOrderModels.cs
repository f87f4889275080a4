// Stand-in for the front's closed order models (closed orders, past orders and the list of all orders): plain
// data holders, not the real front code.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Brarovo.CashServer.Services.Data.Orders;
using Brarovo.Front.Common.Ui.Core.Collections;

namespace Brarovo.Front.Common.Ui.MvcFramework.ModelInterfaces
{
    public interface IClosedOrderBaseModel
    {
        Guid Id { get; }
    }

    public interface IClosedOrderInfoModel : IClosedOrderBaseModel
    {
        IBaseOrder BaseOrder { get; }
        int Number { get; }
        DateTime CloseTime { get; }
        bool HasFiscalPayments { get; }
        decimal Sum { get; }
        string WaiterName { get; }
        bool IsFastFoodOrder { get; }
        int TableNumber { get; }
        string SectionName { get; }
    }

    public class ClosedOrderInfoModel : IClosedOrderInfoModel
    {
        public Guid Id { get; set; }
        public IBaseOrder BaseOrder { get; set; }
        public int Number { get; set; }
        public DateTime CloseTime { get; set; }
        public bool HasFiscalPayments { get; set; }
        public decimal Sum { get; set; }
        public string WaiterName { get; set; }
        public bool IsFastFoodOrder { get; set; }
        public int TableNumber { get; set; }
        public string SectionName { get; set; }
    }

    public interface IPastOrderModel : IClosedOrderBaseModel
    {
        IPastOrder PastOrder { get; }
        IEnumerable<IPastOrderItem> Items { get; }
    }

    public sealed class PastOrderModel : IPastOrderModel
    {
        public PastOrderModel(IPastOrder pastOrder, params IPastOrderItem[] items)
        {
            PastOrder = pastOrder;
            Items = items;
        }

        public Guid Id => PastOrder.Id;
        public IPastOrder PastOrder { get; }
        public IEnumerable<IPastOrderItem> Items { get; }
    }

    public interface IPastOrderItem
    {
        decimal AmountReturned { get; }
    }

    /// <summary>The returned amount is loaded (from the server) on first reading, through the given loader.</summary>
    public sealed class PastOrderItem : IPastOrderItem
    {
        private readonly Lazy<decimal> amountReturned;

        public PastOrderItem(Func<decimal> loadAmountReturned)
        {
            amountReturned = new Lazy<decimal>(loadAmountReturned);
        }

        public decimal AmountReturned => amountReturned.Value;
    }

    public sealed class ObservableList<T> : ObservableCollection<T>, IReadOnlyObservableCollection<T>
    {
    }

    public sealed class AllOrdersModel
    {
        /// <summary>Every closed order the server knows.</summary>
        public List<IClosedOrderBaseModel> ClosedOrders { get; } = new List<IClosedOrderBaseModel>();

        /// <summary>The closed orders of the current group.</summary>
        public ObservableList<IClosedOrderBaseModel> CurrentClosedOrders { get; } = new ObservableList<IClosedOrderBaseModel>();

        public bool ClosedOrdersContainsId(Guid id)
        {
            return ClosedOrders.Any(order => order.Id == id);
        }

        public IClosedOrderBaseModel GetClosedOrderById(Guid id)
        {
            return ClosedOrders.FirstOrDefault(order => order.Id == id);
        }
    }
}
