using System.Collections.Concurrent;

namespace Lanmeria.TP.EAP.Cloud.BP
{
    /// <summary>
    /// The administrator token of each cloud organisation, kept in memory once fetched.
    /// </summary>
    public static class CspConfigHelper
    {
        private static readonly ConcurrentDictionary<string, string> adminTokens = new ConcurrentDictionary<string, string>();

        /// <summary>
        /// The kept token, null when the organisation has none.
        /// </summary>
        public static string GetAdminToken(string orgId)
        {
            string token;
            return adminTokens.TryGetValue(orgId, out token) ? token : null;
        }

        public static void SetAdminToken(string orgId, string token)
        {
            adminTokens[orgId] = token;
        }
    }
}
