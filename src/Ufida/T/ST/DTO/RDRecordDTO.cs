using System;

namespace Ufida.T.ST.DTO
{
    using DTO = Ufida.T.EAP.Domains.DTO;

    /// <summary>
    /// A stock in/out record voucher.
    /// </summary>
    [Serializable]
    public class RDRecordDTO : DTO
    {
    }
}
