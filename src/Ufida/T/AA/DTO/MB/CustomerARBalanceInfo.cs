using System;

namespace Ufida.T.AA.DTO.MB
{
    /// <summary>
    /// The customer AR balance info that IMBAACustomer.GetCustomerARBalanceInfo returns.
    /// </summary>
    [Serializable]
    public class CustomerARBalanceInfo
    {
    }
}
