using System;
using System.Collections.Concurrent;
using System.Diagnostics;
using Ufida.T.EAP.Logging;

namespace Ufida.T.EAP.Aop.Util
{
    /// <summary>
    /// Timing of the framework's own calls.
    /// </summary>
    public sealed class OpenTspan
    {
        private OpenTspan()
        {
        }

        /// <summary>
        /// Times a call from StartCall to EndCall and logs how long it took.
        /// </summary>
        public sealed class SimpleTracer
        {
            private static readonly SimpleTracer instance = new SimpleTracer();
            private static readonly ILog log = LogManager.GetLogger(typeof(SimpleTracer));
            private readonly ConcurrentDictionary<string, Stopwatch> calls = new ConcurrentDictionary<string, Stopwatch>();

            private SimpleTracer()
            {
            }

            public static SimpleTracer Instance
            {
                get { return instance; }
            }

            /// <summary>
            /// Starts timing a call of the class's method; the id ends it.
            /// </summary>
            public string StartCall(string className, string methodName)
            {
                string id = className + "." + methodName + "#" + Guid.NewGuid().ToString("N");
                calls[id] = Stopwatch.StartNew();
                return id;
            }

            public void EndCall(string id, string className)
            {
                Stopwatch watch;
                if (id != null && calls.TryRemove(id, out watch))
                {
                    log.Debug(id + " " + watch.ElapsedMilliseconds + "ms");
                }
            }
        }
    }
}
