using System;

namespace Ufida.T.AA.DTO
{
    /// <summary>
    /// The SN code information DTO that ISerialNumberParseGenerateRuleService.GetInformationByID returns.
    /// </summary>
    [Serializable]
    public class SNCodeInformationDTO
    {
    }
}
