using System;

namespace Ufida.T.CM.DTO
{
    /// <summary>
    /// A customer's browse of a clerk's share: IB2BRestService.AddBrowse records it.
    /// </summary>
    [Serializable]
    public class SyncClerkShareByCustomerBrowserEntity
    {
    }
}
