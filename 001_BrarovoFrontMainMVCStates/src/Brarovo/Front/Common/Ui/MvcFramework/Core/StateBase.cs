using System;
using System.Collections.Generic;

namespace Brarovo.Front.Common.Ui.MvcFramework.Core
{
    /// <summary>
    /// Common base of screen and popup states. What a state registers with AddDisposable is
    /// disposed, once, when the state is disposed.
    /// </summary>
    public abstract class StateBase : IDisposable
    {
        private readonly List<IDisposable> disposables = new List<IDisposable>();

        protected T AddDisposable<T>(T disposable) where T : IDisposable
        {
            disposables.Add(disposable);
            return disposable;
        }

        public void Dispose()
        {
            // Taken last first; the list is emptied so a second Dispose releases nothing again.
            for (var i = disposables.Count - 1; i >= 0; i--)
            {
                var disposable = disposables[i];
                disposables.RemoveAt(i);
                disposable.Dispose();
            }
        }
    }
}
