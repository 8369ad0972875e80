using System.Collections.Generic;
using System.Data;
using Ufida.T.EAP.Data;
using Ufida.T.SM.Interface;

namespace Ufida.T.EAP.Privilege.Interface
{
    /// <summary>
    /// The function authorisations the account holds (auth codes of the cloud products) and the
    /// signed-in user's rights on them.
    /// </summary>
    public interface IHoldFunctionAuthService
    {
        bool HasAuthCodeByIdentify(string authCode, string identify);

        bool ContainsXCRM();

        bool ContainMallRegisterAuthCode();

        bool ContainRegisterAuthCode();

        bool ContainsChannelAuthCode();

        bool ContainsLinkAuthCode();

        string CspNoIdentifyValue();

        ILogining GetLogining();

        bool IsAdminUser();

        bool HasMemuCodeRead(string menuCode);

        /// <summary>
        /// 操作员在该菜单下是否有该功能的权限
        /// </summary>
        bool IsHasAuth(string userId, string menuCode, string functionName);

        /// <summary>
        /// Whether the user holds the right to the function of the menu.
        /// </summary>
        bool IsHasHoldFunctionAuth(string userId, string menuCode, string functionName);

        /// <summary>
        /// 用户（或角色）是否有任何功能授权
        /// </summary>
        bool IsHasAnyFunctionAuth(string actorId);

        /// <summary>
        /// 用户（或角色）在菜单下各功能点的授权（menuCode、privilegeName、AuthState、Tag 等列）
        /// </summary>
        UFTable GetFunctionAuthInfo(string userId, IList<string> menuCodes);

        /// <summary>
        /// 同上，限于菜单树 treeId 下
        /// </summary>
        UFTable GetFunctionAuthInfo(string userId, string treeId, IList<string> menuCodes);

        /// <summary>
        /// 保存授权表（OperationID、ActorID、Code、IsUserGroup、AuthState、Type、FieldType、Tag 列）；
        /// isControlField 为 true 时为受控字段授权
        /// </summary>
        bool Auth(string actorId, DataTable authTable, bool isControlField);

        /// <summary>
        /// 清除用户的功能权限缓存
        /// </summary>
        void ClearAuthCache(string userId);
    }
}
