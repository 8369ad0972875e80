namespace Ufida.T.EAP.Aop
{
    /// <summary>
    /// Constants of the service proxies.
    /// </summary>
    public sealed class InnerConstant
    {
        public const string EMPTY = "";

        /// <summary>
        /// The key of the default asynchronous service, which needs no registration.
        /// </summary>
        public const string SERVICE_ASYNC_IDKEY = "__service_async__";

        private InnerConstant()
        {
        }
    }
}
