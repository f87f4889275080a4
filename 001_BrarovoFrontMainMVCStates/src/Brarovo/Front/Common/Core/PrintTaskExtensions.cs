using System.Linq;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Threading.Tasks;
using log4net;
using Brarovo.CashServer.Data;
using Brarovo.Framework.Common;

namespace Brarovo.Front.Common.Core
{
    public static class PrintTaskExtensions
    {
        private static readonly ILog Log = LogFactory.Instance.GetLogger(typeof(PrintTaskExtensions));

        /// <summary>Logs a print that failed or that the agent did not accept.</summary>
        public static Task ContinueWithStandardPrintContinuation(this Task<AgentPostResult[]> task)
        {
            return task.ContinueWith(t =>
            {
                if (t.Status != TaskStatus.RanToCompletion)
                {
                    Log.Error("Printing failed.", t.Exception);
                    return;
                }

                foreach (var result in t.Result.Where(result => !result.Success))
                    Log.Warn($"Printing failed: {result.ErrorMessage}");
            }, TaskScheduler.Default);
        }

        /// <summary>Rethrows the task's exception on the UI thread, so a failure off it is not lost.</summary>
        public static Task RethrowExceptionToUiThread(this Task task)
        {
            return task.ContinueWith(
                t => UiDispatcher.ExecuteAsync(() => ExceptionDispatchInfo.Capture(t.Exception.GetBaseException()).Throw()),
                CancellationToken.None, TaskContinuationOptions.OnlyOnFaulted, TaskScheduler.Default);
        }
    }
}
