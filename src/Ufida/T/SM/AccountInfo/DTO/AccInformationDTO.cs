using System;

namespace Ufida.T.SM.AccountInfo.DTO
{
    using DTO = Ufida.T.EAP.Domains.DTO;

    /// <summary>
    /// An account information setting (a system option and its value).
    /// </summary>
    [Serializable]
    public class AccInformationDTO : Ufida.T.EAP.DataStruct.Context.AccountInfoDTO
    {
        public string Value { get; set; }
    }
}
