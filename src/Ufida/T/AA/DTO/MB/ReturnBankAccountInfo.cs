using System;

namespace Ufida.T.AA.DTO.MB
{
    /// <summary>
    /// The return bank account info that IMBBaseInfo.GetBankAccount returns.
    /// </summary>
    [Serializable]
    public class ReturnBankAccountInfo
    {
    }
}
