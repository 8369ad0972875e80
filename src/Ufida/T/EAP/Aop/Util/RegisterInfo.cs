using System;

namespace Ufida.T.EAP.Aop.Util
{
    /// <summary>
    /// The rest of RegisterInfo: what a client registers its connection with.
    /// </summary>
    public sealed partial class RegisterInfo
    {
        /// <summary>
        /// The client's user agent.
        /// </summary>
        [Serializable]
        public sealed class ClientUserInfo
        {
            public string UserAgent { get; set; }
        }

        public byte[][] cuids;
        public string sessionid;
        public int sessionout;
        public int unregister;
        public ClientUserInfo userInfo = new ClientUserInfo();
    }
}
