// Stand-in for the front's models that the states create or are given: plain holders of what they were created
// from, counting their disposals; not the real front code.
using System;
using System.Collections.Generic;
using Brarovo.CashServer.Services.Data;
using Brarovo.CashServer.Services.Data.Orders;
using Brarovo.Front.Api.Data.Kv;
using Brarovo.Front.Common.Ui.MvcFramework.ModelInterfaces.Products;

namespace Brarovo.Front.Common.Ui.MvcFramework.ModelInterfaces
{
    public class FrontModel : IDisposable
    {
        public FrontModel(params object[] args)
        {
            Args = args;
        }

        /// <summary>What the model was created from.</summary>
        public IReadOnlyList<object> Args { get; }

        public int DisposeCount { get; private set; }

        public void Dispose()
        {
            DisposeCount++;
        }
    }

    public interface ICancelCauseChooseModel : IDisposable
    {
    }

    public sealed class CancelCauseChooseModel : FrontModel, ICancelCauseChooseModel
    {
    }

    public interface IOrderModel
    {
        /// <summary>The order the model edits.</summary>
        IBaseOrder Builder { get; }
    }

    public class OrderModel : IOrderModel
    {
        public IBaseOrder Builder { get; set; }
    }

    public interface IClosedOrdersFilterModel
    {
        bool IsCurrentGroup { get; }
        OrderServiceTypes SelectedServiceTypes { get; }
    }

    /// <summary>Starts from the filter it was given; the user's choices change it.</summary>
    public sealed class ClosedOrdersFilterModel : FrontModel, IClosedOrdersFilterModel
    {
        public ClosedOrdersFilterModel(bool isCurrentGroup, OrderServiceTypes orderType,
            Dictionary<OrderServiceTypes, string> orderTypesFilterOptions)
            : base(isCurrentGroup, orderType, orderTypesFilterOptions)
        {
            IsCurrentGroup = isCurrentGroup;
            SelectedServiceTypes = orderType;
        }

        public bool IsCurrentGroup { get; set; }
        public OrderServiceTypes SelectedServiceTypes { get; set; }
    }

    public interface ICommodityMarkEditModel : IDisposable
    {
        IEnumerable<IProductModel> FilteredProducts { get; }
        ICommodityMarkInfo CommodityMarkInfo { get; }
        List<string> Codes { get; }
    }

    /// <summary>Holds what a scan filled in.</summary>
    public sealed class CommodityMarkEditModel : FrontModel, ICommodityMarkEditModel
    {
        public CommodityMarkEditModel(params object[] args)
            : base(args)
        {
        }

        public IEnumerable<IProductModel> FilteredProducts { get; set; } = new List<IProductModel>();
        public ICommodityMarkInfo CommodityMarkInfo { get; set; }
        public List<string> Codes { get; set; }
    }
}
