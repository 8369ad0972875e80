using System;

namespace Ufida.T.EAP.Utils.SSO.DTO
{
    /// <summary>
    /// A token of the single sign-on.
    /// </summary>
    [Serializable]
    public class SSOToken
    {
        /// <summary>
        /// The address that signs the user in automatically.
        /// </summary>
        public string autoLoginUrl { get; set; }
    }
}
