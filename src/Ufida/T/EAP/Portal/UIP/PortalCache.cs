using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using Ufida.T.EAP.Aop;
using Ufida.T.EAP.Portal.Interface;
using Ufida.T.EAP.Utils;
using Ufida.T.SM.Utility;

namespace Ufida.T.EAP.Portal.UIP
{
    /// <summary>
    /// The visibility of the menus, kept per account and codes once asked.
    /// </summary>
    public class PortalCache
    {
        public static readonly PortalCache Instance = new PortalCache();

        private readonly ConcurrentDictionary<string, string> visibility = new ConcurrentDictionary<string, string>();

        /// <summary>
        /// JSON of each code of QUERYCODE (separated by ',') to whether its menu shows.
        /// </summary>
        public string Get(MenuVisibilityCacheBO query)
        {
            string codes = query.QUERYCODE ?? "";
            return visibility.GetOrAdd(LoginUserInfo.Account + "|" + codes, key =>
            {
                IPortalSet portalSet = ServiceFactory.getService<IPortalSet>();
                Dictionary<string, bool> result = codes.Split(new[] { ',' }, System.StringSplitOptions.RemoveEmptyEntries)
                    .Distinct().ToDictionary(code => code, code => portalSet.CheckMenuVisibilityByCode(code));
                return JsonHelper.ToJson(result);
            });
        }
    }
}
