using System;

namespace Ufida.T.SM.DTO.AccountInfo
{
    /// <summary>
    /// What an operator on the base information of an account set is handed.
    /// </summary>
    [Serializable]
    public class AccBaseInfoOperatorContext
    {
    }
}
