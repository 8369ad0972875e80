using System;

namespace Ufida.T.AA.DR.DTO
{
    using DTO = Ufida.T.EAP.Domains.DTO;

    /// <summary>
    /// A row of a store's nearby-stores table: a store near this one.
    /// </summary>
    [Serializable]
    public class RoundStoreDTO : DTO
    {
    }
}
