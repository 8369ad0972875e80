using System;

namespace Ufida.T.AA.DTO.MB
{
    /// <summary>
    /// The single customer info entity that IMBAACustomer.GetCustomerInfoByID returns.
    /// </summary>
    [Serializable]
    public class SingleCustomerInfoEntity
    {
    }
}
