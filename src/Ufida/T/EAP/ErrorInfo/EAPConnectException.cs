using System;

namespace Ufida.T.EAP.ErrorInfo
{
    /// <summary>
    /// A database connection or transaction could not be had; the arguments name the data source.
    /// </summary>
    [Serializable]
    public class EAPConnectException : Exception
    {
        public EAPConnectException(string message, object[] args)
            : base(args == null || args.Length == 0 ? message : message + " [" + string.Join(",", args) + "]")
        {
        }
    }
}
