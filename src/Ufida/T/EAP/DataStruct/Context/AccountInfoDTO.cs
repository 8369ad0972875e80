using System;

namespace Ufida.T.EAP.DataStruct.Context
{
    /// <summary>
    /// An account-set characteristic (subsystem code, name and value) read and updated through AccountInfo.
    /// </summary>
    [Serializable]
    public class AccountInfoDTO : Ufida.T.EAP.Domains.DTO
    {
        public string Value { get; set; }
    }
}
