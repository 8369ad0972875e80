using System;

namespace Ufida.T.AA.DTO.BaseInfo
{
    /// <summary>
    /// The ecological docking param DTO that IBaseInfoService.SyncInvMutiCode takes.
    /// </summary>
    [Serializable]
    public class EcologicalDockingParamDTO
    {
    }
}
