using System;
using System.Threading;
using Ufida.T.EAP.Aop.Handler;

namespace Ufida.T.EAP.Aop.Connection
{
    /// <summary>
    /// The context of the current thread, and this application's id.
    /// </summary>
    public sealed class GlobalContext
    {
        /// <summary>
        /// The prefix of a session's per-thread event key.
        /// </summary>
        public const string SESSION_KEY_PREFIX = "__broadcast_event_";

        private static readonly ThreadLocal<ContextClient> context = new ThreadLocal<ContextClient>(() => new ContextClient());

        private GlobalContext()
        {
        }

        public static ContextClient getContext()
        {
            return context.Value;
        }

        public static string getApplicationId()
        {
            return AppDomain.CurrentDomain.FriendlyName;
        }
    }
}
