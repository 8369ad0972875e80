/*
 * Serializable registration record. It holds a register code, a cuid, credentials, session id and
 * timeout, and the byte fields longConn, webCall and isSwitch.
 */
namespace Ufida.T.EAP.Aop.Util
{
    using System;
    using System.Runtime.CompilerServices;

    [Serializable]
    public sealed partial class RegisterInfo
    {
        private byte register;
        private string cuid;
        public byte longConn;
        public string username;
        public string password;
        public byte webCall;
        private string sessionID;
        private int sessionTimeOut;
        public byte isSwitch;
    }
}
