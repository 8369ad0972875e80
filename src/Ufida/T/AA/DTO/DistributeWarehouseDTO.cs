using System;

namespace Ufida.T.AA.DTO
{
    using DTO = Ufida.T.EAP.Domains.DTO;

    /// <summary>
    /// A distribute warehouse record: IDistributeWarehouseService creates, finds and prints it.
    /// </summary>
    [Serializable]
    public class DistributeWarehouseDTO : DTO
    {
    }
}
