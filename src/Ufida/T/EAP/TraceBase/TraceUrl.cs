using System;

namespace Ufida.T.EAP.TraceBase
{
    /// <summary>
    /// A URL (or part of one) on the tracing white or black list.
    /// </summary>
    [Serializable]
    public class TraceUrl
    {
        public string Url { get; set; }
    }
}
