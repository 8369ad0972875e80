using System;

namespace Ufida.T.AA.DTO
{
    using DTO = Ufida.T.EAP.Domains.DTO;

    /// <summary>
    /// An inventory process update params record: IInventoryProcessUpdateParamsService creates, finds and prints it.
    /// </summary>
    [Serializable]
    public class InventoryProcessUpdateParamsDTO : DTO
    {
    }
}
