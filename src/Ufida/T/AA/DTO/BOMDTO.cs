using System;

namespace Ufida.T.AA.DTO
{
    using DTO = Ufida.T.EAP.Domains.DTO;

    /// <summary>
    /// 物料清单: a bill of materials archive.
    /// </summary>
    [Serializable]
    public class BOMDTO : DTO
    {
    }
}
