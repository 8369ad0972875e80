using System;

namespace Ufida.T.AA.DTO.BaseInfo
{
    /// <summary>
    /// The ecological docking DTO return DTO that IBaseInfoService.SyncInvMutiCode returns.
    /// </summary>
    [Serializable]
    public class EcologicalDockingDTOReturnDTO
    {
    }
}
