using System;

namespace Ufida.T.AA.DTO
{
    using DTO = Ufida.T.EAP.Domains.DTO;

    /// <summary>
    /// A currency archive.
    /// </summary>
    [Serializable]
    public class CurrencyDTO : DTO
    {
    }
}
