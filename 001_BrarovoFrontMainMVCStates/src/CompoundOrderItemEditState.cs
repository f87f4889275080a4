/*
 * Popup that edits an existing compound order item or creates one from creation parameters. It
 * shows the model of a controller built for the order and the product filter. The popup's result
 * is the resulting item, or null when it closes with a dialog result.
 */
using System;
using Brarovo.CashServer.Services;
using Brarovo.CashServer.Services.Data.Orders;
using Brarovo.Front.Common.Ui.MvcFramework.ModelInterfaces.CompoundOrderItems;
using Brarovo.Front.Common.Ui.MvcFramework.ModelInterfaces.Products.Menus;
using Brarovo.Front.Controllers.Core.Interfaces;
using Brarovo.Front.Controllers.Interfaces;
using Brarovo.Front.Views;
using Brarovo.Framework.Common;

namespace Brarovo.Front.Main.MVC.States
{
    internal sealed class CompoundOrderItemEditState: PopupState<ICompoundOrderItem>
    {
        /// <summary>
        /// Holds either the item to edit or the parameters for creating a new one. Either is passed
        /// unchanged to the controller factory.
        /// </summary>
        private readonly Either<ICompoundOrderItem, CompoundItemCreateParams> args;
        private readonly IProductTreeFilter productFilter;
        private readonly IBaseOrder order;

        public CompoundOrderItemEditState(Either<ICompoundOrderItem, CompoundItemCreateParams> args, IProductTreeFilter productFilter,
            IBaseOrder order)
        {
            // All three arguments are checked here so that a null fails at construction, not later
            // inside Enter.
            if (args == null)
            {
                throw new ArgumentNullException(nameof(args));
            }
            if (productFilter == null)
            {
                throw new ArgumentNullException(nameof(productFilter));
            }
            if (order == null)
            {
                throw new ArgumentNullException(nameof(order));
            }
            this.args = args;
            this.productFilter = productFilter;
            this.order = order;
        }

        public override Common.Ui.MvcFramework.View Enter(IPopup popup)
        {
            var controller = AddDisposable(
            ViewState.ControllerFactory.GetCompoundOrderItemEdit(args, productFilter, order, popup));
            // The view binds to the controller's own model, so the view and the controller share
            // state.
            return ViewState.GetView<CompoundOrderItemEditModalView>(controller.Model);
        }

        protected override ICompoundOrderItem ConvertResult(object result)
        {
            // A DialogResult, such as cancel, gives null. Any other object is cast, and an object
            // that is not an ICompoundOrderItem throws InvalidCastException.
            return result is Common.MessageBox.DialogResult
                ? null
                : (ICompoundOrderItem) result;
        }
    }
}
