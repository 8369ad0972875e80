using System;

namespace Ufida.T.EAP.Privilege
{
    /// <summary>
    /// 用户（或用户组）：账套管理员、看板用户等。
    /// </summary>
    [Serializable]
    public class UserDTO : Ufida.T.EAP.Domains.DTO
    {
    }
}
