using System;

namespace Ufida.T.AA.DTO.BaseInfo
{
    /// <summary>
    /// The file info that IInventoryService.Create takes.
    /// </summary>
    [Serializable]
    public class FileInfo
    {
    }
}
