using System;

namespace Ufida.T.AA.DR.DTO
{
    using DTO = Ufida.T.EAP.Domains.DTO;

    /// <summary>
    /// A store (retail outlet) archive.
    /// </summary>
    [Serializable]
    public class StoreDTO : DTO
    {
    }
}
