/*
 * Shows the cooked products popup when the cooked products controller allows it. Enter and Exit
 * tell that controller the popup was opened and closed, so each open is matched by a close.
 */
using Brarovo.Front.Common.Ui.MvcFramework.Core;
using Brarovo.Front.Common.Ui.MvcFramework.ModelInterfaces;
using Brarovo.Front.Controllers.Core.Interfaces;
using Brarovo.Front.MVC.ViewStates.Popups;
using Brarovo.Front.Views;

namespace Brarovo.Front.Main.MVC.States
{
    internal sealed class CookedProductsPopupState : PopupState
    {
        public override bool BeforeEnter()
        {
            // The base check runs first. Entry also needs CanShowPopup to be true at that moment.
            return base.BeforeEnter() && ViewState.ControllerFactory.CookedProducts.CanShowPopup;
        }

        public override View Enter(IPopup popup)
        {
            AddDisposable(ViewState.ControllerFactory.GetCookedProductsPopup(ViewState.ModelFactory.CookedProducts, popup));
            // Runs after the popup controller exists, and is matched by NotifyPopupClosed in Exit.
            ViewState.ControllerFactory.CookedProducts.NotifyPopupOpened();

            return ViewState.GetView<CookedProductsView>(ViewState.ModelFactory.CookedProducts);
        }

        protected internal override void Exit(object result)
        {
            ViewState.ControllerFactory.CookedProducts.NotifyPopupClosed();
        }
    }
}
