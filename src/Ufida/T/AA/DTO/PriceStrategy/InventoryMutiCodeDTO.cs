using System;

namespace Ufida.T.AA.DTO.PriceStrategy
{
    using DTO = Ufida.T.EAP.Domains.DTO;

    /// <summary>
    /// An inventory muti code record: IBaseInfoService creates, finds and prints it.
    /// </summary>
    [Serializable]
    public class InventoryMutiCodeDTO : DTO
    {
    }
}
