using System;

namespace Ufida.T.AA.DTO
{
    using DTO = Ufida.T.EAP.Domains.DTO;

    /// <summary>
    /// An E shop record: IEShopService creates, finds and prints it.
    /// </summary>
    [Serializable]
    public class EShopDTO : DTO
    {
    }
}
