namespace Ufida.T.EAP.Aop.Ado
{
    /// <summary>
    /// The runtime of the framework and its system context.
    /// </summary>
    public sealed class UFRuntime
    {
        /// <summary>
        /// The system context of the runtime.
        /// </summary>
        public class SystemContext : Ufida.T.EAP.Aop.Ado.SystemContext
        {
        }

        private UFRuntime()
        {
        }
    }
}
