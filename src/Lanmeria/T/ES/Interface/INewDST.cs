namespace Lanmeria.T.ES.Interface
{
    /// <summary>
    /// 新达账通服务
    /// </summary>
    public interface INewDST
    {
        /// <summary>
        /// 修改用户前的检查：不能修改时返回 false，msg 为原因
        /// </summary>
        bool CheckUserBeforeModifyUser(Ufida.T.EAP.Privilege.UserDTO user, ref string msg);
    }
}
