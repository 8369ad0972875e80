using System;

namespace Ufida.T.SW.DTO
{
    using DTO = Ufida.T.EAP.Domains.DTO;

    /// <summary>
    /// A process dispatch voucher of the workshop.
    /// </summary>
    [Serializable]
    public class ProcessDispatchDTO : DTO
    {
    }
}
