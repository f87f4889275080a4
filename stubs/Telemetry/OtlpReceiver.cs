// Stand-in for an OpenTelemetry collector: a small OTLP/HTTP receiver on 127.0.0.1 that answers 200 to the
// exporters' POSTs on /v1/traces and /v1/metrics and counts what arrived. It does not decode the payloads.
using System;
using System.IO;
using System.Net;
using System.Threading;
using System.Threading.Tasks;

namespace Brarovo.Stubs.Telemetry
{
    /// <summary>
    /// A background loop serves requests one at a time and reads each whole body. Only POSTs
    /// answered 200 add their length to BytesReceived, and everything else gets 404. Dispose stops
    /// the listener, which ends the loop, and waits up to five seconds for it.
    /// </summary>
    public sealed class OtlpReceiver : IDisposable
    {
        private readonly HttpListener listener = new HttpListener();
        private readonly Task loop;
        private int traceRequests;
        private int metricRequests;
        private long bytesReceived;

        public OtlpReceiver(int port)
        {
            Endpoint = $"http://127.0.0.1:{port}";
            listener.Prefixes.Add(Endpoint + "/");
            listener.Start();
            loop = Task.Run(ServeAsync);
        }

        public string Endpoint { get; }

        public int TraceRequests => Volatile.Read(ref traceRequests);

        public int MetricRequests => Volatile.Read(ref metricRequests);

        public long BytesReceived => Interlocked.Read(ref bytesReceived);

        private async Task ServeAsync()
        {
            while (listener.IsListening)
            {
                HttpListenerContext context;
                try
                {
                    context = await listener.GetContextAsync();
                }
                catch (Exception) when (!listener.IsListening)
                {
                    return;
                }

                var request = context.Request;
                var body = new MemoryStream();
                await request.InputStream.CopyToAsync(body);
                context.Response.StatusCode = 404;
                if (request.HttpMethod == "POST")
                {
                    if (request.Url!.AbsolutePath == "/v1/traces")
                    {
                        Interlocked.Increment(ref traceRequests);
                        context.Response.StatusCode = 200;
                    }
                    else if (request.Url.AbsolutePath == "/v1/metrics")
                    {
                        Interlocked.Increment(ref metricRequests);
                        context.Response.StatusCode = 200;
                    }

                    if (context.Response.StatusCode == 200)
                    {
                        Interlocked.Add(ref bytesReceived, body.Length);
                    }
                }

                context.Response.Close();
            }
        }

        public void Dispose()
        {
            if (!listener.IsListening)
            {
                return;
            }

            listener.Stop();
            listener.Close();
            try
            {
                loop.Wait(TimeSpan.FromSeconds(5));
            }
            catch (AggregateException)
            {
            }
        }
    }
}
