namespace Ufida.T.EAP.Aop.Util
{
    using System;
    using System.Runtime.CompilerServices;

    [Serializable]
    public sealed class RegisterInfo
    {
        /// <summary>
        /// Binary serialization stores these private fields by name, so renaming or removing one
        /// breaks reading data serialized before.
        /// </summary>
        private byte register;
        private string cuid;
        private byte longConn;
        private string username;
        private string password;
        private byte webCall;
        private string sessionID;
        private int sessionTimeOut;
        private byte isSwitch;
    }
}
