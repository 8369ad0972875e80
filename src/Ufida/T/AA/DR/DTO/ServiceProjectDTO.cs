using System;

namespace Ufida.T.AA.DR.DTO
{
    using DTO = Ufida.T.EAP.Domains.DTO;

    /// <summary>
    /// A service project archive: one service that a prepaid package voucher line sells.
    /// </summary>
    [Serializable]
    public class ServiceProjectDTO : DTO
    {
    }
}
