using Ufida.T.EAP.Portal.Interface;
using Ufida.T.EAP.Utils;
using Ufida.T.SM.Interface;

namespace Ufida.T.EAP.Portal.UIP
{
    /// <summary>
    /// The pages opened from the portal.
    /// </summary>
    public class PortalEntrance
    {
        /// <summary>
        /// Records that the user opened the page.
        /// </summary>
        public void PageLoad(string item)
        {
            BusinessHelper.GetService<IStatistic>().RecordAction(item, LoginUserInfo.UserId, LoginUserInfo.Account);
        }
    }
}
