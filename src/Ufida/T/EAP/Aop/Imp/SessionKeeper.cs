using System.Web;
using Ufida.T.EAP.DataStruct.Context;

namespace Ufida.T.EAP.Aop.Imp
{
    /// <summary>
    /// Keeps one session object of type T for each web request.
    /// </summary>
    public sealed class SessionKeeper<T> where T : ISession, new()
    {
        private static readonly string key = typeof(SessionKeeper<T>).FullName;

        private SessionKeeper()
        {
        }

        public static ISession GetSession()
        {
            HttpContext context = HttpContext.Current;
            if (context == null)
            {
                return new T();
            }
            ISession session = context.Items[key] as ISession;
            if (session == null)
            {
                session = new T();
                context.Items[key] = session;
            }
            return session;
        }
    }
}
