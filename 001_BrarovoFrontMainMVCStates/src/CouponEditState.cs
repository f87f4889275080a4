/*
 * Popup for editing coupons on an order within a loyalty context. The order and the loyalty model
 * are required. The locked objects token is passed unchecked to the controller. The edit model is
 * created on each Enter and owned by the state, and the controller is given the popup's input
 * events and the token.
 */
using System;
using Brarovo.CashServer.Services.Data.LockInfo;
using Brarovo.Front.Common.Ui.MvcFramework.Core;
using Brarovo.Front.Common.Ui.MvcFramework.ModelInterfaces;
using Brarovo.Front.Common.Ui.MvcFramework.ModelInterfaces.LoyaltyActionsMenu;
using Brarovo.Front.Controllers.Core.Interfaces;
using Brarovo.Front.Views;

namespace Brarovo.Front.Main.MVC.States
{
    internal sealed class CouponEditState : PopupState
    {
        private readonly IOrderModel order;
        private readonly ILoyaltyModel loyalty;
        private readonly ILockedObjectsToken lockedObjectsToken;

        public CouponEditState(IOrderModel order, ILoyaltyModel loyalty, ILockedObjectsToken token)
        {
            if (order == null)
            {
                throw new ArgumentNullException(nameof(order));
            }
            if (loyalty == null)
            {
                throw new ArgumentNullException(nameof(loyalty));
            }

            this.order = order;
            this.loyalty = loyalty;
            // Not null-checked, unlike the order and the loyalty model.
            lockedObjectsToken = token;
        }

        public override View Enter(IPopup popup)
        {
            // Created on Enter, not in the constructor, so each time the popup is shown it gets a
            // fresh model bound to the current order.
            var model = AddDisposable(ViewState.ModelFactory.GetCouponEditModel(order, loyalty));
            AddDisposable(ViewState.ControllerFactory.GetCouponEdit(model, InputEvents, popup, lockedObjectsToken));
            return ViewState.GetView<CouponEditView>(model);
        }
    }
}
