using System;

namespace Ufida.T.MB.DTO
{
    using DTO = Ufida.T.EAP.Domains.DTO;

    /// <summary>
    /// An ali product inventory relation record: IAliProductInventoryRelationService creates, finds and prints it.
    /// </summary>
    [Serializable]
    public class AliProductInventoryRelationDTO : DTO
    {
    }
}
