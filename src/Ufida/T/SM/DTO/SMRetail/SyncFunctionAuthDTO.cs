using System;

namespace Ufida.T.SM.DTO.SMRetail
{
    /// <summary>
    /// A function authorisation synchronised to retail.
    /// </summary>
    [Serializable]
    public class SyncFunctionAuthDTO
    {
    }
}
