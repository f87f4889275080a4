using System;
using System.Collections.Generic;

namespace Brarovo.Front.Common
{
    /// <summary>
    /// Work queued for the UI thread; the navigator runs it once its current step is over.
    /// </summary>
    public static class UiDispatcher
    {
        private static readonly Queue<Action> pending = new Queue<Action>();

        public static void ExecuteAsync(Action action)
        {
            pending.Enqueue(action);
        }

        internal static void RunPending()
        {
            while (pending.Count > 0)
            {
                pending.Dequeue()();
            }
        }
    }
}
