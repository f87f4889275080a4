/*
 * Wraps OpenTelemetry tracing and metric export with status bookkeeping. LoggingMetricExporter
 * sends metric batches through the OTLP exporter and logs each successful send with its duration.
 * BrarovoActivity holds an inner Activity from BrarovoTelemetry.InternalStartActivity and, when
 * one exists, attaches a BrarovoActivityContext to it as a custom property. The static
 * SetFailureReason stores a reason on the contexts of the current activity and of its parents.
 * When a context is disposed, a stored reason becomes an Error status. BrarovoActivity.Dispose
 * disposes the context before the inner activity, so the status is set before the activity stops.
 */
using System;
using System.Diagnostics;
using log4net;
using OpenTelemetry;
using OpenTelemetry.Exporter;
using OpenTelemetry.Metrics;
using OpenTelemetry.Resources;
using OpenTelemetry.Trace;
using Brarovo.Framework.Common;

namespace Brarovo.Telemetry
{
    internal sealed class LoggingMetricExporter : OtlpMetricExporter
    {
        private static readonly ILog Log = LogFactory.Instance.GetLogger(typeof(LoggingMetricExporter));

        /// <summary>
        /// Used only in the success log line; the base exporter takes its target from the options
        /// passed to base.
        /// </summary>
        private readonly string endpoint;
        private readonly string sessionId;

        public LoggingMetricExporter(OtlpExporterOptions options, string metricsEndpoint, string sessionId)
            : base(options)
        {
            this.endpoint = metricsEndpoint;
            this.sessionId = sessionId;
        }

        public override ExportResult Export(in Batch<Metric> batch)
        {
            var stopwatch = Stopwatch.StartNew();

            var exportResult = base.Export(in batch);

            stopwatch.Stop();
            // Failed results go back to the caller without a log entry; only successful batches
            // are logged.
            if (exportResult == ExportResult.Success)
            {
                Log.Info($"Telemetry metrics sent: metrics={batch.Count}, elapsedMs={stopwatch.ElapsedMilliseconds}, SessionId={sessionId}, endpoint={endpoint}");
            }

            return exportResult;
        }
    }

    /// <summary>
    /// Wraps a real Activity obtained from BrarovoTelemetry. Every member forwards to that inner
    /// activity and does nothing when it is null.
    /// </summary>
    public sealed class BrarovoActivity : Activity
    {
        private readonly Activity activity;
        private readonly BrarovoActivityContext context;
        private bool disposed;

        /// <summary>
        /// The base Activity built from operationName is only a wrapper and is never started here.
        /// All tracing goes to the inner activity, which stays null when InternalStartActivity
        /// yields none, and then no context is created.
        /// </summary>
        private BrarovoActivity(string operationName, bool setStatusToParents) : base(operationName)
        {
            activity = BrarovoTelemetry.InternalStartActivity(operationName);

            if (activity == null)
                return;

            context = BrarovoActivityContext.Begin(activity, setStatusToParents);
        }

        /// <summary>
        /// Returns null instead of an inactive wrapper when no inner activity was started, so
        /// callers need a null check or ?. before use. A null or empty name throws before any
        /// activity is created.
        /// </summary>
        public static BrarovoActivity TryStartActivity(string operationName, bool setStatusToParents = true)
        {
            if (string.IsNullOrEmpty(operationName))
                throw new ArgumentException("Operation name cannot be null or empty", nameof(operationName));

            var span = new BrarovoActivity(operationName, setStatusToParents);
            if (span.activity != null)
                return span;

            return null;
        }

        public BrarovoActivity SetTag(string key, object value)
        {
            activity?.SetTag(key, value);
            return this;
        }

        public BrarovoActivity AddEvent(ActivityEvent e)
        {
            activity?.AddEvent(e);
            return this;
        }

        public BrarovoActivity SetStatus(ActivityStatusCode code, string description = null)
        {
            activity?.SetStatus(code, description);
            return this;
        }

        public void RecordException(Exception ex)
        {
            activity?.RecordException(ex);
        }

        public void RecordException(string exceptionType, string exceptionMessage, string stackTrace)
        {
            var tags = new ActivityTagsCollection
            {
                { TelemetryNames.ExceptionType, exceptionType },
                { TelemetryNames.ExceptionMessage, exceptionMessage },
                { TelemetryNames.ExceptionStackTrace, stackTrace }
            };
            activity?.AddEvent(new ActivityEvent(TelemetryNames.ExceptionEventName, default, tags));
			// Error is set only while the status is still Unset, so an earlier Ok or Error from
			// SetStatus is kept; the event is added in either case.
			if (activity?.Status == ActivityStatusCode.Unset)
				activity.SetStatus(ActivityStatusCode.Error, exceptionMessage);
        }

