/*
 * Exports the Brarovo activity source and the prefixed meters over OTLP HTTP/protobuf, both tagged
 * with service name Brarovo and the session id. Start and Stop share the two provider fields under
 * one lock: Start does nothing while a tracer provider exists, and Stop flushes, disposes and
 * clears both, so Start can run again. InternalStartActivity validates the name and gives null
 * while stopped, so callers must allow for a null activity.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using OpenTelemetry;
using OpenTelemetry.Exporter;
using OpenTelemetry.Metrics;
using OpenTelemetry.Resources;
using OpenTelemetry.Trace;

namespace Brarovo.Telemetry
{
    /// <summary>
    /// Starts and stops the export of Brarovo traces and metrics to an OTLP/HTTP collector.
    /// Activities are started only while telemetry is started.
    /// </summary>
    public static class BrarovoTelemetry
    {
        private const string SourceName = "Brarovo";

        public static readonly ActivitySource ActivitySource = new ActivitySource(SourceName);

        private static readonly object SyncRoot = new object();
        private static TracerProvider tracerProvider;
        private static MeterProvider meterProvider;

        /// <summary>
        /// Starts exporting to the collector at <paramref name="endpoint"/> (e.g. http://127.0.0.1:4318).
        /// Meters whose names start with the "brarovo." prefix are exported.
        /// </summary>
        public static void Start(string endpoint, string sessionId)
        {
            lock (SyncRoot)
            {
                // A second Start while started keeps the first endpoint and session id; call Stop
                // first to change them.
                if (tracerProvider != null)
                    return;

                // Trailing slashes are trimmed so the signal paths join cleanly, e.g. "host:4318/"
                // becomes "host:4318" before "/v1/traces" is added.
                var baseUri = endpoint.TrimEnd('/');
                var resource = ResourceBuilder.CreateDefault()
                    .AddService(SourceName)
                    .AddAttributes(new[] { new KeyValuePair<string, object>("session.id", sessionId) });

                tracerProvider = Sdk.CreateTracerProviderBuilder()
                    .SetResourceBuilder(resource)
                    .AddSource(SourceName)
                    .AddOtlpExporter(options =>
                    {
                        // With HTTP/protobuf an explicitly set Endpoint is used as is, which is
                        // why the signal path is appended here.
                        options.Endpoint = new Uri(baseUri + "/v1/traces");
                        options.Protocol = OtlpExportProtocol.HttpProtobuf;
                    })
                    .Build();

                var metricsEndpoint = baseUri + "/v1/metrics";
                // Metrics go through LoggingMetricExporter, which gets these options plus the raw
                // endpoint and session id; the periodic reader pushes to it on its default
                // interval.
                var metricOptions = new OtlpExporterOptions
                {
                    Endpoint = new Uri(metricsEndpoint),
                    Protocol = OtlpExportProtocol.HttpProtobuf
                };
                meterProvider = Sdk.CreateMeterProviderBuilder()
                    .SetResourceBuilder(resource)
                    .AddMeter(TelemetryNames.Prefix + "*")
                    .AddReader(new PeriodicExportingMetricReader(
                        new LoggingMetricExporter(metricOptions, metricsEndpoint, sessionId)))
                    .Build();
            }
        }

        /// <summary>
        /// Flushes what is pending and stops both providers.
        /// </summary>
        public static void Stop()
        {
            lock (SyncRoot)
            {
                // Both providers are flushed before either is disposed, so pending spans and the
                // last metric interval are sent. The null-conditional calls let Stop run when
                // never started or already stopped.
                tracerProvider?.ForceFlush();
                meterProvider?.ForceFlush();
                tracerProvider?.Dispose();
                meterProvider?.Dispose();
                tracerProvider = null;
                meterProvider = null;
            }
        }

        internal static Activity InternalStartActivity(string name)
        {
            // The name is checked even while telemetry is stopped.
            TelemetryNames.AssertValidName(name);

            // Even with a provider, StartActivity gives null when no listener samples the
            // activity, so a non-null result is still not guaranteed.
            if (tracerProvider == null)
                return null;

            return ActivitySource.StartActivity(name);
        }
    }
}
