using System;

namespace Ufida.T.SR.SmartReport.DTO
{
    /// <summary>
    /// A key word of a smart report formula, as the GL tool service calculates them.
    /// </summary>
    [Serializable]
    public class SRKeyWordDTO
    {
    }
}
