using System;

namespace Ufida.T.AA.DTO
{
    using DTO = Ufida.T.EAP.Domains.DTO;

    /// <summary>
    /// A business partner (customer or supplier) archive.
    /// </summary>
    [Serializable]
    public class PartnerDTO : DTO
    {
    }
}
