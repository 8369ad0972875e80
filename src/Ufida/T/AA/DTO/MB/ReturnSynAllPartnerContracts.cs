using System;

namespace Ufida.T.AA.DTO.MB
{
    /// <summary>
    /// The return syn all partner contracts that IMBAACustomer.SynAllPartnerContracts returns.
    /// </summary>
    [Serializable]
    public class ReturnSynAllPartnerContracts
    {
    }
}
