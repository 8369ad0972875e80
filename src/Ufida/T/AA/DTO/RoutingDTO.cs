using System;

namespace Ufida.T.AA.DTO
{
    using DTO = Ufida.T.EAP.Domains.DTO;

    /// <summary>
    /// A routing record: IRoutingService creates, finds and prints it.
    /// </summary>
    [Serializable]
    public class RoutingDTO : DTO
    {
    }
}
