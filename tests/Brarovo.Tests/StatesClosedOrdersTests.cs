/*
 * Drives ClosedOrderDetailsState through the test front's navigator for closed orders and past
 * orders. It covers entry checks, model lookup, controller creation and disposal, and what happens
 * on server failures and on return. Each test adds an order to the front's models, navigates to
 * the state, then inspects the created models, controllers, message box and notifications. Past
 * orders take a callback that runs when their return data loads, which lets a test observe the
 * progress bar or throw a failure during entry.
 */
using System;
using System.Linq;
using Brarovo.CashServer.Services.Data.LockInfo;
using Brarovo.CashServer.Services.Data.Orders;
using Brarovo.Data;
using Brarovo.Front.Common.Ui.MvcFramework.ModelInterfaces;
using Brarovo.Front.Common.Ui.MvcFramework.ViewModels.PastOrders.ClosedOrders;
using Brarovo.Front.Controllers.Core.Interfaces;
using Brarovo.Front.Localization.Resources;
using Brarovo.Front.Main.MVC.States;
using Brarovo.Front.MVC.ViewStates;
using Brarovo.Front.Views;
using Xunit;

namespace Brarovo.Tests
{
    /// <summary>
    /// The licence stand-in refuses ClosedOrderDetailsState's module, so apart from the refusal
    /// itself these tests enter it through the navigator's step after the licence check.
    /// </summary>
    public class StatesClosedOrdersTests
    {
        /// <summary>
        /// xUnit builds a new instance per test, so each test gets a fresh front holding only the
        /// closed-orders permission.
        /// </summary>
        private readonly StatesFront front = new StatesFront(Permission.CAN_VIEW_CLOSED_ORDERS);

        private ClosedOrderInfoModel AddClosedOrder(bool storned = false)
        {
            var order = new ClosedOrderInfoModel { Id = Guid.NewGuid(), BaseOrder = new Order { Storned = storned } };
            front.Models.AllOrders.ClosedOrders.Add(order);
            front.Services.FrontEntities.Add(order.Id, new CommonOrderEntity { Id = order.Id });
            return order;
        }

        private PastOrderModel AddPastOrder(Func<decimal> loadAmountReturned, bool storned = false)
        {
            var pastOrder = new PastOrder { Id = Guid.NewGuid(), Storned = storned };
            // The callback runs each time the return data is loaded, so it decides the returned
            // amount or throws.
            var model = new PastOrderModel(pastOrder, new PastOrderItem(loadAmountReturned));
            front.Models.PastOrders[pastOrder] = model;
            return model;
        }

        /// <summary>
        /// Takes the most recently created model, and throws if it is not a
        /// ClosedOrderDetailsModel.
        /// </summary>
        private ClosedOrderDetailsModel Details => (ClosedOrderDetailsModel) front.Models.Created.Last();

        [Fact]
        public void ClosedOrderDetailsShowsTheOrderAndSendsTheScreenChangedNotice()
        {
            var order = AddClosedOrder();

            Assert.True(front.Navigator.NavigateToLicensed(new ClosedOrderDetailsState(order, true)));

            Assert.Same(Details, Assert.IsType<ClosedOrderDetailsView>(front.Navigator.CurrentScreen.View).Model);
            Assert.Same(order, Details.Order);
            Assert.Equal(order.Id, front.Services.ApiExtensions.Notifications.ClosedOrderScreenChanges.Single().Id);
        }

        [Fact]
        public void ClosedOrderDetailsIsRefusedByTheLicenceBeforeAnyEntryCheck()
        {
            var order = AddClosedOrder();
            // Permissions are cleared, yet no permission error appears. The licence refusal comes
            // first, and nothing else runs after it.
            front.MessageBox.CurrentUserPermissions.Clear();

            Assert.False(front.Navigator.NavigateTo(new ClosedOrderDetailsState(order, true)));

            Assert.Null(front.Navigator.CurrentScreen);
            Assert.Empty(front.MessageBox.Errors);
            Assert.Empty(front.Models.Created);
        }

