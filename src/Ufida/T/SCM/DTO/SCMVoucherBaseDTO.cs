using System;

namespace Ufida.T.SCM.DTO
{
    using DTO = Ufida.T.EAP.Domains.DTO;

    /// <summary>
    /// The base of the supply chain vouchers.
    /// </summary>
    [Serializable]
    public class SCMVoucherBaseDTO : DTO
    {
    }
}
