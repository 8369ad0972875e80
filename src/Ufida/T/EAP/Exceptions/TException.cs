using System;

namespace Ufida.T.EAP.Exceptions
{
    /// <summary>
    /// An error of the framework's caches.
    /// </summary>
    [Serializable]
    public class TException : Exception
    {
        public TException(string message)
            : base(message)
        {
        }
    }
}
