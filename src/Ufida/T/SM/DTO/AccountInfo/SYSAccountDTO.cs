using System;

namespace Ufida.T.SM.DTO.AccountInfo
{
    /// <summary>
    /// An account set of an account administrator.
    /// </summary>
    [Serializable]
    public class SYSAccountDTO
    {
    }
}
