/*
 * Shows the details screen of one closed order and, where a list is available, lets the user step
 * through neighbouring closed orders. Entry runs in a fixed order. First the order is checked and
 * refreshed from the model factory. Then the permission is checked, and for past orders the return
 * data is preloaded. EnterBody then picks a navigation source and builds the view and its
 * controllers. Exit drops a cancelled order, so that a later re-entry reloads it by id or is
 * refused. Service failures during entry go to the base class handlers, which show a warning and
 * move to additional operations.
 */
#nullable enable

using System;
using System.Collections.Generic;
using System.Linq;
using Brarovo.CashServer.Services.Extensions;
using Brarovo.Data;
using Brarovo.Front.Common.Ui.Core.Collections;
using Brarovo.Front.Common.Ui.MvcFramework.ModelInterfaces;
using Brarovo.Front.Common.Ui.MvcFramework.ViewModels.PastOrders.ClosedOrders;
using Brarovo.Front.Controllers.Interfaces;
using Brarovo.Front.Views;
using Brarovo.Framework.Common.Logging;

namespace Brarovo.Front.Main.MVC.States
{
    internal sealed class ClosedOrderDetailsState : ClosedOrdersScreenState, ILicensableState
    {
        /// <summary>
        /// Nullable because Exit clears it for cancelled orders. It is reloaded by id or replaced
        /// by a fresh instance in BeforeEnterOverrideCore.
        /// </summary>
        private IClosedOrderBaseModel? closedOrder;
        /// <summary>
        /// Kept apart from closedOrder so the order can still be looked up and notified by id after
        /// closedOrder has been cleared.
        /// </summary>
        private readonly Guid closedOrderId;
        /// <summary>
        /// Starts as the constructor flag. It is set to true after the first successful entry, so
        /// every later entry, such as coming back to this screen, asks for permission.
        /// </summary>
        private bool checkPermissions;
        /// <summary>
        /// Optional external list to navigate through. When null, navigation falls back to the
        /// current closed orders, but only if the order is one of them.
        /// </summary>
        private readonly IReadOnlyObservableCollection<IClosedOrderBaseModel>? filteredOrdersNavigation;

        public ClosedOrderDetailsState(IClosedOrderBaseModel order, bool checkPermissionsAtFirstNavigate, IReadOnlyObservableCollection<IClosedOrderBaseModel>? filteredOrdersNavigation = null)
        {
            if (order == null)
            {
                throw new ArgumentNullException(nameof(order));
            }

            closedOrder = order;
            closedOrderId = order.Id;
            checkPermissions = checkPermissionsAtFirstNavigate;
            this.filteredOrdersNavigation = filteredOrdersNavigation;
        }

        #region ILicensableState

        /// <summary>
        /// Reports a single license module id, 100.
        /// </summary>
        public IEnumerable<int> LicenseModuleIds
        {
            get { yield return 100; }
        }

        #endregion

        #region ScreenState

        protected override bool BeforeEnterOverride(IScreenState? oldState, bool navigatingBackward)
        {
            return BeforeEnterOverrideImpl();
        }

        /// <summary>
        /// Internal so it can be run outside normal navigation. It returns false, after the warning
        /// and recovery, if either step throws a service exception.
        /// </summary>
        internal bool BeforeEnterOverrideImpl()
        {
            try
            {
                // The && short-circuits, so return data is loaded only after the order check and
                // the permission check have passed.
                return BeforeEnterOverrideCore() &&
                       TryLoadPastOrderReturnData(closedOrder);
            }
            catch (BrarovoServiceConnectionException exception)
            {
                HandleServerUnavailable(exception);
                return false;
            }
            catch (BrarovoServiceException exception)
            {
                HandleServerError(exception);
                return false;
            }
        }

