using System.Collections.Generic;

namespace Ufida.T.EAP.Portal.Interface
{
    /// <summary>
    /// 门户设置服务：按应用状态（授权）决定菜单是否可用。
    /// </summary>
    public interface IPortalSet
    {
        /// <summary>
        /// Whether the menu of the code is shown enabled under the account's application state.
        /// </summary>
        bool CheckMenuVisibilityByCode(string code);

        /// <summary>
        /// The portal's setup values of the section (name to value).
        /// </summary>
        Dictionary<string, string> GetPortalSetupConfig(string section);
    }
}
