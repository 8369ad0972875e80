namespace Ufida.T.EAP.Service
{
    /// <summary>
    /// The charset of the server's messages.
    /// </summary>
    public sealed class CharsetConstant
    {
        public const string EAP_DEFAULT_READ_CHARSET = "UTF-8";

        private CharsetConstant()
        {
        }
    }
}
