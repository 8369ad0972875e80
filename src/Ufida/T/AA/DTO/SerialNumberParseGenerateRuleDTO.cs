using System;

namespace Ufida.T.AA.DTO
{
    using DTO = Ufida.T.EAP.Domains.DTO;

    /// <summary>
    /// A serial number parse generate rule record: ISerialNumberParseGenerateRuleService creates, finds and prints it.
    /// </summary>
    [Serializable]
    public class SerialNumberParseGenerateRuleDTO : DTO
    {
    }
}
