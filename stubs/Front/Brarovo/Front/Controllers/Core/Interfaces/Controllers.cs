// Stand-in for the front's controllers and their factory: each controller keeps what it was given (model, popup,
// input, token...) and counts its disposals; the factory keeps each one it created. Not the real front code.
using System;
using System.Collections.Generic;
using System.Linq;
using Brarovo.CashServer.Services.Data.LockInfo;
using Brarovo.CashServer.Services.Data.Orders;
using Brarovo.Framework.Common;
using Brarovo.Front.Common.Barcodes;
using Brarovo.Front.Common.Ui.Core.Collections;
using Brarovo.Front.Common.Ui.MvcFramework.Core;
using Brarovo.Front.Common.Ui.MvcFramework.ModelInterfaces;
using Brarovo.Front.Common.Ui.MvcFramework.ModelInterfaces.CompoundOrderItems;
using Brarovo.Front.Common.Ui.MvcFramework.ModelInterfaces.Hardware.CashRegisters;
using Brarovo.Front.Common.Ui.MvcFramework.ModelInterfaces.Products.Menus;
using Brarovo.Front.Common.Ui.MvcFramework.ViewModels.PastOrders.ClosedOrders;
using Brarovo.Front.Controllers.Core.Input;
using Brarovo.Front.Controllers.Interfaces;

namespace Brarovo.Front.Controllers.Core.Interfaces
{
    /// <summary>
    /// Each controller takes its factory method's name through nameof and keeps all its arguments,
    /// and Popup picks the first IPopup among them. Every factory method passes its controller
    /// through Add, which puts it in the created list before returning it. Get finds a controller
    /// by that name with Single, so it throws if that method was called never or more than once.
    /// CookedProductsController only counts the popup notices it gets.
    /// </summary>
    public class FrontController : IDisposable
    {
        public FrontController(string name, params object[] args)
        {
            Name = name;
            Args = args;
        }

        /// <summary>The factory method that created the controller.</summary>
        public string Name { get; }

        public IReadOnlyList<object> Args { get; }

        /// <summary>The popup the controller closes with the user's result.</summary>
        public IPopup Popup => Args.OfType<IPopup>().FirstOrDefault();

        public int DisposeCount { get; private set; }

        public void Dispose()
        {
            DisposeCount++;
        }
    }

    public sealed class CookedProductsController
    {
        public bool CanShowPopup { get; set; }
        public int OpenedNotices { get; private set; }
        public int ClosedNotices { get; private set; }

        public void NotifyPopupOpened()
        {
            OpenedNotices++;
        }

        public void NotifyPopupClosed()
        {
            ClosedNotices++;
        }
    }

    public sealed class CompoundOrderItemEditController : FrontController
    {
        public CompoundOrderItemEditController(params object[] args)
            : base(nameof(ControllerFactory.GetCompoundOrderItemEdit), args)
        {
            Model = new FrontModel(args);
        }

        public FrontModel Model { get; }
    }

    public sealed class ControllerFactory
    {
        private readonly List<FrontController> created = new List<FrontController>();

        public CookedProductsController CookedProducts { get; } = new CookedProductsController();

        public IReadOnlyList<FrontController> Created => created;

        public FrontController Get(string name)
        {
            return created.Single(controller => controller.Name == name);
        }

        public FrontController GetOrderCancelCauseChoose(ICancelCauseChooseModel model, IPopup popup)
        {
            return Add(new FrontController(nameof(GetOrderCancelCauseChoose), model, popup));
        }

        public FrontController GetCookedProductsPopup(FrontModel model, IPopup popup)
        {
            return Add(new FrontController(nameof(GetCookedProductsPopup), model, popup));
        }

        public FrontController GetCouponEdit(FrontModel model, InputEvents inputEvents, IPopup popup, ILockedObjectsToken token)
        {
            return Add(new FrontController(nameof(GetCouponEdit), model, inputEvents, popup, token));
        }

        public FrontController GetCorrectionChequeFfd10Controller(FrontModel model)
        {
            return Add(new FrontController(nameof(GetCorrectionChequeFfd10Controller), model));
        }

        public FrontController GetCorrectionChequeController(CorrectionChequeModel model)
        {
            return Add(new FrontController(nameof(GetCorrectionChequeController), model));
        }

        public FrontController GetDynamicRegion(FrontModel dynamicRegion)
        {
            return Add(new FrontController(nameof(GetDynamicRegion), dynamicRegion));
        }

        public CompoundOrderItemEditController GetCompoundOrderItemEdit(Either<ICompoundOrderItem, CompoundItemCreateParams> args,
            IProductTreeFilter productFilter, IBaseOrder order, IPopup popup)
        {
            return Add(new CompoundOrderItemEditController(args, productFilter, order, popup));
        }

        public FrontController GetBarcodeProductSearch(IProductTreeFilter productTreeFilter, BarcodeProductSearchScope searchScope)
        {
            return Add(new FrontController(nameof(GetBarcodeProductSearch), productTreeFilter, searchScope));
        }

        public FrontController GetCommodityMarkEdit(ICommodityMarkEditModel model, IPopup popup, InputEvents inputEvents)
        {
            return Add(new FrontController(nameof(GetCommodityMarkEdit), model, popup, inputEvents));
        }

        public FrontController GetCommodityMarkKeyboard(IPopup popup, ICommodityMarkEditModel model)
        {
            return Add(new FrontController(nameof(GetCommodityMarkKeyboard), popup, model));
        }

        public FrontController GetClosedOrderDetails(ClosedOrderDetailsModel model, ILockedObjectsToken token,
            IClosedOrderRemovingObserveController removingObserveController = null)
        {
            return Add(new FrontController(nameof(GetClosedOrderDetails), model, token, removingObserveController));
        }

        public ClosedOrderRemovingObserveController GetCurrentTerminalOrderStornoObserve(Guid orderId)
        {
            return Add(new ClosedOrderRemovingObserveController(orderId));
        }

        public FrontController GetClosedOrdersNavigation(IReadOnlyObservableCollection<IClosedOrderBaseModel> orders)
        {
            return Add(new FrontController(nameof(GetClosedOrdersNavigation), orders));
        }

        private T Add<T>(T controller) where T : FrontController
        {
            created.Add(controller);
            return controller;
        }
    }
}
