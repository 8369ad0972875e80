using System.Collections.Generic;
using Ufida.T.EAP.Data;
using Ufida.T.EAP.Privilege;
using Ufida.T.EAP.Privilege.DTO;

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

        /// <summary>
        /// 授权变更后清空菜单缓存
        /// </summary>
        void ResetMenuCache();

        /// <summary>
        /// 菜单的功能点（menuCode、privilegeName、title、TabIndex、AuthType、IsHasTag 等列）
        /// </summary>
        UFTable FindOperationList(IList<string> menuCodes);

        /// <summary>
        /// 菜单的菜单树关系
        /// </summary>
        List<MenuTreeRelationDTO> GetMenuTreeRelationByMenuCode(IList<string> menuCodes);

        /// <summary>
        /// 同上，只取非总部用户（或角色）actorId 可授权的菜单的关系
        /// </summary>
        List<MenuTreeRelationDTO> GetMenuTreeRelationByMenuCode(IList<string> menuCodes, string actorId);

        /// <summary>
        /// 菜单树 treeId 下的菜单编码
        /// </summary>
        IList<string> GetMenuCodeList(string treeId);

        /// <summary>
        /// 只有总部能授权的菜单编码
        /// </summary>
        List<string> GetALLHeadOfficeMenuCode();

        /// <summary>
        /// 菜单的受控字段（privilegeName、title、isHasRead、isHasUpdate 等列）
        /// </summary>
        UFTable FindFieldList(IList<string> menuCodes);

        /// <summary>
        /// Shows or hides the menu of the code.
        /// </summary>
        void SetMenuVisibility(string menuCode, bool visible);
    }
}
