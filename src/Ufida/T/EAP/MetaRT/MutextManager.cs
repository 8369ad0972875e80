using Ufida.T.EAP.Aop;
using Ufida.T.EAP.Mutex.Interface;

namespace Ufida.T.EAP.MetaRT
{
    /// <summary>
    /// Holds a function for the page while it works on it, through the mutex service.
    /// </summary>
    public static class MutextManager
    {
        /// <summary>
        /// Registers the function (lockString) of the page (url) as held by the current user; a
        /// MutexException tells who holds it already.
        /// </summary>
        public static void RegisterMutex(string url, string lockString)
        {
            (ServiceFactory.getService() as IMutex).RegisterFunction(url, lockString);
        }

        public static void CancelMutex(string url, string lockString)
        {
            (ServiceFactory.getService() as IMutex).LogoutFunction(url, lockString);
        }
    }
}
