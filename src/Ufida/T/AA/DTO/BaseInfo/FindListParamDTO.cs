using System;

namespace Ufida.T.AA.DTO.BaseInfo
{
    /// <summary>
    /// The find list param DTO that IInventoryService.FindInventoryList takes.
    /// </summary>
    [Serializable]
    public class FindListParamDTO
    {
    }
}
