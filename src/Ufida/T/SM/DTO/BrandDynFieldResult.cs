using System;

namespace Ufida.T.SM.DTO
{
    /// <summary>
    /// A dynamic field of a brand data-reporting template.
    /// </summary>
    [Serializable]
    public class BrandDynFieldResult
    {
    }
}
