using System.Collections.Generic;
using Ufida.T.EAP.Data;

namespace Ufida.T.EAP.Privilege.Interface
{
    /// <summary>
    /// 字段授权服务
    /// </summary>
    public interface IFieldAuthService
    {
        /// <summary>
        /// 用户（或角色）在菜单下各业务字段的授权（menuCode、privilegeName、AuthType、AuthState、
        /// privilegetype、ishasread、ishasupdate 等列）
        /// </summary>
        UFTable GetBusinessFieldAuth(string userId, IList<string> menuCodes);

        /// <summary>
        /// 同上，限于菜单树 treeId 下
        /// </summary>
        UFTable GetBusinessFieldAuth(string userId, string treeId, IList<string> menuCodes);
    }
}
