using System;

namespace Ufida.T.SM.DTO.SMRetail
{
    /// <summary>
    /// A field authorisation synchronised to retail.
    /// </summary>
    [Serializable]
    public class SyncFieldAuthDTO
    {
    }
}
