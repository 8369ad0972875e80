using Ufida.T.EAP.Portal.UIP;

namespace Ufida.T.EAP.GZQ.UIP
{
    /// <summary>
    /// Usage statistics of the cloud pages.
    /// </summary>
    public static class StatisticHelper
    {
        /// <summary>
        /// Records that the page (statistics item code) was opened by the signed-in user.
        /// </summary>
        public static void RecordPageOpen(string item)
        {
            new PortalEntrance().PageLoad(item);
        }
    }
}
