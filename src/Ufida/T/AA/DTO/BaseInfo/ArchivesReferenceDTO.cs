using System;

namespace Ufida.T.AA.DTO.BaseInfo
{
    /// <summary>
    /// The archives reference DTO that IBaseInfoService.CreateBatchBasicarchivesreference takes.
    /// </summary>
    [Serializable]
    public class ArchivesReferenceDTO
    {
    }
}
