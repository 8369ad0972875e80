/*
 * Picks a handler by the exception's runtime type. The tests run in order and the first match
 * wins, so a listed type takes precedence over any base type listed after it.
 */
using System;
using Ufida.T.UIP.ExceptionHandler;
using Ufida.T.EAP.ErrorInfo;

namespace Ufida.T.UIP.Base.ExceptionHandler
{
    public class ExceptionHandlerFactory
    {
        public static IExceptionHandler GetExceptionHandler(Exception exc)
        {
            if (exc is IntercurrentException)
            {
                return new ConcurrencyExceptionHandler(exc);
            }
            if (exc is PlatformException)
            {
                return new PlatformExceptionHandler(exc as PlatformException);
            }
            if (exc is SessionException)
            {
                return new SessionExceptionHandler(exc as SessionException);
            }
            if (exc is BusinessException)
            {
                return new BusinessExceptionHandler(exc as BusinessException);
            }
            if (exc is MutexException)
            {
                return new MutexExceptionHandler(exc as MutexException);
            }
            if (exc is MemoryCheckException)
            {
                return new MemoryCheckExceptionHandler(exc as MemoryCheckException);
            }
            // Any other exception, and null, falls through to the default handler, which logs it
            // during construction.
            return new DefaultExceptionHandler(exc);
        }
    }
}
