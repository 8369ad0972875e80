using System;

namespace Ufida.T.SM.DTO.AccountInfo
{
    /// <summary>
    /// An account option as the option page shows and saves it.
    /// </summary>
    [Serializable]
    public class AccInformationView
    {
    }
}
