using System;

namespace Ufida.T.SM.DTO.VoucherSetting
{
    /// <summary>
    /// The arguments of reading the names used in code prefixes.
    /// </summary>
    [Serializable]
    public class GetInCodePrefixNamesParaDTO
    {
    }
}
