// Stand-in for zipkin4net's Trace (no registry serves zipkin4net): a trace id with its current
// span, the trace of the current logical call, and children made by Clone or Child. Record adds
// an annotation to the current span and hands it to the registered tracers (TraceManager).
using System;
using System.Net;
using System.Runtime.Remoting.Messaging;
using System.Threading;
using zipkin4net.Annotation;

namespace zipkin4net
{
    public class Trace : IDisposable
    {
        private const string CurrentKey = "zipkin4net.Trace.Current";
        private static long lastId = DateTime.UtcNow.Ticks;

        private readonly string serviceName;

        public Trace(string serviceName, long? traceId, long? parentSpanId)
        {
            this.serviceName = serviceName;
            TraceId = traceId ?? NextId();
            CurentSpan = new Span(TraceId, parentSpanId, NextId());
            Sampled = true;
            DefaultEndPoint = new IPEndPoint(IPAddress.Loopback, 0);
        }

        /// <summary>
        /// A trace of the id given, sampled at TraceManager.SamplingRate.
        /// </summary>
        public static Trace Create(long traceId, long? parentSpanId)
        {
            Trace trace = new Trace(null, traceId, parentSpanId);
            trace.Sampled = TraceManager.Sample();
            return trace;
        }

        /// <summary>
        /// The trace of the current logical call, or null.
        /// </summary>
        public static Trace Current
        {
            get { return (Trace)CallContext.LogicalGetData(CurrentKey); }
            set { CallContext.LogicalSetData(CurrentKey, value); }
        }

        public long TraceId { get; private set; }

        public Span CurentSpan { get; private set; }

        public Span CurrentSpan
        {
            get { return CurentSpan; }
        }

        public bool Sampled { get; set; }

        public IPEndPoint DefaultEndPoint { get; set; }

        public bool HasLocalEndpoint { get; private set; }

        /// <summary>
        /// A trace of the same id whose span is a child of this trace's span.
        /// </summary>
        public Trace Clone()
        {
            Trace child = new Trace(serviceName, TraceId, CurentSpan.SpanId);
            child.Sampled = Sampled;
            child.DefaultEndPoint = DefaultEndPoint;
            return child;
        }

        public Trace Child()
        {
            return Clone();
        }

        public void Record(IAnnotation annotation)
        {
            CurentSpan.AddAnnotation(annotation, DateTime.Now);
            if (Sampled)
            {
                TraceManager.Dispatch(CurentSpan, annotation);
            }
        }

        /// <summary>
        /// Names the local end point after the thread the trace runs on.
        /// </summary>
        public void UpdateUsualEndPoint(Thread thread)
        {
            CurentSpan.ThreadName = thread.Name ?? thread.ManagedThreadId.ToString();
            HasLocalEndpoint = true;
        }

        public void Dispose()
        {
            if (Current == this)
            {
                Current = null;
            }
        }

        private static long NextId()
        {
            return Interlocked.Increment(ref lastId);
        }
    }
}
