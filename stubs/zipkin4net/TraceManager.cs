// Stand-in for zipkin4net's TraceManager (no registry serves zipkin4net): the registered tracers,
// which get each annotation recorded on a sampled trace while the manager is started.
using System;
using System.Collections.Generic;
using zipkin4net.Annotation;
using zipkin4net.Tracers;

namespace zipkin4net
{
    public static class TraceManager
    {
        private static readonly List<ITracer> tracers = new List<ITracer>();
        private static readonly Random random = new Random();

        public static float SamplingRate { get; set; }

        internal static bool Started { get; private set; }

        internal static ILogger Logger { get; private set; }

        public static void RegisterTracer(ITracer tracer)
        {
            lock (tracers)
            {
                tracers.Add(tracer);
            }
        }

        public static bool Start(ILogger logger)
        {
            Logger = logger;
            Started = true;
            return true;
        }

        public static void Stop()
        {
            Started = false;
            lock (tracers)
            {
                tracers.Clear();
            }
        }

        internal static bool Sample()
        {
            lock (random)
            {
                return random.NextDouble() < SamplingRate;
            }
        }

        internal static void Dispatch(Span span, IAnnotation annotation)
        {
            if (!Started)
            {
                return;
            }
            ITracer[] current;
            lock (tracers)
            {
                current = tracers.ToArray();
            }
            foreach (ITracer tracer in current)
            {
                tracer.Record(span, annotation);
            }
        }
    }
}
