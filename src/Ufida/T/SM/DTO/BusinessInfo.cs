using System;

namespace Ufida.T.SM.DTO
{
    /// <summary>
    /// The business information of an enterprise, used when its cloud organisation is created or activated.
    /// </summary>
    [Serializable]
    public class BusinessInfo
    {
    }
}
