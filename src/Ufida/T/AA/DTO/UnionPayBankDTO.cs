using System;

namespace Ufida.T.AA.DTO
{
    using DTO = Ufida.T.EAP.Domains.DTO;

    /// <summary>
    /// An union pay bank record: IUnionPayBankService creates, finds and prints it.
    /// </summary>
    [Serializable]
    public class UnionPayBankDTO : DTO
    {
    }
}
