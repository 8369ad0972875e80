using System;

namespace Ufida.T.EAP.ExceptionSys
{
    /// <summary>
    /// A call context could not be made.
    /// </summary>
    [Serializable]
    public class ContextException : Exception
    {
        public ContextException(string message, Exception inner)
            : base(message, inner)
        {
        }
    }
}
