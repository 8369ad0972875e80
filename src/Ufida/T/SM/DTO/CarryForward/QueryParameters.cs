using System;

namespace Ufida.T.SM.DTO.CarryForward
{
    /// <summary>
    /// The filter of a carry-forward log query.
    /// </summary>
    [Serializable]
    public class QueryParameters
    {
    }
}
