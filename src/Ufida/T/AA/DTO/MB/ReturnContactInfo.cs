using System;

namespace Ufida.T.AA.DTO.MB
{
    /// <summary>
    /// The return contact info that IMBAACustomer.GetContactInfoByID returns.
    /// </summary>
    [Serializable]
    public class ReturnContactInfo
    {
    }
}
