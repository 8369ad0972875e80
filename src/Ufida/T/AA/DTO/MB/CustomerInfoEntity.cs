using System;

namespace Ufida.T.AA.DTO.MB
{
    /// <summary>
    /// The customer info entity that IMBAACustomer.GetCustomerInfo returns.
    /// </summary>
    [Serializable]
    public class CustomerInfoEntity
    {
    }
}
