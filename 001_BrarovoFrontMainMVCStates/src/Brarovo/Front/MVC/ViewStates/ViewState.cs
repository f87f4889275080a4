/*
 * Holds the factories, message box, front services and navigator that view states reach, in static
 * settable properties. Nothing here assigns them, so each must be set before use, as the example
 * program does at its start; ViewManager.NavigateTo reads Services.License for licensable states.
 */
using Brarovo.Front.Api;
using Brarovo.Front.Common.MessageBox;
using Brarovo.Front.Common.Ui.MvcFramework;
using Brarovo.Front.Common.Ui.MvcFramework.ModelInterfaces;
using Brarovo.Front.Controllers.Core.Interfaces;
using Brarovo.Front.Views;

namespace Brarovo.Front.MVC.ViewStates
{
    /// <summary>
    /// The collaborators the states reach. The front sets them at its start.
    /// </summary>
    public static class ViewState
    {
        public static ModelFactory ModelFactory { get; set; }

        public static ControllerFactory ControllerFactory { get; set; }

        public static ViewFactory ViewFactory { get; set; }

        public static MessageBoxService MessageBox { get; set; }

        public static FrontServices Services { get; set; }

        public static ViewManager ViewManager { get; set; }

        /// <summary>
        /// Hands the model to whichever ViewFactory is currently set, so that property must be
        /// assigned before the first view is requested.
        /// </summary>
        public static T GetView<T>(object model) where T : View, new()
        {
            return ViewFactory.GetView<T>(model);
        }
    }
}
