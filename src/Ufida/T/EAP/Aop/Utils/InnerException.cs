using System.Reflection;
using System.Runtime.ExceptionServices;

namespace Ufida.T.EAP.Aop.Utils
{
    /// <summary>
    /// Unwraps the exception a service method threw through reflection.
    /// </summary>
    public sealed class InnerException
    {
        private InnerException()
        {
        }

        /// <summary>
        /// Rethrows the service's own exception with its stack trace.
        /// </summary>
        public static void ExceptionUtil(TargetInvocationException ex)
        {
            ExceptionDispatchInfo.Capture(ex.InnerException ?? ex).Throw();
        }
    }
}
