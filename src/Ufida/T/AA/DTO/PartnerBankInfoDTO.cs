using System;

namespace Ufida.T.AA.DTO
{
    /// <summary>
    /// The partner bank info DTO that IPartnerService.Create_BankInfo takes.
    /// </summary>
    [Serializable]
    public class PartnerBankInfoDTO
    {
    }
}
