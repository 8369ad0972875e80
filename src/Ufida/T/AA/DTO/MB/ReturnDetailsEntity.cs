using System;

namespace Ufida.T.AA.DTO.MB
{
    /// <summary>
    /// The return details entity that IMBAACustomer.GetMonthNewCustomerList returns.
    /// </summary>
    [Serializable]
    public class ReturnDetailsEntity
    {
    }
}
