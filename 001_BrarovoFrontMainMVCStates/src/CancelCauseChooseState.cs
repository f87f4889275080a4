/*
 * Shows a popup where the user chooses an order cancel cause. The injected model is handed to the
 * state through AddDisposable, so the state owns it. Entering the popup binds a controller to that
 * model and the popup, and returns a CommentedChooseView over the same model.
 */
using System;
using Brarovo.Front.Common.Ui.MvcFramework.ModelInterfaces;
using Brarovo.Front.Controllers.Core.Interfaces;
using Brarovo.Front.MVC.ViewStates.Popups;
using Brarovo.Front.Views;

namespace Brarovo.Front.Main.MVC.States
{
    internal sealed class CancelCauseChooseState : PopupState
    {
        private readonly ICancelCauseChooseModel cancelCauseChooseModel;

        internal CancelCauseChooseState(ICancelCauseChooseModel cancelCauseChooseModel)
        {
            // The model is required because both the controller and the view in Enter are built on
            // it.
            if (cancelCauseChooseModel == null)
            {
                throw new ArgumentNullException(nameof(cancelCauseChooseModel));
            }

            this.cancelCauseChooseModel = AddDisposable(cancelCauseChooseModel);
        }

        public override Common.Ui.MvcFramework.View Enter(IPopup popup)
        {
            // The controller is registered before the view is created, and it lives only as long
            // as this popup state.
            AddDisposable(ViewState.ControllerFactory.GetOrderCancelCauseChoose(cancelCauseChooseModel, popup));
            return ViewState.GetView<CommentedChooseView>(cancelCauseChooseModel);
        }
    }
}
