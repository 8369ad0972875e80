using System;

namespace Ufida.T.EAP.Portal.Interface
{
    /// <summary>
    /// The digital signature of the signed-in account's registration.
    /// </summary>
    [Serializable]
    public class DigitalSignInfo
    {
        /// <summary>
        /// The registration number the signature was issued for.
        /// </summary>
        public string EmptyNumber { get; set; }
    }
}
