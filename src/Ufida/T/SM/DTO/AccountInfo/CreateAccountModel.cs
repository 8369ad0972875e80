using System;

namespace Ufida.T.SM.DTO.AccountInfo
{
    /// <summary>
    /// The model of the create-account screen for one database instance.
    /// </summary>
    [Serializable]
    public class CreateAccountModel
    {
    }
}
