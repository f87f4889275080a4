using System;
using Brarovo.Front.Common.Ui.MvcFramework;
using Brarovo.Front.Common.Ui.MvcFramework.Core;
using Brarovo.Front.Controllers.Core.Input;

namespace Brarovo.Front.MVC.ViewStates.Popups
{
    /// <summary>
    /// A popup giving its caller a result of type T. Shown through BeforeEnter (which may refuse)
    /// and Enter; when closed with a result it runs BeforeExit and Exit, and the caller receives
    /// ConvertResult of that result. The caller owns the state and may show it again.
    /// </summary>
    public abstract class PopupState<T> : StateBase
    {
        protected InputEvents InputEvents { get; } = new InputEvents();

        public virtual bool BeforeEnter()
        {
            return true;
        }

        public abstract View Enter(IPopup popup);

        protected virtual void BeforeExit()
        {
        }

        protected internal virtual void Exit(object result)
        {
        }

        protected abstract T ConvertResult(object result);

        protected static bool IsDialogResultOk(object result)
        {
            return result is DialogResult.OK;
        }

        protected static bool IsDialogResultIgnore(object result)
        {
            return result is DialogResult.Ignore;
        }

        /// <summary>
        /// A keyboard controller serves the popup for as long as the state lives.
        /// </summary>
        protected void RegisterKeyboardController(IDisposable keyboardController)
        {
            AddDisposable(keyboardController);
        }

        internal T Close(object result)
        {
            BeforeExit();
            Exit(result);
            return ConvertResult(result);
        }
    }

    /// <summary>
    /// A popup whose caller receives the result it was closed with.
    /// </summary>
    public abstract class PopupState : PopupState<object>
    {
        protected override object ConvertResult(object result)
        {
            return result;
        }
    }
}
