using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Brarovo.Front.Common;
using Brarovo.Front.Common.Ui.MvcFramework;
using Brarovo.Front.Common.Ui.MvcFramework.Core;
using Brarovo.Front.MVC.ViewStates.Popups;

namespace Brarovo.Front.MVC.ViewStates
{
    /// <summary>
    /// The navigator: keeps the screens visited (the current one last) and the open popups, and
    /// runs the UI dispatcher's queued work after each step. Screens it drops from its history are
    /// disposed; popup states stay with their callers.
    /// </summary>
    public sealed class ViewManager
    {
        private readonly Func<ScreenState> createAdditionalOperations;
        private readonly List<ScreenState> history = new List<ScreenState>();
        private readonly List<Popup> popups = new List<Popup>();
        private bool goBackDisabled;

        public ViewManager(Func<ScreenState> createAdditionalOperations)
        {
            this.createAdditionalOperations = createAdditionalOperations;
        }

        public ScreenState CurrentScreen => history.Count == 0 ? null : history[history.Count - 1];

        public IPopup CurrentPopup => popups.Count == 0 ? null : popups[popups.Count - 1];

        /// <summary>
        /// The progress bar's text while work runs under it, otherwise null.
        /// </summary>
        public string ProgressBarMessage { get; private set; }

        public bool NavigateTo(ScreenState state)
        {
            if (state is ILicensableState licensableState &&
                !licensableState.LicenseModuleIds.All(ViewState.Services.License.IsModuleAllowed))
            {
                return false;
            }

            return NavigateToLicensed(state);
        }

        /// <summary>
        /// The navigation step that follows the licence check.
        /// </summary>
        internal bool NavigateToLicensed(ScreenState state)
        {
            var oldState = CurrentScreen;
            var entered = state.BeforeEnter(oldState, false);
            if (entered)
            {
                oldState?.Exit(state);
                history.Add(state);
                goBackDisabled = false;
                Enter(state);
            }

            UiDispatcher.RunPending();
            return entered;
        }

        public bool GoBack()
        {
            if (goBackDisabled || history.Count < 2)
            {
                return false;
            }

            var current = history[history.Count - 1];
            var previous = history[history.Count - 2];
            var entered = previous.BeforeEnter(current, true);
            if (entered)
            {
                current.Exit(previous);
                history.RemoveAt(history.Count - 1);
                current.Dispose();
                Enter(previous);
            }

            UiDispatcher.RunPending();
            return entered;
        }

        public void DisableGoBack()
        {
            goBackDisabled = true;
        }

        public void NavigateToAdditionalOperations()
        {
            NavigateTo(createAdditionalOperations());
        }

        /// <summary>
        /// Shows the popup unless its BeforeEnter refuses; the task completes with the converted
        /// result once the popup is closed (at once with the default value when refused).
        /// </summary>
        public Task<T> ShowPopup<T>(PopupState<T> state)
        {
            if (!state.BeforeEnter())
            {
                return Task.FromResult(default(T));
            }

            var completion = new TaskCompletionSource<T>();
            var popup = new Popup(this, result => completion.SetResult(state.Close(result)));
            popups.Add(popup);
            popup.View = state.Enter(popup);
            UiDispatcher.RunPending();
            return completion.Task;
        }

        public void ExecuteWithProgressBar(Action action, string message)
        {
            ProgressBarMessage = message;
            try
            {
                action();
            }
            finally
            {
                ProgressBarMessage = null;
            }
        }

        private static void Enter(ScreenState state)
        {
            state.Enter();
            state.NotifyScreenChanged();
        }

        private sealed class Popup : IPopup
        {
            private readonly ViewManager owner;
            private readonly Action<object> close;

            public Popup(ViewManager owner, Action<object> close)
            {
                this.owner = owner;
                this.close = close;
            }

            public View View { get; set; }

            public void Close(object result)
            {
                owner.popups.Remove(this);
                close(result);
                UiDispatcher.RunPending();
            }
        }
    }
}