        [Fact]
        public void PastOrderReturnDataIsLoadedUnderTheProgressBar()
        {
            string progressBarWhileLoading = null;
            var order = AddPastOrder(() =>
            {
                // Records the message as it stands while the load runs.
                progressBarWhileLoading = front.Navigator.ProgressBarMessage;
                return 1;
            });

            Assert.True(front.Navigator.NavigateToLicensed(
                new ClosedOrderDetailsState(order, true, new ObservableList<IClosedOrderBaseModel> { order })));

            Assert.Equal(PastOrdersLocalResources.RetrievingPastOrdersFromServer, progressBarWhileLoading);
            // The progress bar is cleared once the load has finished.
            Assert.Null(front.Navigator.ProgressBarMessage);
            Assert.Empty(front.Services.ApiExtensions.Notifications.ClosedOrderScreenChanges);
        }

        [Theory]
        [InlineData(true, false)]
        [InlineData(false, false)]
        [InlineData(true, true)]
        public void ServerFailureOnEntryShowsTheWarningAndLandsOnAdditionalOperationsWithGoBackDisabled(
            bool connectionLost, bool failsInEnter)
        {
            // The connection exception is assigned to a BrarovoServiceException variable, so it
            // derives from it. The two kinds lead to different warnings.
            BrarovoServiceException failure = connectionLost
                ? new BrarovoServiceConnectionException("no route")
                : new BrarovoServiceException("internal error");
            // A failure in Enter uses a closed order whose models report the server failure.
            // Otherwise, a past order's return-data load throws.
            IClosedOrderBaseModel order = failsInEnter ? AddClosedOrder() : AddPastOrder(() => throw failure);
            front.Models.ServerFailure = failsInEnter ? failure : null;
            var start = new AdditionalOperationsState();
            front.Navigator.NavigateTo(start);

            // A failure inside Enter still reports the navigation as done, while a failed load
            // reports it refused. Either way, the front lands on a new AdditionalOperationsState.
            Assert.Equal(failsInEnter, front.Navigator.NavigateToLicensed(
                new ClosedOrderDetailsState(order, true, new ObservableList<IClosedOrderBaseModel> { order })));

            // A lost connection joins the server-unavailable text and the unable-to-return text
            // with a newline. Any other failure shows the generic server error, and exactly one
            // warning is raised either way.
            Assert.Equal(connectionLost
                    ? PastOrdersLocalResources.ServerIsUnavailableErrorMessage + Environment.NewLine +
                      PastOrdersLocalResources.UnableReturnPastOrdersWarningMessage
                    : CommonLocalResources.ServerError,
                Assert.Single(front.MessageBox.Warnings));
            Assert.IsType<AdditionalOperationsState>(front.Navigator.CurrentScreen);
            // A fresh AdditionalOperationsState replaces the start screen, and going back from it
            // is refused.
            Assert.NotSame(start, front.Navigator.CurrentScreen);
            Assert.False(front.Navigator.GoBack());
        }

        [Fact]
        public void ClosedOrderDetailsIsRefusedWhenTheOrderIsNoLongerAmongClosedOrders()
        {
            var order = AddClosedOrder();
            // The order is removed from closed orders after being added, which makes the entry
            // fail its check.
            front.Models.AllOrders.ClosedOrders.Clear();

            Assert.False(front.Navigator.NavigateToLicensed(new ClosedOrderDetailsState(order, true)));

            Assert.Null(front.Navigator.CurrentScreen);
        }

        [Theory]
        [InlineData(false, false)]
        [InlineData(false, true)]
        [InlineData(true, true)]
        public void ClosedOrderDetailsTakesTheFactorysModelOrKeepsItsOwnWhenTheLookupFindsNothing(
            bool pastOrder, bool factoryHasNewer)
        {
            // Only past orders offer a newer model in every row. For closed orders the list is
            // emptied, and a model with the same Id is added back only when the factory should
            // have one.
            IClosedOrderBaseModel cached, newer = null;
            if (pastOrder)
            {
                cached = AddPastOrder(() => 0);
                newer = new PastOrderModel(((PastOrderModel) cached).PastOrder);
                front.Models.PastOrders[((PastOrderModel) cached).PastOrder] = newer;
            }
            else
            {
                cached = AddClosedOrder();
                front.Models.AllOrders.ClosedOrders.Clear();
                if (factoryHasNewer)
                {
                    newer = new ClosedOrderInfoModel { Id = cached.Id, BaseOrder = new Order() };
                    front.Models.AllOrders.ClosedOrders.Add(newer);
                }
            }

            Assert.True(front.Navigator.NavigateToLicensed(
                new ClosedOrderDetailsState(cached, false, new ObservableList<IClosedOrderBaseModel> { cached })));

            // When the lookup finds nothing, the details keep the model passed into the state.
            Assert.Same(newer ?? cached, Details.Order);
        }

