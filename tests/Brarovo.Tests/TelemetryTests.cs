using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Diagnostics.Metrics;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using Brarovo.Stubs.Telemetry;
using Brarovo.Telemetry;
using log4net;
using log4net.Appender;
using log4net.Config;
using Xunit;

namespace Brarovo.Tests
{
    public class TelemetryTests : IDisposable
    {
        private readonly OtlpReceiver receiver = new OtlpReceiver(FreePort());

        public TelemetryTests()
        {
            BrarovoTelemetry.Start(receiver.Endpoint, "session-1");
        }

        public void Dispose()
        {
            BrarovoTelemetry.Stop();
            receiver.Dispose();
        }

        internal static int FreePort()
        {
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint) probe.LocalEndpoint).Port;
            probe.Stop();
            return port;
        }

        private static Activity Inner(Action<BrarovoActivity> body, string name = "brarovo.test")
        {
            Activity inner;
            using (var activity = BrarovoActivity.TryStartActivity(name))
            {
                inner = Activity.Current;
                body(activity);
            }

            return inner;
        }

        [Fact]
        public void ActivityCarriesTagsEventsStatusAndExceptionsAndIsExported()
        {
            var inner = Inner(activity => activity
                .SetTag(TelemetryNames.TagOrderId, "order-7")
                .AddEvent(new ActivityEvent("brarovo.opened"))
                .SetStatus(ActivityStatusCode.Error, "broken")
                .RecordException(new InvalidOperationException("boom")));

            Assert.True(inner.IsStopped);
            Assert.Equal("order-7", inner.GetTagItem(TelemetryNames.TagOrderId));
            Assert.Equal(ActivityStatusCode.Error, inner.Status);
            Assert.Equal("broken", inner.StatusDescription);
            Assert.Equal(new[] { "brarovo.opened", "exception" }, inner.Events.Select(e => e.Name));
            Assert.Contains(inner.Events.Last().Tags,
                tag => tag.Key == TelemetryNames.ExceptionType && (string) tag.Value == typeof(InvalidOperationException).FullName);

            BrarovoTelemetry.Stop();
            Assert.True(receiver.TraceRequests > 0);
            Assert.Null(BrarovoActivity.TryStartActivity("brarovo.test"));
            Assert.Throws<ArgumentException>(() => BrarovoActivity.TryStartActivity(""));
        }

        [Theory]
        [InlineData(ActivityStatusCode.Unset, ActivityStatusCode.Error, "message")]
        [InlineData(ActivityStatusCode.Ok, ActivityStatusCode.Ok, null)]
        public void RecordExceptionFromStringsSetsErrorOnlyWithoutAnEarlierStatus(ActivityStatusCode earlier,
            ActivityStatusCode expected, string expectedDescription)
        {
            var inner = Inner(activity =>
            {
                activity.SetStatus(earlier);
                activity.RecordException("System.TimeoutException", "message", "at Somewhere()");
            });

            Assert.Equal(expected, inner.Status);
            Assert.Equal(expectedDescription, inner.StatusDescription);
            var exception = Assert.Single(inner.Events);
            Assert.Equal("at Somewhere()", exception.Tags.Single(tag => tag.Key == TelemetryNames.ExceptionStackTrace).Value);
        }

        [Fact]
        public void FailureReasonSetInNestedActivityReachesParentsAndOverridesOk()
        {
            Activity a, b, c;
            using (BrarovoActivity.TryStartActivity("brarovo.a"))
            {
                a = Activity.Current;
                a.SetStatus(ActivityStatusCode.Ok);
                using (BrarovoActivity.TryStartActivity("brarovo.b"))
                {
                    b = Activity.Current;
                    using (BrarovoActivity.TryStartActivity("brarovo.c"))
                    {
                        c = Activity.Current;
                        BrarovoActivity.SetFailureReason("payment declined");
                    }
                }
            }

            Assert.All(new[] { a, b, c }, activity => Assert.Equal(ActivityStatusCode.Error, activity.Status));
            Assert.Equal("payment declined", a.StatusDescription);
        }

        [Fact]
        public void FailureReasonStopsAtContextThatDoesNotSetStatusToParents()
        {
            Activity a, b, c;
            using (BrarovoActivity.TryStartActivity("brarovo.a"))
            {
                a = Activity.Current;
                using (BrarovoActivity.TryStartActivity("brarovo.b", setStatusToParents: false))
                {
                    b = Activity.Current;
                    using (BrarovoActivity.TryStartActivity("brarovo.c"))
                    {
                        c = Activity.Current;
                        BrarovoActivity.SetFailureReason("kitchen offline");
                    }
                }
            }

            Assert.Equal(ActivityStatusCode.Error, c.Status);
            Assert.Equal(ActivityStatusCode.Ok, b.Status);
            Assert.Equal(ActivityStatusCode.Ok, a.Status);
        }

        [Fact]
        public void StopByNameStopsInnermostUnstoppedAndStopCurrentStopsCurrent()
        {
            var outer = BrarovoActivity.TryStartActivity("brarovo.step");
            var outerInner = Activity.Current;
            var nested = BrarovoActivity.TryStartActivity("brarovo.step");
            var nestedInner = Activity.Current;
            var last = BrarovoActivity.TryStartActivity("brarovo.last");
            var lastInner = Activity.Current;

            BrarovoActivity.StopCurrentActivity(ActivityStatusCode.Error, "closed");
            Assert.True(lastInner.IsStopped);
            Assert.Equal(ActivityStatusCode.Error, lastInner.Status);

            BrarovoActivity.StopActivityByName("brarovo.step", ActivityStatusCode.Error, "cancelled");
            Assert.True(nestedInner.IsStopped);
            Assert.Equal("cancelled", nestedInner.StatusDescription);
            Assert.False(outerInner.IsStopped);
            BrarovoActivity.StopActivityByName("brarovo.step");
            Assert.True(outerInner.IsStopped);
            Assert.Equal(ActivityStatusCode.Ok, outerInner.Status);
            BrarovoActivity.StopActivityByName("brarovo.unknown");

            last.Dispose();
            nested.Dispose();
            outer.Dispose();
        }

        [Fact]
        public void MetricsExportLogsOneLinePerSuccessfulBatch()
        {
            var appender = new MemoryAppender();
            BasicConfigurator.Configure(LogManager.GetRepository(typeof(BrarovoTelemetry).Assembly), appender);
            using var meter = new Meter("brarovo.test_meter");
            meter.CreateCounter<long>("brarovo.test_counter").Add(3);

            BrarovoTelemetry.Stop();
            var sent = appender.GetEvents().Select(e => e.RenderedMessage).Where(m => m.StartsWith("Telemetry metrics sent")).ToArray();
            Assert.NotEmpty(sent);
            Assert.Equal(receiver.MetricRequests, sent.Length);
            Assert.StartsWith("Telemetry metrics sent: metrics=1, elapsedMs=", sent[0]);
            Assert.EndsWith($"SessionId=session-1, endpoint={receiver.Endpoint}/v1/metrics", sent[0]);

            // With no collector listening the export fails and nothing is logged.
            appender.Clear();
            receiver.Dispose();
            BrarovoTelemetry.Start(receiver.Endpoint, "session-2");
            meter.CreateCounter<long>("brarovo.second_counter").Add(1);
            BrarovoTelemetry.Stop();
            Assert.DoesNotContain(appender.GetEvents(), e => e.RenderedMessage.StartsWith("Telemetry metrics sent"));
            LogManager.GetRepository(typeof(BrarovoTelemetry).Assembly).ResetConfiguration();
        }

