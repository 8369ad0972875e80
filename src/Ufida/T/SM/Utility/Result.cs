using System;

namespace Ufida.T.SM.Utility
{
    /// <summary>
    /// The result of a cloud call: a code (negative on failure), its message and what it returns.
    /// </summary>
    [Serializable]
    public class Result
    {
        public int ResultCode { get; set; }

        public string ResultMessage { get; set; }

        public object Attach { get; set; }

        public string CrossReferenceKey { get; set; }
    }
}
