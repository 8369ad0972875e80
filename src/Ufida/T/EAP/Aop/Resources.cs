using Ufida.T.EAP.DataStruct.Context;

namespace Ufida.T.EAP.Aop
{
    /// <summary>
    /// The framework's shared resources: the call context of the current thread, and the names
    /// of its logs.
    /// </summary>
    public sealed class Resources
    {
        /// <summary>
        /// The log of the MRU caches' evictions.
        /// </summary>
        public const string XmlMRUKeyEndPlug = "MRUKeyEndPlug";

        private static readonly System.Threading.ThreadLocal<CallContext> context =
            new System.Threading.ThreadLocal<CallContext>(() => new CallContext());

        private Resources()
        {
        }

        public static CallContext getCallContext()
        {
            return context.Value;
        }
    }
}
