using System;

namespace Ufida.T.SM.DTO.AccountInfo
{
    /// <summary>
    /// The information of an account set as a client device lists it.
    /// </summary>
    [Serializable]
    public class AccountAttachDTO
    {
    }
}
