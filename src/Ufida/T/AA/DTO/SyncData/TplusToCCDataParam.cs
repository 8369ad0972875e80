using System;

namespace Ufida.T.AA.DTO.SyncData
{
    /// <summary>
    /// The tplus to CC data param that IBaseInfoService.QueryTplusDataList takes.
    /// </summary>
    [Serializable]
    public class TplusToCCDataParam
    {
    }
}
