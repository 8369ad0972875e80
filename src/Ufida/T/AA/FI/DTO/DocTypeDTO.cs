using System;

namespace Ufida.T.AA.FI.DTO
{
    /// <summary>
    /// A GL document (voucher) type archive, e.g. 记/收/付/转.
    /// </summary>
    [Serializable]
    public class DocTypeDTO
    {
    }
}
