using System;

namespace Ufida.T.EAP.AopBase.Melverel.Tracer
{
    /// <summary>
    /// Traces one section of work: its entry, its exit, or the exception that ended it.
    /// </summary>
    public interface ITracer
    {
        void OnEntry();

        void OnExist();

        void OnException(Exception e);
    }
}
