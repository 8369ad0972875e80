/*
 * Attaches annotations to a span, stamped with the trace's default endpoint. A null trace makes it
 * do nothing, and any exception is swallowed so tracing cannot break the traced call.
 */
using System;
using zipkin4net;
using zipkin4net.Annotation;
using zipkin4net.Tracers.Zipkin;
        namespace Ufida.T.EAP.AopBase.Melverel.Tracer{
	public static class TraceExtension{
		public static void Record(this Trace trace, Span span, IAnnotation annotation){
			if (trace == null)
				return;

			try{
                 annotation.Endpoint = trace.DefaultEndPoint;
                 span.AddAnnotation(annotation, GetUtcNow());
            }catch(Exception ex) { ex.ToString(); }
		}

		public static void Record(this Trace trace, Span span, IAnnotation annotation, DateTime dateTime)
		{
			if (trace == null)
				return;

			try
			{
					annotation.Endpoint = trace.DefaultEndPoint;
					span.AddAnnotation(annotation,(long) dateTime.ConvertToLongTimeStamp());
			}
			catch { }
		}

		public static DateTime GetUtcNow()
		{
				// Returns the local clock time; the first Record overload and the
				// SectionSampleTracer timings take their timestamps from it.
				return DateTime.Now;
		}
	}
}
