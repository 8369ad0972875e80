using System;

namespace Ufida.T.CM.DTO
{
    /// <summary>
    /// A sharing event a clerk sends in: IB2BRestService.AddShares records them.
    /// </summary>
    [Serializable]
    public class SyncClerkShareEntity
    {
    }
}
