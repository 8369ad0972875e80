using System;

namespace Ufida.T.CloudAuthentication.Interface.Common
{
    /// <summary>
    /// The current user as the cloud knows it.
    /// </summary>
    [Serializable]
    public class CloudUserDTO
    {
        public string UserCode { get; set; }
    }
}
