/*
 * Declares a single member that returns the default maker typed as the base
 * Ufida.T.EAP.Domains.DTO rather than a concrete type.
 */
using Ufida.T.EAP.Domains;

namespace Ufida.T.AA.Interface
{
    public interface IMarketingOrganCollaborateSettingCoreService
    {
        /// <summary>
        /// 获取默认的制单人
        /// </summary>
        /// <returns></returns>
        Ufida.T.EAP.Domains.DTO GetMarketingOrganDefaultMaker();
    }
}
