/*
 * Correction cheque screen for cash registers that report IsOfdVersion11OrHigher. The constructor
 * rejects other registers. Before entry, the user must pass the open cafe session permission
 * check, and a cafe session must be usable on the register. The session is then held for the life
 * of the state. Enter creates the model, a controller for it, a controller for the model's dynamic
 * region, and the view.
 */
using System;
using Brarovo.CashServer.Services.Data;
using Brarovo.CashServer.Services.Extensions;
using Brarovo.Data;
using Brarovo.Front.Api;
using Brarovo.Front.Api.Data.CashRegisters;
using Brarovo.Front.Api.Extensions;
using Brarovo.Front.Common.Ui.MvcFramework.ModelInterfaces.Hardware.CashRegisters;
using Brarovo.Front.Localization.Resources;
using Brarovo.Front.Views.Hardware;

namespace Brarovo.Front.Main.MVC.States
{
    internal sealed class CorrectionChequeState : ScreenState
    {
        private readonly ICashRegister cashRegister;

        public CorrectionChequeState(ICashRegister cashRegister)
        {
            if (cashRegister == null)
            {
                throw new ArgumentNullException(nameof(cashRegister));
            }

            // Checked when the state is built, not on entry, so an unsupported register fails
            // before any navigation. The message names the register and its id.
            if (!cashRegister.IsOfdVersion11OrHigher)
            {
                throw new ArgumentException(
                    $"Cash register “{cashRegister.Name}” ({cashRegister.Id}) doesn't support FFD 1.1");
            }

            this.cashRegister = cashRegister;
        }

        protected override bool BeforeEnterOverride(IScreenState oldState, bool navigatingBackward)
        {
            if (ViewState.MessageBox.ShowCheckPermission(Permission.CAN_OPEN_CAFE_SESSION) == null)
            {
                return false;
            }

            // A null session means the cafe session is closed. The user sees an error and stays on
            // the current screen.
            var session = ViewState.Services.CafeSessions.TryUseCafeSession(cashRegister);
            if (session == null)
            {
                ViewState.MessageBox.ShowError(
                    AdditionalOperationsLocalResources.CafeSessionIsClosed);
                return false;
            }

            // Holding the session for the screen's lifetime keeps it in use while the cheque is
            // edited.
            AddDisposable(session);

            return true;
        }
        
        public override void Enter()
        {
            var correctionChequeModel = AddDisposable(ViewState.ModelFactory.GetCorrectionChequeModel(cashRegister));
            AddDisposable(ViewState.ControllerFactory.GetCorrectionChequeController(correctionChequeModel));
            // The dynamic region has its own controller, owned by the state just like the main
            // controller.
            AddDisposable(ViewState.ControllerFactory.GetDynamicRegion(correctionChequeModel.DynamicRegion));
            View = ViewState.ViewFactory.GetView<CorrectionChequeView>(correctionChequeModel);
        }
    }
}
