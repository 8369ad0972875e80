using System;

namespace Ufida.T.EAP.Aop.Imp
{
    /// <summary>
    /// An error of the shared contexts of the framework.
    /// </summary>
    [Serializable]
    public class AOPBaseRuntimeException : Exception
    {
        public AOPBaseRuntimeException(string message)
            : base(message)
        {
        }
    }
}
