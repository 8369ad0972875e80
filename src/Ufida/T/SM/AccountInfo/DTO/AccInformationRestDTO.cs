using System;

namespace Ufida.T.SM.AccountInfo.DTO
{
    /// <summary>
    /// An account option as the REST interface returns it.
    /// </summary>
    [Serializable]
    public class AccInformationRestDTO
    {
    }
}
