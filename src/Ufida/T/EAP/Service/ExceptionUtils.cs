using System;

namespace Ufida.T.EAP.Service
{
    /// <summary>
    /// Texts of exceptions for the logs.
    /// </summary>
    public sealed class ExceptionUtils
    {
        private ExceptionUtils()
        {
        }

        public static string ExceptionMessag(string where, Exception e)
        {
            return where + ": " + e;
        }
    }
}
