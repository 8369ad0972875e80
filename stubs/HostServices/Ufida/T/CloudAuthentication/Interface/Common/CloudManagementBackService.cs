// Stand-in for the cloud management backend (not rebuilt): its user pool, kept in this process.
// It is empty at start; users enter it when they are registered into the organisation (JoinSer).
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;

namespace Ufida.T.CloudAuthentication.Interface.Common
{
    public static class CloudManagementBackService
    {
        /// <summary>
        /// The users by tenant (or account), then by user id, each with its information.
        /// </summary>
        private static readonly ConcurrentDictionary<string, ConcurrentDictionary<string, Dictionary<string, object>>> Users =
            new ConcurrentDictionary<string, ConcurrentDictionary<string, Dictionary<string, object>>>();

        /// <summary>
        /// The information of those of the users the pool of the tenant holds, by user id.
        /// </summary>
        public static Dictionary<string, Dictionary<string, object>> GetUserInfos(string tenantId, IEnumerable<string> userIds, List<string> fields = null, bool reforce = false)
        {
            ConcurrentDictionary<string, Dictionary<string, object>> pool = Users.GetOrAdd(tenantId ?? string.Empty, t => new ConcurrentDictionary<string, Dictionary<string, object>>());
            var result = new Dictionary<string, Dictionary<string, object>>();
            foreach (string userId in userIds.Distinct())
            {
                Dictionary<string, object> info;
                if (userId != null && pool.TryGetValue(userId, out info))
                {
                    result[userId] = Select(info, fields);
                }
            }
            return result;
        }

        /// <summary>
        /// The fields of the user of that code in any tenant; null when the pool holds none.
        /// </summary>
        public static object GetUserInfo(string userCode, List<string> fields)
        {
            foreach (var pool in Users.Values)
            {
                Dictionary<string, object> info;
                if (userCode != null && pool.TryGetValue(userCode, out info))
                {
                    return Select(info, fields);
                }
            }
            return null;
        }

        /// <summary>
        /// Puts the user with its information into the tenant's pool.
        /// </summary>
        public static void SetUserInfo(string tenantId, string userId, Dictionary<string, object> info)
        {
            Users.GetOrAdd(tenantId ?? string.Empty, t => new ConcurrentDictionary<string, Dictionary<string, object>>())[userId] = info;
        }

        private static Dictionary<string, object> Select(Dictionary<string, object> info, List<string> fields)
        {
            return fields == null ? new Dictionary<string, object>(info) : info.Where(f => fields.Contains(f.Key)).ToDictionary(f => f.Key, f => f.Value);
        }
    }
}
