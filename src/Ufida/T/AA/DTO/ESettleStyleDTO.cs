using System;

namespace Ufida.T.AA.DTO
{
    using DTO = Ufida.T.EAP.Domains.DTO;

    /// <summary>
    /// An E settle style record: IESettleStyleService creates, finds and prints it.
    /// </summary>
    [Serializable]
    public class ESettleStyleDTO : DTO
    {
    }
}
