using System.Collections.Generic;
using Ufida.T.EAP.SystemObject;

namespace Ufida.T.EAP.Privilege.Interface
{
    /// <summary>
    /// 操作（功能按钮）服务
    /// </summary>
    public interface IOperationService
    {
        /// <summary>
        /// 菜单页面的工具栏按钮（当前用户有权的）。buttonType：1 页面工具栏，2 主工具栏。
        /// </summary>
        IList<ToolButtonInfo> GetButtons(string menuCode, int buttonType, bool includeHidden);

        /// <summary>
        /// 操作表: the operations of the menu table (Id, ParentId, OperationName, Title, ToolTip,
        /// Visibility columns); type 2 also those shown only in menus.
        /// </summary>
        Ufida.T.EAP.Data.UFTable GetOperation(string tableCode, int type);
    }
}
