using System;

namespace Ufida.T.AA.DTO.SyncData
{
    /// <summary>
    /// The CC to TC bank account DTO that IBaseInfoService.BankAccountCallBack takes.
    /// </summary>
    [Serializable]
    public class CCToTCBankAccountDTO
    {
    }
}
