using System;

namespace Ufida.T.AA.DTO
{
    using DTO = Ufida.T.EAP.Domains.DTO;

    /// <summary>
    /// An inv bar code record: IInventoryBarCodeService creates, finds and prints it.
    /// </summary>
    [Serializable]
    public class InvBarCodeDTO : DTO
    {
    }
}
