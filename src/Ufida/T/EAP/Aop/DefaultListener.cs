namespace Ufida.T.EAP.Aop
{
    /// <summary>
    /// The callback listener of synchronous calls, which take no callback.
    /// </summary>
    public sealed class DefaultListener
    {
        private static readonly DefaultListener instance = new DefaultListener();

        private DefaultListener()
        {
        }

        public static DefaultListener INSTANCE()
        {
            return instance;
        }
    }
}
