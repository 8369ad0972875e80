using System;

namespace Ufida.T.SM.IndustryType.DTO
{
    /// <summary>
    /// An industry type.
    /// </summary>
    [Serializable]
    public class IndustryTypeDTO
    {
    }
}
