// Stand-in for the privilege service's answers on account management (not rebuilt): no user has
// the account manager's authority here.
using System.Collections.Generic;

namespace Ufida.T.EAP.Cloud.Common
{
    public static class CloudCommon
    {
        /// <summary>
        /// The modules of account management.
        /// </summary>
        public static readonly List<string> ModuleIdList = new List<string>();

        public static bool IsUserHasAccManagerAuth(string tUserId, List<string> moduleIds)
        {
            return false;
        }
    }
}
