// Stand-in for the front's model factory: hands out stand-in models built from what it is given and keeps each
// one it created; not the real front code.
using System;
using System.Collections.Generic;
using Brarovo.CashServer.Services.Data;
using Brarovo.CashServer.Services.Data.Orders;
using Brarovo.Data;
using Brarovo.Front.Common.Ui.Core.Collections;
using Brarovo.Front.Common.Ui.MvcFramework.ModelInterfaces.Hardware.CashRegisters;
using Brarovo.Front.Common.Ui.MvcFramework.ModelInterfaces.LoyaltyActionsMenu;
using Brarovo.Front.Common.Ui.MvcFramework.ViewModels.PastOrders.ClosedOrders;

namespace Brarovo.Front.Common.Ui.MvcFramework.ModelInterfaces
{
    public sealed class ModelFactory
    {
        private readonly List<FrontModel> created = new List<FrontModel>();

        public AllOrdersModel AllOrders { get; } = new AllOrdersModel();

        public FrontModel CookedProducts { get; } = new FrontModel();

        /// <summary>The past order models the server gives, by past order.</summary>
        public Dictionary<IPastOrder, IClosedOrderBaseModel> PastOrders { get; } = new Dictionary<IPastOrder, IClosedOrderBaseModel>();

        /// <summary>While set (the server is failing), loading order details throws it.</summary>
        public Exception ServerFailure { get; set; }

        public IReadOnlyList<FrontModel> Created => created;

        public IClosedOrderBaseModel GetPastOrder(IPastOrder pastOrder)
        {
            return PastOrders[pastOrder];
        }

        public ClosedOrderDetailsModel GetClosedOrderDetailsView(IClosedOrderBaseModel order,
            IReadOnlyObservableCollection<IClosedOrderBaseModel> navigation)
        {
            if (ServerFailure != null)
            {
                throw ServerFailure;
            }

            return Add(new ClosedOrderDetailsModel(order, navigation));
        }

        public IClosedOrdersFilterModel GetClosedOrdersFilterModel(bool isCurrentGroup, OrderServiceTypes orderType,
            Dictionary<OrderServiceTypes, string> orderTypesFilterOptions)
        {
            return Add(new ClosedOrdersFilterModel(isCurrentGroup, orderType, orderTypesFilterOptions));
        }

        public FrontModel GetCouponEditModel(IOrderModel order, ILoyaltyModel loyalty)
        {
            return Add(new FrontModel(order, loyalty));
        }

        public FrontModel GetCorrectionChequeFfd10Model(ICashRegister cashRegister)
        {
            return Add(new FrontModel(cashRegister));
        }

        public CorrectionChequeModel GetCorrectionChequeModel(ICashRegister cashRegister)
        {
            return Add(new CorrectionChequeModel(cashRegister));
        }

        public CommodityMarkEditModel GetCommodityMarkEditModel(IBaseOrder order, IDishOrderEntry dishOrderEntry,
            IProductOrderItem parentOrderItem, bool canBeIgnored, bool isDeleteMark,
            IReadOnlyCollection<string> intermediateMarkBarcodes, bool isSingleScanMode, int minMarksCount, int maxMarksCount)
        {
            return Add(new CommodityMarkEditModel(order, dishOrderEntry, parentOrderItem, canBeIgnored, isDeleteMark,
                intermediateMarkBarcodes, isSingleScanMode, minMarksCount, maxMarksCount));
        }

        public CommodityMarkEditModel GetCommodityMarkEditModel(ICorrectionChequeItemModel correctionChequeItemModel,
            IReadOnlyList<ICorrectionChequeItemModel> correctionChequeItems, bool isDeleteMark, int minMarksCount, int maxMarksCount)
        {
            return Add(new CommodityMarkEditModel(correctionChequeItemModel, correctionChequeItems, isDeleteMark,
                minMarksCount, maxMarksCount));
        }

        public CommodityMarkEditModel GetCommodityMarkEditModel(IClosedOrderBaseModel order, IProduct returnProduct)
        {
            return Add(new CommodityMarkEditModel(order, returnProduct));
        }

        private T Add<T>(T model) where T : FrontModel
        {
            created.Add(model);
            return model;
        }
    }
}
