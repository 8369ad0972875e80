using System;

namespace Ufida.T.AA.DR.DTO
{
    using DTO = Ufida.T.EAP.Domains.DTO;

    /// <summary>
    /// A service project package archive: the service class a prepaid package voucher sells.
    /// </summary>
    [Serializable]
    public class ServiceProjectPackageDTO : DTO
    {
    }
}
