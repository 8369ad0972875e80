using System.Collections.Concurrent;

namespace Ufida.T.EAP.CommonInterface.BusinessStatus
{
    /// <summary>
    /// The progress of the running jobs of each user, by the job's key.
    /// </summary>
    public static class ProgressHelper
    {
        private static readonly ConcurrentDictionary<string, ProgressInfo> progresses = new ConcurrentDictionary<string, ProgressInfo>();

        /// <summary>
        /// A new progress of the user's job under the key, in place of an earlier one.
        /// </summary>
        public static ProgressInfo Create(string userId, string key, string name)
        {
            ProgressInfo progress = new ProgressInfo { Name = name };
            progresses[userId + "|" + key] = progress;
            return progress;
        }

        /// <summary>
        /// The progress of the user's job under the key; null when there is none.
        /// </summary>
        public static ProgressInfo Get(string userId, string key)
        {
            ProgressInfo progress;
            return progresses.TryGetValue(userId + "|" + key, out progress) ? progress : null;
        }

        public static void RemoveAtOnce(string userId, string key)
        {
            ProgressInfo progress;
            progresses.TryRemove(userId + "|" + key, out progress);
        }
    }
}
