/*
 * Screen that builds a correction cheque for one cash register, using the Ffd10 model, controller
 * and view. Before entry, the user must pass the open cafe session permission check, and the
 * register must have a cafe session that can be used. That session is kept for as long as this
 * state lives. Enter then creates the model and its controller and binds the view to the model.
 */
using System;
using Brarovo.CashServer.Services.Data;
using Brarovo.Data;
using Brarovo.Front.Api;
using Brarovo.Front.Api.Data.CashRegisters;
using Brarovo.Front.Api.Extensions;
using Brarovo.Front.Common.Ui.MvcFramework.ModelInterfaces.Hardware.CashRegisters;
using Brarovo.Front.Controllers.Core.Interfaces;
using Brarovo.Front.Localization.Resources;
using Brarovo.Front.Views.Hardware;

namespace Brarovo.Front.Main.MVC.States
{
    internal sealed class CorrectionChequeFfd10State: ScreenState
    {
        private readonly ICashRegister cashRegister;

        public CorrectionChequeFfd10State(ICashRegister cashRegister)
        {
            if (cashRegister == null)
            {
                throw new ArgumentNullException(nameof(cashRegister));
            }

            this.cashRegister = cashRegister;
        }

        protected override bool BeforeEnterOverride(IScreenState oldState, bool navigatingBackward)
        {
            // A null result means permission was refused, so the session is not even tried.
            if (ViewState.MessageBox.ShowCheckPermission(Permission.CAN_OPEN_CAFE_SESSION) == null)
            {
                return false;
            }

            // TryUseCafeSession returns null here when no session can be used. The error shown is
            // that the cafe session is closed, and entry is refused.
            var session = ViewState.Services.CafeSessions.TryUseCafeSession(cashRegister);
            if (session == null)
            {
                ViewState.MessageBox.ShowError(
                    AdditionalOperationsLocalResources.CafeSessionIsClosed);
                return false;
            }

            // The session is registered with the state, so it is held while the screen is shown.
            AddDisposable(session);

            return true;
        }

        public override void Enter()
        {
            var correctionChequeModel = AddDisposable(ViewState.ModelFactory.GetCorrectionChequeFfd10Model(cashRegister));
            AddDisposable(ViewState.ControllerFactory.GetCorrectionChequeFfd10Controller(correctionChequeModel));
            View = ViewState.ViewFactory.GetView<CorrectionChequeFfd10View>(correctionChequeModel);
        }
    }
}
