/*
 * Tests popup states by building a fresh StatesFront, showing a state through its Navigator and
 * closing the popup, either through the navigator's current popup or through the popup the
 * controller received. Each test then checks the completed result, which model the view and
 * controller were given, and how often models and controllers were disposed. Because ViewState is
 * static, every test starts with its own front, created before the state. Some states create their
 * model or controller in the constructor, so tests read the factories' Created lists right after
 * constructing the state.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Brarovo.CashServer.Services.Data;
using Brarovo.CashServer.Services.Data.LockInfo;
using Brarovo.CashServer.Services.Data.Orders;
using Brarovo.Data;
using Brarovo.Framework.Common;
using Brarovo.Front.Api;
using Brarovo.Front.Api.Data.Kv;
using Brarovo.Front.Common.Barcodes;
using Brarovo.Front.Common.MessageBox;
using Brarovo.Front.Common.Ui.MvcFramework.ModelInterfaces;
using Brarovo.Front.Common.Ui.MvcFramework.ModelInterfaces.CompoundOrderItems;
using Brarovo.Front.Common.Ui.MvcFramework.ModelInterfaces.Hardware.CashRegisters;
using Brarovo.Front.Common.Ui.MvcFramework.ModelInterfaces.LoyaltyActionsMenu;
using Brarovo.Front.Common.Ui.MvcFramework.ModelInterfaces.Products;
using Brarovo.Front.Common.Ui.MvcFramework.ModelInterfaces.Products.Menus;
using Brarovo.Front.Controllers.Core.Input;
using Brarovo.Front.Controllers.Core.Interfaces;
using Brarovo.Front.Controllers.Interfaces;
using Brarovo.Front.Main.MVC.States;
using Brarovo.Front.Views;
using Brarovo.Front.Views.ClosedOrders;
using Xunit;

namespace Brarovo.Tests
{
    public class StatesPopupTests
    {
        [Fact]
        public void CancelCauseChooseShowsItsViewOnTheModelAndDisposesTheModelWithTheState()
        {
            var front = new StatesFront();
            var model = new CancelCauseChooseModel();
            var state = new CancelCauseChooseState(model);

            // ShowPopup returns a task whose Result is set by the value the popup is closed with.
            var result = front.Navigator.ShowPopup(state);
            Assert.Same(model, Assert.IsType<CommentedChooseView>(front.Navigator.CurrentPopup.View).Model);
            var controller = front.Controllers.Get(nameof(ControllerFactory.GetOrderCancelCauseChoose));
            Assert.Same(model, controller.Args[0]);
            controller.Popup.Close(DialogResult.OK);

            Assert.Equal(DialogResult.OK, result.Result);
            Assert.Null(front.Navigator.CurrentPopup);
            // Closing the popup leaves the model alive. Ownership passes to the state, whose first
            // Dispose releases both model and controller, and whose second Dispose releases
            // nothing again, so each count stays at 1.
            Assert.Equal(0, model.DisposeCount);
            state.Dispose();
            state.Dispose();
            Assert.Equal(1, model.DisposeCount);
            Assert.Equal(1, controller.DisposeCount);
        }

        [Fact]
        public void CookedProductsPopupSendsOpenedAndClosedNoticesInPairs()
        {
            var front = new StatesFront();
            // The controller allows the popup to be shown only when this flag is set; the next
            // test leaves it at its default, which refuses.
            front.Controllers.CookedProducts.CanShowPopup = true;

            front.Navigator.ShowPopup(new CookedProductsPopupState());
            Assert.Same(front.Models.CookedProducts,
                Assert.IsType<CookedProductsView>(front.Navigator.CurrentPopup.View).Model);
            // Showing sends exactly one opened notice and no closed notice; closing adds the
            // matching closed one, giving (1, 1).
            Assert.Equal((1, 0), (front.Controllers.CookedProducts.OpenedNotices, front.Controllers.CookedProducts.ClosedNotices));
            front.Navigator.CurrentPopup.Close(DialogResult.Cancel);

            Assert.Equal((1, 1), (front.Controllers.CookedProducts.OpenedNotices, front.Controllers.CookedProducts.ClosedNotices));
        }

        [Fact]
        public void CookedProductsPopupRefusedByItsControllerShowsNothing()
        {
            var front = new StatesFront();

            var result = front.Navigator.ShowPopup(new CookedProductsPopupState());

            // When the controller refuses, the task is already complete, no popup is open and the
            // factory has created no controller.
            Assert.True(result.IsCompleted);
            Assert.Null(front.Navigator.CurrentPopup);
            Assert.Empty(front.Controllers.Created);
            Assert.Equal(0, front.Controllers.CookedProducts.OpenedNotices);
        }

        [Fact]
        public void CouponEditTakesAFreshModelOnEachEntryAndHandsItsControllerInputPopupAndToken()
        {
            var front = new StatesFront();
            var token = new LockedObjectsToken();
            var state = new CouponEditState(new OrderModel(), new LoyaltyModel(), token);

            var controllers = new List<FrontController>();
            // The same state is shown twice to check that each entry builds its own model and
            // controller.
            for (var entry = 0; entry < 2; entry++)
            {
                front.Navigator.ShowPopup(state);
                var popup = front.Navigator.CurrentPopup;
                var controller = front.Controllers.Created.Last();
                Assert.Equal(nameof(ControllerFactory.GetCouponEdit), controller.Name);
                // The controller receives its arguments in this order: the model the view shows,
                // an InputEvents instance, the popup itself, and the token passed to the state.
                Assert.Same(controller.Args[0], Assert.IsType<CouponEditView>(popup.View).Model);
                Assert.IsType<InputEvents>(controller.Args[1]);
                Assert.Same(popup, controller.Args[2]);
                Assert.Same(token, controller.Args[3]);
                controllers.Add(controller);
                popup.Close(DialogResult.OK);
            }

            var models = controllers.Select(controller => (FrontModel) controller.Args[0]).ToList();
            Assert.NotSame(models[0], models[1]);
            state.Dispose();
            // Disposing the state releases every model created across both entries, once each, but
            // not the token, which the state does not own.
            Assert.All(models, model => Assert.Equal(1, model.DisposeCount));
            Assert.Equal(0, token.DisposeCount);
        }

        [Theory]
        [InlineData("order")]
        [InlineData("loyalty")]
        public void CouponEditRefusesAMissingOrderOrLoyalty(string missing)
        {
            // Passing null for the order or the loyalty model throws ArgumentNullException, and
            // the exception's ParamName names the missing argument.
            var exception = Assert.Throws<ArgumentNullException>(() => new CouponEditState(
                missing == "order" ? null : new OrderModel(),
                missing == "loyalty" ? null : new LoyaltyModel(),
                null));

            Assert.Equal(missing, exception.ParamName);
        }

        /// <summary>
        /// OK turns the model's values into a filter (here "True DeliveryByCourier"), Ignore yields
        /// an empty filter ("False None") and Cancel yields null.
        /// </summary>
        [Theory]
        [InlineData(DialogResult.OK, "True DeliveryByCourier")]
        [InlineData(DialogResult.Ignore, "False None")]
        [InlineData(DialogResult.Cancel, null)]
        public void ClosedOrdersFilterGivesTheChosenFilterAnEmptyOneOrNull(DialogResult closedWith, string expected)
        {
            var front = new StatesFront();
            var state = new ClosedOrdersFilterPopupState(false, OrderServiceTypes.Common,
                new Dictionary<OrderServiceTypes, string> { [OrderServiceTypes.DeliveryByCourier] = "Courier" });
            // The filter model is created when the state is constructed, so it is the only model
            // in the factory's list before the popup is shown.
            var model = (ClosedOrdersFilterModel) front.Models.Created.Single();

            var result = front.Navigator.ShowPopup(state);
            Assert.Same(model, Assert.IsType<ClosedOrdersFilterView>(front.Navigator.CurrentPopup.View).Model);
            // These values are set while the popup is open, so the result reflects the model at
            // the moment of closing, not at construction.
            model.IsCurrentGroup = true;
            model.SelectedServiceTypes = OrderServiceTypes.DeliveryByCourier;
            front.Navigator.CurrentPopup.Close(closedWith);

            var filter = result.Result;
            Assert.Equal(expected, filter == null ? null : $"{filter.IsCurrentGroup} {filter.OrderType}");
        }

        [Theory]
        [InlineData(false)]
        [InlineData(true)]
        public void CompoundOrderItemEditGivesBackTheEditedItemOrNullOnADialogResult(bool cancelled)
        {
            var front = new StatesFront();
            var item = new CompoundOrderItem();
            // The Either holds an existing item rather than creation parameters, and the item is
            // the value the test later expects back.
            var state = new CompoundOrderItemEditState(new Either<ICompoundOrderItem, CompoundItemCreateParams>(item),
                new ProductTreeFilter(), new Order());

            var result = front.Navigator.ShowPopup(state);
            var controller = (CompoundOrderItemEditController) front.Controllers.Created.Single();
            Assert.Same(controller.Model, Assert.IsType<CompoundOrderItemEditModalView>(front.Navigator.CurrentPopup.View).Model);
            // Close accepts any object. Closing with the item itself makes the task return that
            // same item, while closing with a DialogResult makes it return null.
            controller.Popup.Close(cancelled ? DialogResult.Cancel : item);

            Assert.Same(cancelled ? null : item, result.Result);
        }

        [Fact]
        public void CommodityMarkEditBorrowsTheSharedBarcodeControllerAndRestoresItOnExit()
        {
            var front = new StatesFront();
            Func<IEnumerable<IProductModel>> previousFilter = () => new IProductModel[0];
            var shared = new BarcodeProductSearchController
            {
                GetFilteredProducts = previousFilter,
                SearchScope = BarcodeProductSearchScope.EmployeeAccount
            };
            var returnProduct = new Product();
            // The first argument is null and the product ends up as the model's second constructor
            // argument.
            var state = new CommodityMarkEditState(null, returnProduct, shared);
            var model = (CommodityMarkEditModel) front.Models.Created.Single();
            Assert.Same(returnProduct, model.Args[1]);

            var result = front.Navigator.ShowPopup(state);
            Assert.Same(model, Assert.IsType<CommodityMarkEditView>(front.Navigator.CurrentPopup.View).Model);
            // While the popup is open, the shared controller's scope is switched to Order_OTT and
            // its filter is replaced by one returning the model's FilteredProducts instance.
            Assert.Equal(BarcodeProductSearchScope.Order_OTT, shared.SearchScope);
            Assert.Same(model.FilteredProducts, shared.GetFilteredProducts());
            // With a shared controller supplied, the state does not ask the factory for its own
            // barcode search controller.
            Assert.DoesNotContain(front.Controllers.Created, controller => controller.Name == nameof(ControllerFactory.GetBarcodeProductSearch));
            front.Navigator.CurrentPopup.Close(DialogResult.Cancel);

            // After closing, the result reports no mark, and both the original filter delegate
            // (the same instance) and the original scope are put back.
            Assert.Equal(CommodityMarkState.None, result.Result.CommodityMarkState);
            Assert.Same(previousFilter, shared.GetFilteredProducts);
            Assert.Equal(BarcodeProductSearchScope.EmployeeAccount, shared.SearchScope);
        }

        [Fact]
        public void CommodityMarkEditWithoutASharedControllerOwnsAPrivateOneScopedByTheLicence()
        {
            var front = new StatesFront();
            var filter = new ProductTreeFilter();
            // With no shared controller, the state obtains one from the factory, passing the
            // product filter and the Order_OTT scope in that order.
            var state = new CommodityMarkEditState(new Order(), new DishOrderEntry(), null, true, false, filter, null, null);

            front.Navigator.ShowPopup(state);
            front.Navigator.CurrentPopup.Close(DialogResult.OK);
            state.Dispose();

            var search = front.Controllers.Get(nameof(ControllerFactory.GetBarcodeProductSearch));
            Assert.Equal(new object[] { filter, BarcodeProductSearchScope.Order_OTT }, search.Args);
            // Three controllers are created in total, including the barcode search one. Disposing
            // the state disposes each of them once, as well as the single model.
            Assert.Equal(3, front.Controllers.Created.Count);
            Assert.All(front.Controllers.Created, controller => Assert.Equal(1, controller.DisposeCount));
            Assert.Equal(1, front.Models.Created.Single().DisposeCount);
        }

        /// <summary>
        /// OK maps to ScanSuccess, Reset to AttributesAdded, and Ignore, Cancel or any value that
        /// is not a DialogResult map to None.
        /// </summary>
        [Theory]
        [InlineData(DialogResult.OK, CommodityMarkState.ScanSuccess)]
        [InlineData(DialogResult.Reset, CommodityMarkState.AttributesAdded)]
        [InlineData(DialogResult.Ignore, CommodityMarkState.None)]
        [InlineData(DialogResult.Cancel, CommodityMarkState.None)]
        [InlineData("not a dialog result", CommodityMarkState.None)]
        public void CommodityMarkEditConvertsEachResult(object closedWith, CommodityMarkState expected)
        {
            var front = new StatesFront();
            var state = new CommodityMarkEditState(new CorrectionChequeItemModel(), new BarcodeProductSearchController());
            var model = (CommodityMarkEditModel) front.Models.Created.Single();
            model.CommodityMarkInfo = new CommodityMarkInfo();
            // The info and the code list are assigned before showing, so the result can be checked
            // against these exact instances.
            model.Codes = new List<string> { "0104600000000001" };

            var result = front.Navigator.ShowPopup(state);
            front.Navigator.CurrentPopup.Close(closedWith);

            var carriesScan = expected != CommodityMarkState.None;
            // The result is a tuple of the mark state, the info and the codes. Info and codes are
            // the model's own instances only when the state is not None, and are null otherwise.
            Assert.Equal((expected, carriesScan ? model.CommodityMarkInfo : null, carriesScan ? model.Codes : null),
                result.Result);
        }
    }
}
