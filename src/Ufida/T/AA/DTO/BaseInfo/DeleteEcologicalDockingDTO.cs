using System;

namespace Ufida.T.AA.DTO.BaseInfo
{
    /// <summary>
    /// The delete ecological docking DTO that IBaseInfoService.DeleteEcoExternalData takes.
    /// </summary>
    [Serializable]
    public class DeleteEcologicalDockingDTO
    {
    }
}
