/*
 * Builds the static ViewState wiring a test needs. Each factory, the message box, the services and
 * the view manager are created once, assigned to ViewState and also kept in a property, so a test
 * can drive states through ViewState and then inspect the same instances.
 */
using Brarovo.CashServer.Services.Data;
using Brarovo.Data;
using Brarovo.Front.Api;
using Brarovo.Front.Common.MessageBox;
using Brarovo.Front.Common.Ui.MvcFramework.ModelInterfaces;
using Brarovo.Front.Controllers.Core.Interfaces;
using Brarovo.Front.MVC.ViewStates;
using Brarovo.Front.Views;

namespace Brarovo.Tests
{
    /// <summary>
    /// Creates the stand-ins and sets them into ViewState, as the front does at its start; the
    /// current user holds the given permissions.
    /// </summary>
    internal sealed class StatesFront
    {
        /// <summary>
        /// Each construction overwrites the static ViewState members, so states see only the most
        /// recently built front. Tests therefore build it before any state, because some states ask
        /// the model factory for their model in their constructors.
        /// </summary>
        public StatesFront(params Permission[] permissions)
        {
            ViewState.ModelFactory = Models = new ModelFactory();
            ViewState.ControllerFactory = Controllers = new ControllerFactory();
            ViewState.ViewFactory = new ViewFactory();
            // The current user is named "Cashier" and holds exactly the given permissions; calling
            // with no arguments leaves the user with none.
            ViewState.MessageBox = MessageBox = new MessageBoxService(new User { Name = "Cashier" }, permissions);
            ViewState.Services = Services = new FrontServices();
            // The view manager receives a delegate rather than an instance, so each call to it
            // creates a new AdditionalOperationsState.
            ViewState.ViewManager = Navigator = new ViewManager(() => new AdditionalOperationsState());
        }

        public ModelFactory Models { get; }
        public ControllerFactory Controllers { get; }
        public MessageBoxService MessageBox { get; }
        public FrontServices Services { get; }
        public ViewManager Navigator { get; }
    }
}