        private bool BeforeEnterOverrideCore()
        {
            // Without an external list, the order must still be among AllOrders' closed orders by
            // id. With a list, a cleared closedOrder makes entry fail, because nothing reloads it
            // in that case.
            if (filteredOrdersNavigation == null)
            {
                if (!ViewState.ModelFactory.AllOrders.ClosedOrdersContainsId(closedOrderId))
                {
                    return false;
                }
            }
            else if (closedOrder == null)
            {
                return false;
            }

            // A past order is rebuilt from its PastOrder data through the model factory. Any other
            // order is fetched by id. This else branch also restores a closedOrder that Exit set
            // to null.
            if (closedOrder is IPastOrderModel pastOrder)
            {
                var result = ViewState.ModelFactory.GetPastOrder(pastOrder.PastOrder);
                if (closedOrder is null || ReferenceEquals(result, closedOrder) is false)
                {
                    closedOrder = result;
                }
            }
            else
            {
                var order = ViewState.ModelFactory.AllOrders.GetClosedOrderById(closedOrderId);
                // If the id is no longer found, the previous instance is kept.
                if (order is not null)
                {
                    if (closedOrder is null || ReferenceEquals(order, closedOrder) is false)
                    {
                        closedOrder = order;
                    }
                }
            }

            // A null result from ShowCheckPermission means permission was refused, and entry is
            // cancelled.
            if (checkPermissions && ViewState.MessageBox.ShowCheckPermission(Permission.CAN_VIEW_CLOSED_ORDERS) == null)
            {
                return false;
            }
            
            checkPermissions = true;

            return true;
        }

        protected override void EnterBody()
        {
            var allOrders = ViewState.ModelFactory.AllOrders;
            // Decides both the navigation list and the controllers. For example, an order opened
            // from the current closed orders list, with no filter, gets CurrentClosedOrders as its
            // list and a navigation controller. An order outside that list gets neither.
            var closedOrderIsInCurrentClosedOrders = allOrders.CurrentClosedOrders.Contains(closedOrder);
            
            var closedOrderDetails = AddDisposable(
                ViewState.ModelFactory.GetClosedOrderDetailsView(
                    closedOrder!,
                    filteredOrdersNavigation ?? (closedOrderIsInCurrentClosedOrders
                        ? allOrders.CurrentClosedOrders
                        : null)));
            View = ViewState.ViewFactory
                .GetView<ClosedOrderDetailsView>(closedOrderDetails);
            // With no list to step through, only the details controller is created, with no storno
            // observer and no navigation controller.
            if (filteredOrdersNavigation == null && closedOrderIsInCurrentClosedOrders == false)
            {
                AddDisposable(
                    ViewState.ControllerFactory
                        .GetClosedOrderDetails(
                            closedOrderDetails,
                            LockedObjectsToken));
            }
            else
            {
                IClosedOrderRemovingObserveController? closedOrderRemovingObserveController = null;
                // Only IClosedOrderInfoModel orders get a controller that watches this order id
                // for storno. That controller is then passed to the details controller.
                if (closedOrder is IClosedOrderInfoModel)
                {
                    closedOrderRemovingObserveController =
                        AddDisposable(
                            ViewState.ControllerFactory
                                .GetCurrentTerminalOrderStornoObserve(
                                    closedOrder!.Id));
                }
                AddDisposable(
                    ViewState.ControllerFactory.GetClosedOrderDetails(
                        closedOrderDetails,
                        LockedObjectsToken,
                        closedOrderRemovingObserveController));

                AddDisposable(
                    ViewState.ControllerFactory
                        .GetClosedOrdersNavigation(filteredOrdersNavigation ?? allOrders.CurrentClosedOrders));
            }
        }

        public override void Exit(IScreenState? screenState)
        {
            base.Exit(screenState);

            // A cancelled order is forgotten, so the next BeforeEnterOverrideCore either reloads
            // it by id or, with an external list, refuses entry.
            switch (closedOrder)
            {
                case IClosedOrderInfoModel { BaseOrder: var baseOrder } when baseOrder.IsStorned():
                    closedOrder = null;
                    return;
                case IPastOrderModel { PastOrder: var pastOrder } when pastOrder.Storned == true:
                    closedOrder = null;
                    return;
            }
        }


        public override void NotifyScreenChanged()
        {
            // Only IClosedOrderInfoModel orders are reported. The entity is fetched by
            // closedOrderId, so this still works after closedOrder has been cleared.
            if (closedOrder is IClosedOrderInfoModel)
            {
                ViewState.Services.ApiExtensions.Notifications.NotifyOnClosedOrderScreenChanged(ViewState.Services.FrontEntities.Get<CashServer.Services.Data.Orders.ICommonOrderEntity>(closedOrderId));
            }
        }

        #endregion
    }
}
