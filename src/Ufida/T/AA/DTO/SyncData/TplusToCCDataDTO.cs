using System;

namespace Ufida.T.AA.DTO.SyncData
{
    /// <summary>
    /// The tplus to CC data DTO that IBaseInfoService.QueryTplusDataList returns.
    /// </summary>
    [Serializable]
    public class TplusToCCDataDTO
    {
    }
}
