using System;

namespace Ufida.T.AA.DTO.MB
{
    /// <summary>
    /// The return syn partner contracts that IMBAACustomer.SynPartnerContracts returns.
    /// </summary>
    [Serializable]
    public class ReturnSynPartnerContracts
    {
    }
}