#if DEBUG
        [Theory]
        [InlineData("brarovo.pay", true)]
        [InlineData("process.pid", true)]
        [InlineData("brarovo.Pay", false)]
        [InlineData("brarovo.pay order", false)]
        [InlineData("  ", false)]
        public void NamesMustBeLowercaseWithoutWhitespace(string name, bool valid)
        {
            if (valid)
            {
                BrarovoActivity.TryStartActivity(name).Dispose();
            }
            else
            {
                Assert.Throws<InvalidOperationException>(() => BrarovoActivity.TryStartActivity(name));
            }
        }
#endif

        [Fact]
        public void AddMetricEventAddsTimestampedEventWithTags()
        {
            var inner = Inner(activity =>
            {
                activity.AddMetricEvent(TelemetryNames.MetricOrderItemPlus, TelemetryNames.TagAmount, 2);
                activity.AddMetricEvent(TelemetryNames.MetricFrontInitialized);
            });

            var events = inner.Events.ToArray();
            Assert.Equal(TelemetryNames.MetricOrderItemPlus, events[0].Name);
            Assert.Equal(2, events[0].Tags.Single(tag => tag.Key == TelemetryNames.TagAmount).Value);
            Assert.Empty(events[1].Tags);
            Assert.NotEqual(default, events[1].Timestamp);
        }
    }
}
