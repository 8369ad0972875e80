using System;

namespace Ufida.T.AA.DTO.MB
{
    /// <summary>
    /// The return settle style info that IMBBaseInfo.GetSettleStyle returns.
    /// </summary>
    [Serializable]
    public class ReturnSettleStyleInfo
    {
    }
}
