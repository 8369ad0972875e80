using Ufida.T.EAP.Privilege;

namespace Ufida.T.EAP.Privilege.Interface
{
    /// <summary>
    /// 菜单服务
    /// </summary>
    public interface IMenuService
    {
        /// <summary>
        /// The menu of the code (not its id), or null when there is none.
        /// </summary>
        MenuDTO GetMenuNameByCode(string code);
    }
}