        [Fact]
        public void ClosedOrderDetailsSkipsThePermissionOnlyOnTheFirstEntryWhenAsked()
        {
            var order = AddClosedOrder();
            front.MessageBox.CurrentUserPermissions.Clear();

            // Passing false skips the permission check on this first entry, even though
            // permissions were cleared.
            Assert.True(front.Navigator.NavigateToLicensed(new ClosedOrderDetailsState(order, false)));
            Assert.Empty(front.MessageBox.Errors);
            front.Navigator.NavigateTo(new AdditionalOperationsState());

            // Going back re-enters the state, and this time the permission is checked, so entry
            // fails with one error naming it.
            Assert.False(front.Navigator.GoBack());
            Assert.Contains(nameof(Permission.CAN_VIEW_CLOSED_ORDERS), Assert.Single(front.MessageBox.Errors));
            Assert.False(front.Navigator.NavigateToLicensed(new ClosedOrderDetailsState(order, true)));
        }

        [Theory]
        [InlineData("none")]
        [InlineData("filtered")]
        [InlineData("current")]
        public void ClosedOrderDetailsUsesPlainOrNavigationControllersAndDisposesThemOnce(string navigation)
        {
            var order = AddClosedOrder();
            // In the "none" row neither a filtered list nor the current closed orders hold the
            // order, so Navigation is expected to be null.
            var filtered = navigation == "filtered" ? new ObservableList<IClosedOrderBaseModel> { order } : null;
            if (navigation == "current")
            {
                front.Models.AllOrders.CurrentClosedOrders.Add(order);
            }
            front.Navigator.NavigateTo(new AdditionalOperationsState());

            front.Navigator.NavigateToLicensed(new ClosedOrderDetailsState(order, true, filtered));

            var details = Details;
            Assert.Same(navigation == "current" ? front.Models.AllOrders.CurrentClosedOrders : filtered, details.Navigation);
            var created = front.Controllers.Created;
            var detailsController = front.Controllers.Get(nameof(ControllerFactory.GetClosedOrderDetails));
            Assert.Same(details, detailsController.Args[0]);
            if (navigation == "none")
            {
                // Without navigation, the details controller gets null as its third argument and
                // is the only controller created.
                Assert.Null(detailsController.Args[2]);
                Assert.Single(created);
            }
            else
            {
                // With navigation, a storno observer for the order's Id becomes the details
                // controller's third argument. A navigation controller is built over
                // details.Navigation, making three controllers.
                var observer = front.Controllers.Get(nameof(ControllerFactory.GetCurrentTerminalOrderStornoObserve));
                Assert.Equal(order.Id, observer.Args[0]);
                Assert.Same(observer, detailsController.Args[2]);
                Assert.Same(details.Navigation, front.Controllers.Get(nameof(ControllerFactory.GetClosedOrdersNavigation)).Args[0]);
                Assert.Equal(3, created.Count);
            }

            // Leaving the state disposes every controller, the model and the lock token passed as
            // the details controller's second argument, each exactly once.
            Assert.True(front.Navigator.GoBack());
            Assert.All(created, controller => Assert.Equal(1, controller.DisposeCount));
            Assert.Equal(1, details.DisposeCount);
            Assert.Equal(1, ((LockedObjectsToken) detailsController.Args[1]).DisposeCount);
        }

        [Theory]
        [InlineData(false, false)]
        [InlineData(false, true)]
        [InlineData(true, true)]
        public void StornedOrdersModelIsClearedOnExitSoTheNextEntryIsRefused(bool pastOrder, bool storned)
        {
            IClosedOrderBaseModel order = pastOrder ? AddPastOrder(() => 0, storned) : AddClosedOrder(storned);
            front.Navigator.NavigateToLicensed(
                new ClosedOrderDetailsState(order, true, new ObservableList<IClosedOrderBaseModel> { order }));
            front.Navigator.NavigateTo(new AdditionalOperationsState());

            // Returning works only for an order that is not storned. A storned order's model is
            // cleared on exit, so re-entry is refused.
            Assert.Equal(!storned, front.Navigator.GoBack());
        }
    }
}
