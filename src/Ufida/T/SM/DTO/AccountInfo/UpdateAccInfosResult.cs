using System;

namespace Ufida.T.SM.DTO.AccountInfo
{
    /// <summary>
    /// The result of saving account options.
    /// </summary>
    [Serializable]
    public class UpdateAccInfosResult
    {
    }
}
