/*
 * Tests the two correction cheque screens. Entry needs the cafe-session-opening permission and an
 * open cafe session on the cheque's register. A register below FFD 1.1 is rejected by the
 * CorrectionChequeState constructor. On entry, each screen creates its model, view and
 * controllers. The FFD 1.0 screen also holds a cafe session use until the state is disposed.
 * Leaving a screen disposes what it created exactly once.
 */
using System;
using System.Linq;
using Brarovo.CashServer.Services.Data;
using Brarovo.Data;
using Brarovo.Front.Common.Ui.MvcFramework.Core;
using Brarovo.Front.Common.Ui.MvcFramework.ModelInterfaces.Hardware.CashRegisters;
using Brarovo.Front.Controllers.Core.Interfaces;
using Brarovo.Front.Localization.Resources;
using Brarovo.Front.Main.MVC.States;
using Brarovo.Front.MVC.ViewStates;
using Brarovo.Front.Views.Hardware;
using Xunit;

namespace Brarovo.Tests
{
    public class StatesCorrectionChequeTests
    {
        /// <summary>
        /// Shared by all tests as a static, and no test changes it. It reports FFD 1.1 or higher,
        /// so both states accept it.
        /// </summary>
        private static readonly CashRegister Register = new CashRegister { Name = "Till 1", IsOfdVersion11OrHigher = true };

        [Fact]
        public void CorrectionChequeFfd10HoldsTheCafeSessionUntilTheStateIsDisposed()
        {
            var front = new StatesFront(Permission.CAN_OPEN_CAFE_SESSION);
            front.Services.CafeSessions.Open(Register);
            front.Navigator.NavigateTo(new AdditionalOperationsState());

            Assert.True(front.Navigator.NavigateTo(new CorrectionChequeFfd10State(Register)));
            var model = front.Models.Created.Single();
            Assert.Same(model, Assert.IsType<CorrectionChequeFfd10View>(front.Navigator.CurrentScreen.View).Model);
            Assert.Same(model, front.Controllers.Get(nameof(ControllerFactory.GetCorrectionChequeFfd10Controller)).Args[0]);
            // The state takes exactly one use of the session, and that use stays undisposed while
            // the screen is shown.
            var use = front.Services.CafeSessions.Uses.Single();
            Assert.Equal(0, use.DisposeCount);

            // Going back disposes the session use, the model and the controller once each.
            Assert.True(front.Navigator.GoBack());
            Assert.Equal(1, use.DisposeCount);
            Assert.Equal(1, model.DisposeCount);
            Assert.Equal(1, front.Controllers.Created.Single().DisposeCount);
        }

        [Fact]
        public void CorrectionChequeShowsItsModelWithADynamicRegionController()
        {
            var front = new StatesFront(Permission.CAN_OPEN_CAFE_SESSION);
            front.Services.CafeSessions.Open(Register);

            Assert.True(front.Navigator.NavigateTo(new CorrectionChequeState(Register)));

            var model = (CorrectionChequeModel) front.Models.Created.Single();
            Assert.Same(model, Assert.IsType<CorrectionChequeView>(front.Navigator.CurrentScreen.View).Model);
            Assert.Same(model, front.Controllers.Get(nameof(ControllerFactory.GetCorrectionChequeController)).Args[0]);
            // The dynamic region controller is built over the model's own DynamicRegion.
            Assert.Same(model.DynamicRegion, front.Controllers.Get(nameof(ControllerFactory.GetDynamicRegion)).Args[0]);
        }

        [Fact]
        public void CorrectionChequeRefusesARegisterBelowFfd11()
        {
            var register = new CashRegister { Name = "Old till", IsOfdVersion11OrHigher = false };

            // The refusal comes from the constructor, before any navigation, and its message names
            // the register.
            var exception = Assert.Throws<ArgumentException>(() => new CorrectionChequeState(register));

            Assert.Contains("Old till", exception.Message);
        }

        [Theory]
        [InlineData(false, false)]
        [InlineData(false, true)]
        [InlineData(true, false)]
        [InlineData(true, true)]
        public void CorrectionChequeEntryRefusedForPermissionOrClosedSessionEntersNothingAndShowsTheError(
            bool ffd10, bool hasPermission)
        {
            var front = new StatesFront(hasPermission ? new[] { Permission.CAN_OPEN_CAFE_SESSION } : new Permission[0]);
            // Every row has the session open only on another till, so the session counts as closed
            // for Register.
            front.Services.CafeSessions.Open(new CashRegister { Name = "Another till" });
            ScreenState state = ffd10 ? new CorrectionChequeFfd10State(Register) : new CorrectionChequeState(Register);

            Assert.False(front.Navigator.NavigateTo(state));

            Assert.Null(front.Navigator.CurrentScreen);
            Assert.Empty(front.Models.Created);
            // A refused entry creates no model and takes no session use.
            Assert.Empty(front.Services.CafeSessions.Uses);
            var error = Assert.Single(front.MessageBox.Errors);
            // Permission is checked before the session. Without the permission, the single error
            // names the permission even though the session is closed too.
            if (hasPermission)
            {
                Assert.Equal(AdditionalOperationsLocalResources.CafeSessionIsClosed, error);
            }
            else
            {
                Assert.Contains(nameof(Permission.CAN_OPEN_CAFE_SESSION), error);
            }
        }
    }
}
