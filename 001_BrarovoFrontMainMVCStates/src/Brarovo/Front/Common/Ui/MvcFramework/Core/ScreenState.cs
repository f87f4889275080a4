using Brarovo.CashServer.Services.Data.LockInfo;

namespace Brarovo.Front.Common.Ui.MvcFramework.Core
{
    /// <summary>
    /// A screen: entered through BeforeEnter (which may refuse) and Enter, left through Exit. The
    /// objects it locks are held by its token until the state is disposed.
    /// </summary>
    public abstract class ScreenState : StateBase, IScreenState
    {
        protected ScreenState()
        {
            LockedObjectsToken = AddDisposable(new LockedObjectsToken());
        }

        public View View { get; protected set; }

        protected ILockedObjectsToken LockedObjectsToken { get; }

        public bool BeforeEnter(IScreenState oldState, bool navigatingBackward)
        {
            return BeforeEnterOverride(oldState, navigatingBackward);
        }

        protected virtual bool BeforeEnterOverride(IScreenState oldState, bool navigatingBackward)
        {
            return true;
        }

        public abstract void Enter();

        public virtual void Exit(IScreenState screenState)
        {
        }

        /// <summary>
        /// Called by the navigator once the screen is shown.
        /// </summary>
        public virtual void NotifyScreenChanged()
        {
        }
    }
}