        public static void SetFailureReason(string reason)
        {
	        BrarovoActivityContext.SetFailureReason(reason);
        }

        public static void StopActivityByName(
            string activityName,
            ActivityStatusCode statusCode = ActivityStatusCode.Ok,
            string description = null)
        {
            // The nearest activity with that name that is not yet stopped, searching from
            // Activity.Current up through its parents.
            var activity = FindRecentActivityByName(activityName);
            if (activity == null)
                return;

            activity.SetStatus(statusCode, description);
            // This disposes the raw Activity, not a BrarovoActivity, so an attached
            // BrarovoActivityContext is not disposed here and a stored failure reason does not
            // replace the status given.
            activity.Dispose();
        }

        public static void StopCurrentActivity(
            ActivityStatusCode statusCode = ActivityStatusCode.Ok,
            string description = null)
        {
            // Activity.Current is ambient, so this stops whatever activity is current on this
            // async flow, which may not be a BrarovoActivity.
            var activity = Current;
            if (activity == null)
                return;

            activity.SetStatus(statusCode, description);
            activity.Dispose();
        }

        private static Activity FindRecentActivityByName(string operationName)
        {
            for (var activity = Current; activity != null; activity = activity.Parent)
            {
                if (activity.OperationName == operationName && !activity.IsStopped)
                    return activity;
            }

            return null;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposed)
                return;

            disposed = true;

            // The context sets the final status first; the finally block still stops the inner
            // activity if that throws. The disposed flag makes a second call do nothing.
            try
            {
                context?.Dispose();
            }
            finally
            {
                activity?.Dispose();
            }
        }
    }

    public sealed class BrarovoActivityContext : IDisposable
    {
        /// <summary>
        /// Key under which Begin stores the context on its activity and under which
        /// SetFailureReason looks it up on each activity in the chain.
        /// </summary>
        private const string ContextKey = nameof(BrarovoActivityContext); 
        private readonly Activity activity;
        private string failureReason;
        private bool disposed;

        public bool SetStatusToParents { get; set; } = true;

        private BrarovoActivityContext(Activity activity)
        {
            this.activity = activity ?? throw new ArgumentNullException(nameof(activity));
        }

        internal static BrarovoActivityContext Begin(Activity activity, bool setStatusToParents = true)
        {
            if (activity == null)
                throw new ArgumentNullException(nameof(activity)); 

            var context = new BrarovoActivityContext(activity)
            {
                SetStatusToParents = setStatusToParents
            };
            activity.SetCustomProperty(ContextKey, context);
            return context;
        }

        internal static void SetFailureReason(string reason)
        {
            // With no current activity the call returns before the reason is checked, so a blank
            // reason throws only when an activity is current.
            var activity = Activity.Current;
            if (activity == null)
                return;

            if (string.IsNullOrWhiteSpace(reason))
                throw new ArgumentException("Failure reason cannot be null or empty", nameof(reason));

            if (activity.GetCustomProperty(ContextKey) is BrarovoActivityContext currentContext)
            {
                currentContext.failureReason = reason;
            }

            // Example: current C has a context, and its parents are P1 (context,
            // SetStatusToParents true), P2 (no context), P3 (context, false) and P4. The reason
            // goes to C and P1, P2 is skipped, and the walk stops at P3 without writing to P3 or
            // P4. The current activity's own SetStatusToParents is never consulted.
            for (var parent = activity.Parent; parent != null; parent = parent.Parent)
            {
                if (parent.GetCustomProperty(ContextKey) is BrarovoActivityContext context)
                {
                    if (!context.SetStatusToParents)
                        break;

                    context.failureReason = reason;
                }
            }
        }


        internal string GetAndClearFailureReason()
        {
            var reason = failureReason;
            // Clearing makes a stored reason apply only once.
            failureReason = null;
            return reason;
        }

        public void Dispose()
        {
            if (disposed)
                return; 

            disposed = true;

            var reason = GetAndClearFailureReason(); 

            // A stored reason replaces any status with Error, even Ok. Without one, only an Unset
            // status becomes Ok, so an Error set earlier stays.
            if (!string.IsNullOrEmpty(reason))
            {
                activity.SetStatus(
                    ActivityStatusCode.Error,
                    reason);
            }
            else if (activity.Status == ActivityStatusCode.Unset)
            {
                activity.SetStatus(ActivityStatusCode.Ok);
            }
        }
    }
}
