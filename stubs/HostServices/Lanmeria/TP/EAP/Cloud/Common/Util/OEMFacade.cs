// Stand-in for the OEM kernel of the dongle and licence (not rebuilt): there is no dongle here,
// so it gives no dongle values, and it keeps no record of the cloud's users.
using Lanmeria.TP.EAP.Cloud.DTO;

namespace Lanmeria.TP.EAP.Cloud.Common.Util
{
    public static class OEMFacade
    {
        /// <summary>
        /// The value the dongle holds for the account (e.g. its number): none, null.
        /// </summary>
        public static string GetToken(string accountId, string key)
        {
            return null;
        }

        public static void AddCloudNewUserRelated(CloudUserDTO userDto)
        {
        }
    }
}
