using System;

namespace Ufida.T.MP.DTO
{
    using DTO = Ufida.T.EAP.Domains.DTO;

    /// <summary>
    /// 缺料分析原始单据: the source voucher of a shortage analysis (IKittingShortAnalysisSource).
    /// </summary>
    [Serializable]
    public class KittingShortAnalysisSourceDTO : DTO
    {
    }
}
