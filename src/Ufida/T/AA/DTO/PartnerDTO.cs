using System;

namespace Ufida.T.AA.DTO
{
    /// <summary>
    /// A business partner (customer or supplier) archive.
    /// </summary>
    [Serializable]
    public class PartnerDTO
    {
    }
}
