namespace Ufida.T.EAP.Privilege.Interface
{
    /// <summary>
    /// 用户服务
    /// </summary>
    public interface IUserService
    {
        /// <summary>
        /// The user signed in to the current session.
        /// </summary>
        Ufida.T.EAP.Privilege.DTO.UserDTO GetCurrentUser();
    }
}
