using Ufida.T.EAP.AopBase;

namespace Ufida.T.EAP.Aop.Util
{
    /// <summary>
    /// Records in Redis which thread runs a scheduled task, and its start (0) and end (1) marks.
    /// </summary>
    public sealed class TaskVersionManager
    {
        private TaskVersionManager()
        {
        }

        public static void VersionTask(string name, string threadName, bool mark)
        {
            VersionTask(name, threadName, mark, -1);
        }

        public static void VersionTask(string name, string threadName, bool mark, int state)
        {
            if (RedisConfig.RedisTool == null)
            {
                return;
            }
            if (!string.IsNullOrEmpty(threadName))
            {
                RedisConfig.RedisTool.SetString("eap:task:" + name + ":thread", threadName);
            }
            if (mark)
            {
                RedisConfig.RedisTool.SetString("eap:task:" + name + ":state", state.ToString());
            }
        }
    }
}
