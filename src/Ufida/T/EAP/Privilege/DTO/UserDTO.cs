using System;

namespace Ufida.T.EAP.Privilege.DTO
{
    /// <summary>
    /// The user of Ufida.T.EAP.Privilege under the name that callers importing only this
    /// namespace use; it adds nothing, so it can be passed wherever that user is read.
    /// </summary>
    [Serializable]
    public class UserDTO : Ufida.T.EAP.Privilege.UserDTO
    {
    }
}
