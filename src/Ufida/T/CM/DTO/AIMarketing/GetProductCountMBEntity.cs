using System;

namespace Ufida.T.CM.DTO.AIMarketing
{
    /// <summary>
    /// The request parameters that IB2BAIMarketing.GetProductCount takes.
    /// </summary>
    [Serializable]
    public class GetProductCountMBEntity
    {
    }
}
